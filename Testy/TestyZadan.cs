/*
 * Checks one task of the hero scripts per test by driving a Scena with input axes, frames and
 * touches, then asserting on the animation state, the transforms, the rigidbodies and the static
 * Cursor and LayerMask values. xUnit builds a new instance for each test, so each test gets its
 * own scene. Scena's constructor destroys whatever earlier tests left in the shared live list.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using STAN = AnimacjaDzikiego.STAN_ANIMACJI;

// Jeden test na zadanie skryptów, przez Scenę, jak łączy je przykład.
// Stan zastępstwa jest statyczny: testy stoją w jednej klasie, więc nie biegną równolegle.
public class TestyZadan
{
    readonly Scena scena;
    readonly GameObject dzik;

    public TestyZadan()
    {
        // Time.deltaTime is static and read by the frame physics and by SmoothDampAngle, so it is
        // set before any frame runs.
        Time.deltaTime = 0.02f;
        scena = new Scena();
        dzik = scena.dzik;
    }

    STAN Stan => dzik.GetComponent<AnimacjaDzikiego>().StanAnimacji;
    Vector3 Pozycja => dzik.transform.position;

    /// <summary>
    /// Passes when the distance between the vectors is below 0.02, and on failure shows the actual
    /// vector to two decimals.
    /// </summary>
    static void Blisko(Vector3 oczekiwany, Vector3 wektor) => Assert.True((wektor - oczekiwany).magnitude < 0.02f, wektor.ToString());

    [Fact]
    public void Spacer_wzgledem_kamery()
    {
        scena.kamera.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        // An axis of 0.04 for two frames must leave the hero idle and unmoved, even with the
        // camera turned.
        scena.Klatki(2, ("Vertical", 0.04f));
        Assert.Equal(STAN.CZEKAJ, Stan);
        Assert.Equal(0f, Pozycja.z);
        scena.Klatki(1, ("Vertical", 1f));
        // After one frame at full input the heading is only partway between 0° and the camera's
        // 30°.
        Assert.InRange(dzik.transform.eulerAngles.y, 1f, 29f);
        scena.Klatki(30, ("Vertical", 1f));
        Assert.Equal(30f, dzik.transform.eulerAngles.y, 0.1f);
        // A bearing of atan2(x, z) = 30° means the hero walked along the camera's forward
        // direction: moving along (0.5, 0, 0.866) gives atan2(0.5, 0.866) = 30°.
        Assert.Equal(30f, Mathf.Atan2(Pozycja.x, Pozycja.z) * Mathf.Rad2Deg, 0.1f);
        Assert.Equal((int)STAN.SPACER, dzik.GetComponent<Animator>().GetInteger("intStanAnimacji"));
    }

    [Fact]
    public void Bieg_i_czolganie_zmieniaja_predkosc()
    {
        scena.Klatki(2, ("Vertical", 1f), ("Bieg", 1f));
        Assert.Equal(STAN.BIEG, Stan);
        Assert.Equal(6.25f, dzik.GetComponent<RuchBohatera>().v);
        scena.Klatki(2, ("Vertical", 1f), ("Czolgaj", 1f));
        Assert.Equal(STAN.CZOLGANIE, Stan);
        Assert.Equal(1.25f, dzik.GetComponent<RuchBohatera>().v);
    }

    [Fact]
    public void Skok_z_ziemi_i_upadek()
    {
        // Two frames without input come first, so Start has run before Jump is pressed.
        scena.Klatki(2);
        scena.Klatki(1, ("Jump", 1f));
        Assert.Equal(STAN.SKOK, Stan);
        Assert.True(Pozycja.y > 0f);
        scena.Klatki(5, ("Jump", 1f));
        Assert.Equal(STAN.CZEKAJ, Stan);
        // CharacterController.Move clamps y to exactly 0 on reaching the ground, so an exact
        // comparison holds.
        scena.Klatki(80);
        Assert.Equal(0f, Pozycja.y);
    }

    [Fact]
    public void Podniesienie_dzidy_i_pchniecie_przeszkody()
    {
        var kolizje = dzik.GetComponent<KolizjeZasoby>();
        var lezaca = scena.dzida;
        // Runs one frame first so every script has had Start before the touch.
        scena.Klatka();
        scena.Dotknij(lezaca);
        Assert.DoesNotContain(lezaca.transform, Object.FindObjectsOfType<Transform>());
        var trzymana = kolizje.BronObracana;
        scena.Klatka();
        Assert.Same(scena.slot.transform, trzymana.transform.parent);
        Assert.True(trzymana.GetComponent<Rigidbody>().isKinematic);
        Assert.False(trzymana.GetComponent<Rigidbody>().useGravity);
        Assert.True(dzik.GetComponent<Animator>().GetBool("trRzut"));

        // The expected velocity (3, 0, 4) has length 5, the silaWartosc set by Scena, and a mass
        // of 1 turns force into velocity one for one. With the hero lifted to y = 1 the offset to
        // the log is (3, -1, 4), so the check also shows the height component is left out.
        dzik.transform.position = new Vector3(0f, 1f, 0f);
        scena.Dotknij(scena.kloda);
        Blisko(new Vector3(3f, 0f, 4f), scena.kloda.GetComponent<Rigidbody>().velocity);

        // The stone carries the spear tag but has no Rigidbody or RuchDzidy; touching it while
        // holding a spear must keep both the held spear and the stone.
        var kamien = new GameObject("Kamien") { tag = "dzida" };
        kamien.AddComponent<CapsuleCollider>();
        scena.Dotknij(kamien);
        Assert.Same(trzymana, kolizje.BronObracana);
        Assert.Contains(kamien.transform, Object.FindObjectsOfType<Transform>());
    }

    [Fact]
    public void Rzut_i_lot_dzidy()
    {
        // Fire1 without a held spear switches to RZUT, but the lying spear stays the only one.
        scena.Klatki(1, ("Fire1", 1f));
        Assert.Equal(STAN.RZUT, Stan);
        Assert.Single(Object.FindObjectsOfType<RuchDzidy>());

        scena.Dotknij(scena.dzida);
        // Turning the hero to 90° makes the throw run along +x.
        dzik.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        scena.Klatki(1, ("Fire1", 1f));
        Assert.Null(dzik.GetComponent<KolizjeZasoby>().BronObracana);
        var dzida = Assert.Single(Object.FindObjectsOfType<RuchDzidy>());
        var rb = dzida.GetComponent<Rigidbody>();
        Assert.True(dzida.fRuch);
        // The -0.2 in y comes from Klatka sending the throw events before its physics loop, which
        // then takes 9.81 × 0.02 ≈ 0.196 off y in that same frame.
        Blisko(new Vector3(12f, -0.2f, 0f), rb.velocity);
        // Scena names layer 8 Gracz, so the mask is 1 << 8 = 256.
        Assert.Equal(LayerMask.GetMask("Gracz"), (int)dzida.GetComponent<CapsuleCollider>().excludeLayers);

        scena.Klatki(10);
        Assert.True(dzida.transform.forward.y < 0f);
        Blisko(rb.velocity.normalized, dzida.transform.forward);

        scena.Klatki(30);
        Assert.True(rb.isKinematic);
        Assert.Equal(Vector3.zero, rb.velocity);
        Assert.Equal(LayerMask.GetMask("Default"), (int)dzida.GetComponent<CapsuleCollider>().excludeLayers);
    }

    [Fact]
    public void Start_blokuje_i_ukrywa_kursor()
    {
        // Cursor is static, so it is reset here in case earlier code locked it.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        scena.Klatka();
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
    }
}
