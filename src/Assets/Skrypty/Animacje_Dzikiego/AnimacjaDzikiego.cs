using UnityEngine;

/// <summary>
/// Skrypt odpowiada za wszystkie dane i funkcje związane z animacjami dzika niezależnie od siebie
/// </summary>
public class AnimacjaDzikiego : MonoBehaviour
{
    /// <summary>
    /// This is set in Start, and StanAnimacji and UstawGotowoscRzutu need Start to have run.
    /// </summary>
    private Animator animator;

    //tworzenie typu wyliczeniowego
    public enum STAN_ANIMACJI
    {
        /// <summary>
        /// The setter sends these numbers as intStanAnimacji, and Scena compares against (int)RZUT,
        /// so the order counts.
        /// </summary>
        CZEKAJ=0,
        SPACER,
        BIEG,
        CZOLGANIE,
        SKOK,
        RZUT
    }

    //stan animacji obecnej
    private STAN_ANIMACJI stanAnimacji;

    //współczynnik odpowiadający za wygładzenie zmiany wartości prędkości poruszania się dzika podczas biegu
    public float wspolczynnikZmianyPredkosci=1.0f;

    // Zdarzenia wywoływane z animacji
    public void eventsObrocDzide()
    {
        //getComponent zwraca pierwszy komponent jaki napotka w obiekcie o wskazanym typie

        this.GetComponent<KolizjeZasoby>().BronObracana.transform.Rotate(new Vector3(0f,180f,0f));
    }
    //Pozwala rzucic dzida
    public void eventsRzucaj()
    {
        this.GetComponent<KolizjeZasoby>().RzucajDzida();
    }

    //Ustawienie gotowości rzutu w animatorze
    public void UstawGotowoscRzutu()
    {
        //Przypisanie triggera
        animator.SetTrigger("trRzut");
    }

    public STAN_ANIMACJI StanAnimacji
    {
        get
        {
            return stanAnimacji;
        }

        set
        {
            stanAnimacji = value;
            // The value is sent on every set, even when it is unchanged.
            animator.SetInteger("intStanAnimacji",(int)stanAnimacji);
        }
    }

    //Pobranie komponentu animatora

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    //Powiazania wejścia i animacji
    public void PrzelaczAnimacje(float _constV)
    {
        // Later checks win: Czolgaj over Bieg over Spacer. With none held, the state and the
        // factor stay as they were. With _constV 2.5 the factors are 2.5, 6.25 and 1.25.
        if(Input.GetAxis("Spacer")!=0)
        {
            StanAnimacji= STAN_ANIMACJI.SPACER;
            wspolczynnikZmianyPredkosci = _constV;
        }
        if(Input.GetAxis("Bieg")!=0)
        {
            StanAnimacji= STAN_ANIMACJI.BIEG;
            wspolczynnikZmianyPredkosci = 2.5f * _constV;
        }
        if(Input.GetAxis("Czolgaj")!=0)
        {
            StanAnimacji= STAN_ANIMACJI.CZOLGANIE;
            wspolczynnikZmianyPredkosci = 0.5f * _constV;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
