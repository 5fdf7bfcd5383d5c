using System;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Moves a preview body from one placement to another as the change-preview animation runs (no part held the
    /// class; written from SwTransformIndicationItem). The animation parameter runs from 0 (old placement) to 1 (new
    /// placement); the translation is interpolated linearly and the rotation along the shortest arc.
    /// Transform arrays hold the 3x3 rotation in [0..8], the translation in [9..11] and the scale in [12].
    /// </summary>
    internal class SwTransformController
    {
        private readonly double[] _old;
        private readonly double[] _new;
        private readonly double[] _oldRotation;
        private readonly double[] _newRotation;

        public SwTransformController(MathTransform oldTransform, MathTransform newTransform)
        {
            _old = (double[])oldTransform.ArrayData;
            _new = (double[])newTransform.ArrayData;
            _oldRotation = ToQuaternion(_old);
            _newRotation = ToQuaternion(_new);
        }

        /// <summary>The placement at the given point of the animation; finished once it has reached the new one.</summary>
        public MathTransform GetTransform(double animationParameter, out bool finished)
        {
            var t = Math.Max(0.0, Math.Min(1.0, animationParameter));
            finished = t >= 1.0;

            var data = new double[16];
            var rotation = ToMatrix(Slerp(_oldRotation, _newRotation, t));
            Array.Copy(rotation, data, 9);
            for (int i = 9; i < 13; i++)
            {
                data[i] = _old[i] + (_new[i] - _old[i]) * t;
            }

            return (MathTransform)SwHostingService.SwHostApp.MathUtility.UnsafeObject.CreateTransform(data);
        }

        /// <summary>The rotation part (rows of the 3x3 matrix) as a unit quaternion {w, x, y, z}.</summary>
        private static double[] ToQuaternion(double[] m)
        {
            double trace = m[0] + m[4] + m[8];
            double w, x, y, z;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2;
                w = 0.25 * s;
                x = (m[7] - m[5]) / s;
                y = (m[2] - m[6]) / s;
                z = (m[3] - m[1]) / s;
            }
            else if (m[0] > m[4] && m[0] > m[8])
            {
                double s = Math.Sqrt(1.0 + m[0] - m[4] - m[8]) * 2;
                w = (m[7] - m[5]) / s;
                x = 0.25 * s;
                y = (m[1] + m[3]) / s;
                z = (m[2] + m[6]) / s;
            }
            else if (m[4] > m[8])
            {
                double s = Math.Sqrt(1.0 + m[4] - m[0] - m[8]) * 2;
                w = (m[2] - m[6]) / s;
                x = (m[1] + m[3]) / s;
                y = 0.25 * s;
                z = (m[5] + m[7]) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m[8] - m[0] - m[4]) * 2;
                w = (m[3] - m[1]) / s;
                x = (m[2] + m[6]) / s;
                y = (m[5] + m[7]) / s;
                z = 0.25 * s;
            }
            return new[] { w, x, y, z };
        }

        private static double[] ToMatrix(double[] q)
        {
            double w = q[0], x = q[1], y = q[2], z = q[3];
            return new[]
            {
                1 - 2 * (y * y + z * z), 2 * (x * y - z * w), 2 * (x * z + y * w),
                2 * (x * y + z * w), 1 - 2 * (x * x + z * z), 2 * (y * z - x * w),
                2 * (x * z - y * w), 2 * (y * z + x * w), 1 - 2 * (x * x + y * y),
            };
        }

        private static double[] Slerp(double[] a, double[] b, double t)
        {
            double dot = a[0] * b[0] + a[1] * b[1] + a[2] * b[2] + a[3] * b[3];
            var to = (double[])b.Clone();
            if (dot < 0)
            {
                dot = -dot;
                for (int i = 0; i < 4; i++) to[i] = -to[i];
            }

            double k0, k1;
            if (dot > 0.9995)
            {
                k0 = 1 - t;
                k1 = t;
            }
            else
            {
                double angle = Math.Acos(dot);
                double sin = Math.Sin(angle);
                k0 = Math.Sin((1 - t) * angle) / sin;
                k1 = Math.Sin(t * angle) / sin;
            }

            var result = new double[4];
            double length = 0;
            for (int i = 0; i < 4; i++)
            {
                result[i] = k0 * a[i] + k1 * to[i];
                length += result[i] * result[i];
            }
            length = Math.Sqrt(length);
            for (int i = 0; i < 4; i++) result[i] /= length;
            return result;
        }
    }
}
