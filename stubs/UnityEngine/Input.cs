// Zastępstwo silnika Unity: wejście, czas, kursor i animator; wartości ustawia strona gospodarza (Przyklad, testy).
namespace UnityEngine
{
    public static class Input
    {
        // wartości osi wejścia według nazw
        public static Dictionary<string, float> osie = new();

        /// <summary>
        /// Unknown axis names give 0 here, whereas Unity throws ArgumentException.
        /// </summary>
        public static float GetAxis(string axisName) => osie.GetValueOrDefault(axisName);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    // parametry kontrolera animacji; jego przejścia gra strona gospodarza
    public class Animator : Component
    {
        readonly Dictionary<string, int> liczby = new();
        readonly HashSet<string> wyzwalacze = new();

        public void SetInteger(string name, int value) => liczby[name] = value;
        public int GetInteger(string name) => liczby.GetValueOrDefault(name);
        public void SetTrigger(string name) => wyzwalacze.Add(name);
        public void ResetTrigger(string name) => wyzwalacze.Remove(name);
        public bool GetBool(string name) => wyzwalacze.Contains(name);
    }
}
