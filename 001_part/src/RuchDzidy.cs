using UnityEngine;

/// <summary>
/// Skrypt zawiera wszystkie dane i funkcje odpowiedzialne za ruch gracza podczas trybu konfiguracji dzidy
/// </summary>
public class RuchDzidy : MonoBehaviour
{
    public bool fRuch;
}
