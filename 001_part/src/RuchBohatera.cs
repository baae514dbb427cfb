using UnityEngine;

/// <summary>
/// Skrypt odpowiada za ruch gracza w świecie gry już podczas gry w trybie Gracza
/// </summary>
public class RuchBohatera : MonoBehaviour
{
    /// <summary>
    /// Obecny kontroler bohatera
    /// </summary>
    public CharacterController kontroler;
    /// <summary>
    /// Kierunek, w którym patrzy kamera
    /// </summary>
    public Transform kamera;
    /// <summary>
    /// g odpowiada za aktualne przyspieszenie spadania postaci - przyspieszenie w oś Y
    /// </summary>
    public float g;
    /// <summary>
    /// v aktualna prędkość spadania postaci - prędkość w oś Y
    /// </summary>
    public float v;
    /// <summary>
    /// wysSkoku odpowiada za wysokośc skoku postaci.
    /// Zmienna w postaci atrybutu klasy, aby z poziomu edytora modyfikować wartość dla modelu postaci.
    /// </summary>
    public float wysSkoku;
    //wygładzenie odpowiada za wygładzenie zmeinności kierunku poruszania się postaci względem nowych odczytanych kątów obrotu
    public float wygladzenie;

    /// <summary>
    /// Rzucaj odpowiada za rzut dzidą
    /// </summary>
    public void Rzucaj()
    {
        
    }

    /// <summary>
    /// Skok odpowiada za skok postaci, do obliczenia wysokości skoku wykorzystywany jest parametr wysSkoku
    /// </summary>
    public void Skok()
    {

    }

}
