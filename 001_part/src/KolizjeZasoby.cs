using UnityEngine;

/// <summary>
/// Skrpyt odpowiada za wykrywanie kolizji oraz za realizację ruchu dzidy razem z jej iluzję obrotu
/// </summary>
public class KolizjeZasoby : MonoBehaviour
{
    private GameObject bronObracana;

    public GameObject BronObracana
    {
        get
        {
            return bronObracana;
        }
        set
        {
            bronObracana = value;
        }
    }

    public void RzucajDzida()
    {

    }
}
