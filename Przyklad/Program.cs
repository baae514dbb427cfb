/*
 * Plays one scene frame by frame: each step sets input axes as a player's keys would, runs frames
 * through Scena, then prints what the scripts computed for the hero, every spear in the live scene
 * and the log. All steps share one scene and static input, so their order matters, since later
 * steps act on the spear touched and thrown earlier.
 */
using UnityEngine;
using Object = UnityEngine.Object;

// Jedna rozegrana scena: osie ustawione jak klawisze gracza, po każdym kroku to, co policzyły skrypty.
Time.deltaTime = 0.02f;
var scena = new Scena();
var dzik = scena.dzik;

void Pokaz(string krok)
{
    Console.WriteLine($"{krok}: dzik {dzik.transform.position}, obrót {dzik.transform.eulerAngles.y:F1}, " +
        $"stan {dzik.GetComponent<AnimacjaDzikiego>().StanAnimacji}, v {dzik.GetComponent<RuchBohatera>().v}, " +
        $"trRzut {dzik.GetComponent<Animator>().GetBool("trRzut")}");
    // Spears are looked up on every call, so a spear added to or removed from the live scene
    // between steps appears in or drops out of the printout.
    foreach (var d in Object.FindObjectsOfType<RuchDzidy>())
    {
        var rb = d.GetComponent<Rigidbody>();
        Console.WriteLine($"    dzida {d.transform.position}, obrót {d.transform.eulerAngles}, prędkość {rb.velocity}, " +
            $"w locie {d.fRuch}, w ręce {d.transform.parent != null}, kinematyczna {rb.isKinematic}, " +
            $"excludeLayers {(int)d.GetComponent<CapsuleCollider>().excludeLayers}");
    }
    Console.WriteLine($"    kłoda: prędkość {scena.kloda.GetComponent<Rigidbody>().velocity}");
}

// Klatki clears every axis before setting its own, so an axis holds only for that call's frames,
// and a call with no axes runs frames with no input.
scena.Klatki(3);
Pokaz($"1. stoi (kursor {Cursor.lockState}, widoczny {Cursor.visible})");
scena.Klatki(25, ("Vertical", 1f));
Pokaz("2. spacer naprzód");
scena.Klatki(2, ("Fire1", 1f));
Pokaz("3. Fire1 bez dzidy");
scena.Dotknij(scena.dzida);
Pokaz("4. dotyka leżącej dzidy");
scena.Klatki(10, ("Vertical", 1f), ("Bieg", 1f));
Pokaz("5. bieg");
scena.Klatki(10, ("Vertical", 1f), ("Czolgaj", 1f));
Pokaz("5. czołganie");
scena.kamera.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
scena.Klatki(40, ("Horizontal", 1f));
Pokaz("6. w prawo, kamera obrócona o 30°");
scena.Klatki(10, ("Horizontal", 0.04f));
Pokaz("6. wychylenie 0.04");
scena.Klatki(1, ("Jump", 1f));
Pokaz("7. skok");
scena.Klatki(30);
Pokaz("7. w powietrzu");
scena.Klatki(40);
Pokaz("7. na ziemi");
scena.Klatki(1, ("Fire1", 1f));
Pokaz("8. rzut");
scena.Klatki(15);
Pokaz("8. w locie");
scena.Klatki(30);
Pokaz("8. wylądowała");
scena.Dotknij(scena.kloda);
Pokaz("9. wchodzi w kłodę");
// Index 0 needs at least one spear left in the live scene; with none, the array access throws.
scena.Dotknij(Object.FindObjectsOfType<RuchDzidy>()[0].gameObject);
Pokaz("10. dotyka leżącej dzidy");
