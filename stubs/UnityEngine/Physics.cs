// Zastępstwo silnika Unity: warstwy, zderzacze i ciała sztywne; ruch ciał i kontakty prowadzi strona gospodarza (Przyklad).
namespace UnityEngine
{
    public struct LayerMask
    {
        // nazwy 32 warstw, jak w ustawieniach projektu Unity; strona gospodarza nazywa własne
        public static string[] warstwy = ["Default", .. new string[31]];

        int bity;

        public static implicit operator int(LayerMask maska) => maska.bity;
        public static implicit operator LayerMask(int bity) => new LayerMask { bity = bity };

        public static int GetMask(params string[] layerNames) =>
            layerNames.Select(n => Array.IndexOf(warstwy, n)).Where(i => i >= 0).Aggregate(0, (bity, i) => bity | 1 << i);
    }

    public class Collider : Component
    {
        public LayerMask excludeLayers;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class CapsuleCollider : Collider { }

    // ruch po płaskim gruncie na wysokości y = 0
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            var p = transform.position + motion;
            isGrounded = p.y <= 0f;
            if (isGrounded) p.y = 0f;
            transform.position = p;
        }
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true, isKinematic;
        public float mass = 1f;

        /// <summary>
        /// Position, mode and isKinematic are ignored here, whereas Unity also adds spin and leaves
        /// kinematic bodies unmoved.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) => velocity += force / mass;
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public class Collision { }
}
