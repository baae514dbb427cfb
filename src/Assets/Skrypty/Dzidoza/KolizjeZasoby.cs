using UnityEngine;


//Ten skrypt odpowiada za siłę uderzenia
/// <summary>
/// Skrpyt odpowiada za wykrywanie kolizji oraz za realizację ruchu dzidy razem z jej iluzję obrotu
/// </summary>
public class KolizjeZasoby : MonoBehaviour
{

    [SerializeField]
    private float silaWartosc;
    [SerializeField]
    private GameObject slotBroniPrawy;
    [SerializeField]
    //Przechowuje wszystkie dostępne bronie
    private GameObject[] prafbBroni;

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

    //Rzucanie dzidy

    public void RzucajDzida()
    {
        // This needs a held spear and copies its position and rotation, so eventsObrocDzide must
        // run first. The copy comes from the prefab, not the held spear, so the held spear's
        // kinematic settings are not carried over.
        GameObject bron = Instantiate(prafbBroni[0],BronObracana.transform.position,BronObracana.transform.rotation);
        Destroy(BronObracana);
        // A further throw needs a new pickup.
        BronObracana = null;
        bron.GetComponent<RuchDzidy>().fRuch = true;
        bron.GetComponent<Rigidbody>().velocity = bron.transform.forward * 12;


        //Maskowanie-definiowanie gracza jako bohatera aby dzida go nie kolidowała przy trafieniu w niego
        LayerMask maskaCharacter=LayerMask.GetMask("Gracz");
        //Zastosowanie maski-nadanie gracza jako boahtera by dzida go nie uderzala      
        bron.GetComponent<CapsuleCollider>().excludeLayers = maskaCharacter;
    }


    private void KolizjaDzida(ControllerColliderHit hit)
    {
        Destroy(hit.gameObject);


        GameObject bron = Instantiate(prafbBroni[0], slotBroniPrawy.transform.position, slotBroniPrawy.transform.rotation);
        // SetParent keeps the world pose, so the spear takes the slot's position and its 180°
        // rotation.
        bron.transform.SetParent(slotBroniPrawy.transform); //ustawienie dzidy jako element dziecka o slotu karkteru

        bron.GetComponent<Rigidbody>().useGravity = false; //wyłączenie grawitacji odpadanie broni
        bron.GetComponent<Rigidbody>().isKinematic = true; //wyłączenie kolizji odpadanie broni


        //Maskowanie-definiowanie gracza jako bohatera aby dzida go nie kolidowała przy trafieniu w niego
        LayerMask maskaCharacter=LayerMask.GetMask("Gracz");
        //Zastosowanie maski-nadanie gracza jako boahtera by dzida go nie uderzala      
        bron.GetComponent<CapsuleCollider>().excludeLayers = maskaCharacter;
        

        //Gotowość rzutu
        GetComponent<AnimacjaDzikiego>().UstawGotowoscRzutu();
        BronObracana = bron;
    }

    //Zdarzenie kolizji bohatera, hit!=null, przekaznie parametru, uzyskanie iformacji o kolizji
    //ControllerColliderHit
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
       //Pobranie elementu kolizji z instrukcja warunkową odnonie fizyki elementu
        Rigidbody przeszkoda = hit.collider.attachedRigidbody;
        //Warunek na występowanie fiyzki które wypchnie obiekt(tylko rb wstanie przesunąc obiekt
        if(przeszkoda!=null)
        {
            // This is checked after the Rigidbody test, so a tagged object without a Rigidbody is
            // ignored.
            if(hit.gameObject.tag == "dzida")
            {
                KolizjaDzida(hit);
                return;
            }
            //Pobranie kierunku z z którego wyszedł atak wymierzonego w kłodę
            Vector3 kierunek = hit.gameObject.transform.position - transform.position;
            // Height is dropped so the push is horizontal; (3, -1, 4) becomes (0.6, 0, 0.8).
            kierunek.y = 0;
            // An obstacle straight above or below leaves a zero direction and so no push.
            kierunek.Normalize();
            //Przyłożenie impulsu siły do przeszkody
            przeszkoda.AddForceAtPosition(kierunek*silaWartosc,transform.position,ForceMode.Impulse);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
