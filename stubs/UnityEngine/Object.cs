// Zastępstwo silnika Unity: obiekty sceny, komponenty i ich położenie.
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        // obiekty żywej sceny
        internal static readonly List<GameObject> zywe = new();

        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var kopia = new GameObject(original.name) { tag = original.tag };
            // Unlike Unity, this copy keeps the original's name without "(Clone)", copies
            // components shallowly, and copies no child objects.
            foreach (var komponent in original.komponenty.Skip(1)) // pierwszy to Transform
            {
                var k = (Component)komponent.MemberwiseClone();
                k.gameObject = kopia;
                kopia.komponenty.Add(k);
            }
            kopia.transform.position = position;
            kopia.transform.rotation = rotation;
            return kopia;
        }

        /// <summary>
        /// Unlike Unity, the object leaves the live scene at once instead of at the end of the
        /// frame, its children stay live, and passing a component instead of a GameObject does
        /// nothing.
        /// </summary>
        public static void Destroy(Object obj) => zywe.Remove(obj as GameObject);

        public static T[] FindObjectsOfType<T>() => zywe.SelectMany(o => o.komponenty.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> komponenty = new();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            zywe.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var komponent = new T { gameObject = this };
            komponenty.Add(komponent);
            return komponent;
        }

        public T GetComponent<T>() => komponenty.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity's default, a message that no script receives passes silently instead of
        /// logging an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var skrypt in komponenty.OfType<MonoBehaviour>().ToList())
            {
                var metoda = skrypt.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                metoda?.Invoke(skrypt, metoda.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        // położenie względem rodzica: dziecko idzie za rodzicem
        Vector3 lokalnaPozycja;
        Quaternion lokalnaRotacja = Quaternion.identity;

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get => parent == null ? lokalnaPozycja : parent.position + parent.rotation * lokalnaPozycja;
            set => lokalnaPozycja = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? lokalnaRotacja : parent.rotation * lokalnaRotacja;
            set => lokalnaRotacja = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public void SetParent(Transform p)
        {
            var (pozycja, obrot) = (position, rotation);
            parent = p;
            position = pozycja;
            rotation = obrot;
        }
    }
}
