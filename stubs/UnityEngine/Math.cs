// Zastępstwo silnika Unity: wektory, obroty i funkcje matematyczne.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public void Normalize() => this = normalized;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        // obrót o kąt w stopniach wokół osi jednostkowej
        static Quaternion WokolOsi(float kat, float ax, float ay, float az)
        {
            float polowa = kat * Mathf.Deg2Rad / 2f, s = MathF.Sin(polowa);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(polowa));
        }

        // kolejność Unity: z, potem x, potem y
        public static Quaternion Euler(float x, float y, float z) => WokolOsi(y, 0f, 1f, 0f) * WokolOsi(x, 1f, 0f, 0f) * WokolOsi(z, 0f, 0f, 1f);

        // góra to +y; przód skierowany w dół pochyla nos w dół
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward.normalized;
            return Euler(-MathF.Asin(Math.Clamp(f.y, -1f, 1f)) * Mathf.Rad2Deg, Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0f);
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 przod = this * Vector3.forward, prawo = this * new Vector3(1f, 0f, 0f), gora = this * new Vector3(0f, 1f, 0f);
                return new Vector3(Stopnie(MathF.Asin(Math.Clamp(-przod.y, -1f, 1f))), Stopnie(MathF.Atan2(przod.x, przod.z)), Stopnie(MathF.Atan2(prawo.y, gora.y)));
            }
        }

        static float Stopnie(float radiany) => (radiany * Mathf.Rad2Deg % 360f + 360f) % 360f;

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
            return new Vector3(p.x, p.y, p.z);
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI;

        public static float Sqrt(float f) => MathF.Sqrt(f);
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);

        // tłumione krytycznie dojście do celu krótszą drogą po okręgu, w czasie Time.deltaTime
        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // Unlike Unity, this stub does not raise smoothTime to at least 0.0001, so zero gives
            // NaN. It also uses the exact exponential instead of Unity's polynomial approximation,
            // and has no step that stops the result from overshooting the target.
            target = current + ((target - current) % 360f + 540f) % 360f - 180f;
            float omega = 2f / smoothTime, t = Time.deltaTime, x = current - target, e = MathF.Exp(-omega * t);
            float c = currentVelocity + omega * x;
            currentVelocity = (currentVelocity - omega * c * t) * e;
            return target + (x + c * t) * e;
        }
    }
}
