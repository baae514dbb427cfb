using UnityEngine;


//Moduł kontroluję ruch dzidy
/// <summary>
/// Skrypt zawiera wszystkie dane i funkcje odpowiedzialne za ruch gracza podczas trybu konfiguracji dzidy
/// </summary>
public class RuchDzidy : MonoBehaviour
{
    private Rigidbody rb;

    public bool fRuch=false;


    // Start is called before the first frame update
    void Start()
    {
        //Konfiguracja dzidy jako pocisku
        rb = GetComponent<Rigidbody>();
        //Dzida trzymana w slocie broni zostaje bez grawitacji i kinematyczna
        if(transform.parent!=null)
        {
            // A spear that is already in the slot at its first frame keeps the gravity-off,
            // kinematic setup from KolizjaDzida.
            return;
        }
        rb.useGravity = true;
        rb.isKinematic = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        //Jeśli nie porusza sie wychodzimy z met
        if(!fRuch)
        {
            return;
        }
        //Rotacja dzidy zgodnie z kierunkiem jej lotu
        transform.rotation=Quaternion.LookRotation(rb.velocity.normalized);
    }



    //Wykrywanie zdarzenia kolizji dzidy z elementem na poziomie fizyki
    void OnCollisionEnter(Collision collision)
    {
        // fRuch goes false first so that Update stops aiming along the now zero velocity.
        fRuch = false;
        rb.velocity = Vector3.zero;
        rb.useGravity = false;
        rb.isKinematic = true;

        //Maskowanie-BOAHTER odzyskany
        LayerMask maskaDefault=LayerMask.GetMask("Default");
        //Zastosowanie maski na dzidzie
        GetComponent<CapsuleCollider>().excludeLayers = maskaDefault;
    }
}
