using UnityEngine;


//Skrypt obsługuj ruch gracza
/// <summary>
/// Skrypt odpowiada za ruch gracza w świecie gry już podczas gry w trybie Gracza
/// </summary>
public class RuchBohatera : MonoBehaviour
{
    //Odwołania do parametrów modelu na podstawie Kontrolera-bohatera i kamery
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
    public float g=-9.8f;
    /// <summary>
    /// v aktualna prędkość spadania postaci - prędkość w oś Y
    /// </summary>
    public float v=2.5f;
    /// <summary>
    /// wysSkoku odpowiada za wysokośc skoku postaci.
    /// Zmienna w postaci atrybutu klasy, aby z poziomu edytora modyfikować wartość dla modelu postaci.
    /// </summary>
    public float wysSkoku=2;
    //Przechowywanie prędkości pionowej (skok i grawitacja)
    private Vector3 wektorPredkosci=Vector3.zero;
    /// <summary>
    /// This is read from kontroler.isGrounded at the start of each Update, before this frame's Move
    /// calls.
    /// </summary>
    private bool fGrunt=false;
    //wygładzenie odpowiada za wygładzenie zmeinności kierunku poruszania się postaci względem nowych odczytanych kątów obrotu
    public float wygladzenie = 0.1f;

    //Zmienna przechowuje bieżącą prędkość obrotu przy wygładzaniu
    private float buforBiezacegoWygladzania;

    /// <summary>
    /// This is the walking speed; Bieg uses 2.5 times it and Czolgaj half.
    /// </summary>
    private const float constV=2.5f;
    /// <summary>
    /// Rzucaj odpowiada za rzut dzidą
    /// </summary>
    public void Rzucaj()
    {

        //Default->fire1 -> left ctrl(ustawienia)
        if(Input.GetAxis("Fire1")!=0)
        {
            //Ustawienie animacji rzutu
            GetComponent<AnimacjaDzikiego>().StanAnimacji=AnimacjaDzikiego.STAN_ANIMACJI.RZUT;
        }
    }


    //Skok  i zapisanie wysokości
    /// <summary>
    /// Skok odpowiada za skok postaci, do obliczenia wysokości skoku wykorzystywany jest parametr wysSkoku
    /// </summary>
    public void Skok()
    {
        //Spr czy na podłożu jest Grounded(na podłożu) i przyciśnięcie przycisku skoku spacja default
        if(fGrunt && Input.GetAxis("Jump")!=0)
        {
            // √(−2 × −9.8 × 2) ≈ 6.26 upward; g must stay negative or the root is NaN.
            wektorPredkosci.y = Mathf.Sqrt(-2f*g*wysSkoku);
            GetComponent<AnimacjaDzikiego>().StanAnimacji=AnimacjaDzikiego.STAN_ANIMACJI.SKOK;
        }
    }


    //Grawitacja
    private void Spadaj()
    {
        wektorPredkosci.y += g*Time.deltaTime;
        if(fGrunt && wektorPredkosci.y<0)
        {
            // At deltaTime 0.02 this is 1.08 units down per frame while grounded. A jump survives
            // it, since 6.26 − 0.196 is still above 0.
            wektorPredkosci.y=-54;
        }
        //Skalowanie grawitacji z czasem
        kontroler.Move(wektorPredkosci*Time.deltaTime);
    }


    //Ruch podstawa, dodanie obracania bohatera względem kamery
    //(Animacja i zmiana kierunku ruchu)
    private void Ruch()
    {
        //Pobór danych z osi ruchu
        float horizontal = Input.GetAxis("Horizontal");
        // Below a combined tilt of 0.05 the frame counts as standing.
        float vertical = Input.GetAxis("Vertical");

        //Odczyt zmiany wektora i normalizacja
        //Normalizacja wektora - sprowadzenie do jego kierunku
        Vector3 kierunek = new Vector3(horizontal,0f,vertical);
    
        //Wektor przemieszczenia bohatera
        //Sprawdzenie czy gracz wykonal ruch
        if(kierunek.magnitude >= 0.05f)
        {
            //Atan-2 wyznacza kat kierunku ruchu w radianach, dodany obrot kamery
            float angle=Mathf.Atan2(kierunek.x, kierunek.z)*Mathf.Rad2Deg+kamera.eulerAngles.y;
            
            //Wygładzenie ruchu na podstawie kąta obrotu bohatera
            float PlynnyKat=Mathf.SmoothDampAngle(transform.eulerAngles.y, angle, ref buforBiezacegoWygladzania, wygladzenie);
            transform.rotation=Quaternion.Euler(0f,PlynnyKat,0f);


            //Transform bohatera
            //Kierunek ruchu wyznaczony z kąta
            Vector3 ruchGracza = Quaternion.Euler(0f,angle,0f) * Vector3.forward;          
            //Klamra inaczej ruch po skosie + V stała predkości ruchu
            kontroler.Move(ruchGracza.normalized*v*Time.deltaTime);
    

            //Zastosowanie animacji spaceru g->w zależności od posługiwanej broni biegnąć/skradać się
            //Chodzenie podstawowe gdy bohater stał w miejscu
            if(GetComponent<AnimacjaDzikiego>().StanAnimacji==AnimacjaDzikiego.STAN_ANIMACJI.CZEKAJ)
            {
                // Only a start from CZEKAJ resets the factor to walking; other states keep theirs,
                // so speed stays at the last run or crawl value.
                GetComponent<AnimacjaDzikiego>().StanAnimacji=AnimacjaDzikiego.STAN_ANIMACJI.SPACER;        
                //Przypisanie wspołczynnika stałej dla chodzenia 
                GetComponent<AnimacjaDzikiego>().wspolczynnikZmianyPredkosci = constV;
            }

            //Pobranie informacji o stanie animacji
            GetComponent<AnimacjaDzikiego>().PrzelaczAnimacje(constV);
            // v comes from the animation factor on every moving frame, for example 6.25 while Bieg
            // is held.
            v=GetComponent<AnimacjaDzikiego>().wspolczynnikZmianyPredkosci;

        }
        else
        {
            // The state is reset on every idle frame; Skok and Rzucaj run after this and may set
            // their own state again.
            GetComponent<AnimacjaDzikiego>().StanAnimacji=AnimacjaDzikiego.STAN_ANIMACJI.CZEKAJ;
        }
    }



    // Start is called before the first frame update
    //Blokada kursora do biegania
    void Start()
    {
        Cursor.lockState=CursorLockMode.Locked;
        Cursor.visible=false;
    }

    // Update is called once per frame
    //Metoda wywołuje poszczególne instancje na polecenie
    void Update()
    {
        fGrunt = kontroler.isGrounded;
        // Order counts: Skok and Rzucaj run after Ruch so their states win the frame, and Spadaj
        // runs last so a new jump speed moves the body at once.
        Ruch();
        Skok();
        Rzucaj();    
        Spadaj();
    }
}
