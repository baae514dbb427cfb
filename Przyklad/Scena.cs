using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// Scena gry zbudowana w kodzie, jak trzymałby ją edytor Unity, i jedna klatka silnika: strona gospodarza zastępstwa.
public class Scena
{
    public readonly GameObject kamera, dzik, slot, dzida, kloda;
    readonly HashSet<GameObject> uruchomione = new();

    public Scena()
    {
        // Object.zywe is static, so the previous scene is emptied before a new one is built.
        foreach (var t in Object.FindObjectsOfType<Transform>()) Object.Destroy(t.gameObject);
        LayerMask.warstwy[8] = "Gracz";
        kamera = new GameObject("Kamera");

        dzik = new GameObject("Dzik");
        var kontroler = dzik.AddComponent<CharacterController>();
        dzik.AddComponent<Animator>();
        dzik.AddComponent<AnimacjaDzikiego>();
        var kolizje = dzik.AddComponent<KolizjeZasoby>();
        var ruch = dzik.AddComponent<RuchBohatera>();
        ruch.kontroler = kontroler;
        ruch.kamera = kamera.transform;

        // slot broni w prawej ręce, obrócony tyłem, dopóki zdarzenie animacji nie obróci dzidy
        slot = new GameObject("SlotBroniPrawy");
        slot.transform.SetParent(dzik.transform);
        slot.transform.position = new Vector3(0f, 1f, 0f);
        slot.transform.rotation = Quaternion.Euler(0f, 180f, 0f);

        // prefabrykat dzidy trzymany poza żywą sceną, jak zasób Unity
        var prefab = new GameObject("Dzida") { tag = "dzida" };
        prefab.AddComponent<Rigidbody>();
        prefab.AddComponent<CapsuleCollider>();
        prefab.AddComponent<RuchDzidy>();
        // Destroy only takes the prefab out of the live list; Instantiate still copies it, but it
        // gets no Start or Update.
        Object.Destroy(prefab);

        // pola [SerializeField] ustawione jak przez serializator Unity
        Ustaw(kolizje, "silaWartosc", 5f);
        Ustaw(kolizje, "slotBroniPrawy", slot);
        Ustaw(kolizje, "prafbBroni", new[] { prefab });

        dzida = Object.Instantiate(prefab, new Vector3(0f, 0f, 3f), Quaternion.identity);
        kloda = new GameObject("Kloda");
        kloda.AddComponent<Rigidbody>();
        kloda.AddComponent<CapsuleCollider>();
        kloda.transform.position = new Vector3(3f, 0f, 4f);
    }

    /// <summary>
    /// Field names must match the private fields exactly; a wrong name makes GetField return null
    /// and the call throw.
    /// </summary>
    static void Ustaw(object skrypt, string pole, object wartosc) =>
        skrypt.GetType().GetField(pole, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(skrypt, wartosc);

    // klatki z osiami wejścia ustawionymi jak klawisze gracza
    public void Klatki(int ile, params (string os, float wartosc)[] osie)
    {
        Input.osie.Clear();
        foreach (var (os, wartosc) in osie) Input.osie[os] = wartosc;
        for (int i = 0; i < ile; i++) Klatka();
    }

    public void Klatka()
    {
        // The list is taken once, so objects created during Start or Update get their Start only
        // in the next frame.
        var obiekty = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).ToList();
        foreach (var o in obiekty) if (uruchomione.Add(o)) o.SendMessage("Start");
        foreach (var o in obiekty) o.SendMessage("Update");

        // przejście kontrolera animacji do klipu rzutu i jego dwa zdarzenia
        var animator = dzik.GetComponent<Animator>();
        // This runs after Update, so the frame in which Fire1 sets RZUT also throws; resetting the
        // trigger allows one throw per pickup.
        if (animator.GetInteger("intStanAnimacji") == (int)AnimacjaDzikiego.STAN_ANIMACJI.RZUT && animator.GetBool("trRzut"))
        {
            animator.ResetTrigger("trRzut");
            // The turn must come first because RzucajDzida copies the held spear's rotation.
            dzik.SendMessage("eventsObrocDzide");
            dzik.SendMessage("eventsRzucaj");
        }

        // swobodne ciała: grawitacja, ruch i kontakt z gruntem y = 0; trzymane jadą z rodzicem
        foreach (var rb in Object.FindObjectsOfType<Rigidbody>())
        {
            if (rb.isKinematic || rb.transform.parent != null) continue;
            if (rb.useGravity) rb.velocity.y -= 9.81f * Time.deltaTime;
            var p = rb.transform.position + rb.velocity * Time.deltaTime;
            // Only vertical speed is zeroed. A body resting here with gravity hits this, and
            // OnCollisionEnter, every frame.
            bool grunt = p.y < 0f;
            if (grunt) p.y = rb.velocity.y = 0f;
            rb.transform.position = p;
            if (grunt) rb.gameObject.SendMessage("OnCollisionEnter", new Collision());
        }
    }

    // kontakt kontrolera bohatera z obiektem
    public void Dotknij(GameObject obiekt) =>
        dzik.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = obiekt.GetComponent<Collider>() });
}
