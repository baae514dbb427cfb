using UnityEngine;


/// <summary>
/// Skrypt odpowiada za wszystkie dane i funkcje związane z animacjami dzika niezależnie od siebie
/// </summary>
public class AnimacjaDzikiego : MonoBehaviour
{
    //tworzenie typu wyliczeniowego
    public enum STAN_ANIMACJI { CZEKAJ, SPACER, BIEG, CZOLGANIE, SKOK, RZUT };
    //stan animacji obecnej
    private STAN_ANIMACJI stanAnimacji;
    //współczynnik odpowiadający za wygładzenie zmiany wartości prędkości poruszania się dzika podczas biegu
    public float wspolczynnikZmianyPredkosci;

    public void UstawGotowoscRzutu()
    {

    }

    public STAN_ANIMACJI StanAnimacji {
        get
        {
            return stanAnimacji;
        }
        set
        {
            stanAnimacji = value;
        }
    }

    public void eventsRzucaj()
    {

    }

    public void eventsObrocDzide()
    {

    }

    public void PrzelaczAnimacje(float _constV)
    {

    }
}
