// Stand-in for UnityEngine.Quaternion (Unity 4.6 API): rotations in Unity's left-handed space.
// Euler angles are degrees, applied Z then X then Y (q = qy * qx * qz); eulerAngles are in [0,360).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public static Quaternion Euler(float x, float y, float z)
        {
            double hx = x * Math.PI / 360.0, hy = y * Math.PI / 360.0, hz = z * Math.PI / 360.0;
            double cx = Math.Cos(hx), sx = Math.Sin(hx), cy = Math.Cos(hy), sy = Math.Sin(hy), cz = Math.Cos(hz), sz = Math.Sin(hz);
            return new Quaternion(
                (float)(cy * sx * cz + sy * cx * sz),
                (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz),
                (float)(cy * cx * cz + sy * sx * sz));
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        public Vector3 eulerAngles
        {
            get
            {
                // Rotation matrix entries of R = Ry * Rx * Rz: R12 = -sin X, (R02, R22) = cos X (sin Y, cos Y).
                double r12 = 2.0 * ((double)y * z - (double)w * x);
                double r02 = 2.0 * ((double)x * z + (double)w * y), r22 = 1.0 - 2.0 * ((double)x * x + (double)y * y);
                double cosX = Math.Sqrt(r02 * r02 + r22 * r22);
                double ex = Math.Atan2(-r12, cosX);
                // Near gimbal lock (X = +-90) Y and Z turn about the same axis: Y takes it all, as if Z were 0.
                double ey = cosX > 1e-3 ? Math.Atan2(r02, r22)
                    : Math.Atan2(-2.0 * ((double)x * z - (double)w * y), 1.0 - 2.0 * ((double)y * y + (double)z * z));
                // Z is what is left after undoing Y and X: with p = qy * qx, p^-1 * this turns about Z only.
                double cx = Math.Cos(ex / 2), sx = Math.Sin(ex / 2), cy = Math.Cos(ey / 2), sy = Math.Sin(ey / 2);
                double px = cy * sx, py = sy * cx, pz = -sy * sx, pw = cy * cx;
                double ez = 2.0 * Math.Atan2(pw * z - pz * w - px * y + py * x, pw * w + px * x + py * y + pz * z);
                return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
            }
            set { this = Euler(value); }
        }

        static float Wrap(double radians)
        {
            double d = radians * 180.0 / Math.PI % 360.0;
            if (d < 0) d += 360.0;
            float f = (float)d;
            return f >= 360f || f == 0f ? 0f : f;
        }

        // A rotation whose forward (z) axis points along forward and whose up is as near to upwards as it can be.
        public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized;
            if (f.sqrMagnitude == 0f) return identity;
            Vector3 r = Vector3.Cross(upwards, f);
            r = r.sqrMagnitude > 1e-10f ? r.normalized : Vector3.right;
            Vector3 u = Vector3.Cross(f, r);
            // Columns r, u, f form the rotation matrix.
            double m00 = r.x, m11 = u.y, m22 = f.z, trace = m00 + m11 + m22, s;
            if (trace > 0)
            {
                s = Math.Sqrt(trace + 1.0) * 2.0;
                return new Quaternion((float)((u.z - f.y) / s), (float)((f.x - r.z) / s), (float)((r.y - u.x) / s), (float)(s / 4.0));
            }
            if (m00 > m11 && m00 > m22)
            {
                s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
                return new Quaternion((float)(s / 4.0), (float)((u.x + r.y) / s), (float)((f.x + r.z) / s), (float)((u.z - f.y) / s));
            }
            if (m11 > m22)
            {
                s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
                return new Quaternion((float)((u.x + r.y) / s), (float)(s / 4.0), (float)((f.y + u.z) / s), (float)((f.x - r.z) / s));
            }
            s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
            return new Quaternion((float)((f.x + r.z) / s), (float)((f.y + u.z) / s), (float)(s / 4.0), (float)((r.y - u.x) / s));
        }

        // Angle in degrees (0..360) and unit axis.
        public void ToAngleAxis(out float angle, out Vector3 axis)
        {
            Quaternion q = Normalize(this);
            double cw = Math.Max(-1.0, Math.Min(1.0, q.w));
            angle = (float)(2.0 * Math.Acos(cw) * 180.0 / Math.PI);
            double s = Math.Sqrt(1.0 - cw * cw);
            axis = s < 1e-6 ? Vector3.right : new Vector3((float)(q.x / s), (float)(q.y / s), (float)(q.z / s));
        }

        public static Quaternion Inverse(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            return n > 0f ? new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n) : identity;
        }

        // Unit length, as Unity's Transform keeps its rotations; for stand-ins that store rotations.
        internal static Quaternion Normalize(Quaternion q)
        {
            float n = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return n > 1e-6f ? new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n) : identity;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        // Rotates the point by the rotation.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
        }
    }
}
