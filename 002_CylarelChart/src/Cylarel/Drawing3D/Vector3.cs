/*
 * Holds a mutable 3D vector of doubles with value-style arithmetic: the operators and Normalize
 * never modify their operands, and those returning vectors build new instances. Between two
 * vectors * is the dot product, while scaling uses * with a double. CrossProduct is a named static
 * method, and dividing by zero yields the zero vector.
 */
using System;

namespace Cylarel.Drawing3D
{
    [Serializable] 
    public class Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3()
        {
            X = Y = Z = 0.0;
        }
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public Vector3(Vector3 v)
        {
            X = v.X;
            Y = v.Y;
            Z = v.Z;
        }

        /// <summary>
        /// Takes X, Y and Z from a Vector4 and discards W.
        /// </summary>
        public Vector3(Vector4 v)
        {
            X = v.X;
            Y = v.Y;
            Z = v.Z;
        }

        public double LengthSqr
        {
            get
            {
                return (X * X) + (Y * Y) + (Z * Z);
            }
        }

        public double Length
        {
            get
            {
                return Math.Sqrt(X * X + Y * Y + Z * Z);
            }
        }

        /// <summary>
        /// Divides by Length through operator /, so a zero-length vector comes back as (0, 0, 0)
        /// rather than NaN; for example (3, 0, 4) has length 5 and normalizes to (0.6, 0, 0.8).
        /// </summary>
        public Vector3 Normalize()
        {
            double l = this.Length;
            return this / l;
        }

        public bool Equals(Vector3 v)
        {
            return ((v.X == X) && (v.Y == Y) && (v.Z == Z));
        }
        /// <summary>
        /// Only an object whose runtime type is exactly Vector3 can compare equal, and components
        /// must match with exact floating-point equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType().Equals(typeof(Vector3)))
                return Equals((Vector3)obj);
            else
                return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }

        public static Vector3 operator +(Vector3 v1, Vector3 v2)
        {
            Vector3 v = new Vector3(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
            return v;
        }
        public static Vector3 operator -(Vector3 v1, Vector3 v2)
        {
            Vector3 v = new Vector3(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
            return v;
        }

        public static Vector3 operator *(Vector3 v, double d)
        {
            Vector3 vn = new Vector3(v.X * d, v.Y * d, v.Z * d);
            return vn;
        }
        public static Vector3 operator *(double d, Vector3 v)
        {
            Vector3 vn = new Vector3(v.X * d, v.Y * d, v.Z * d);
            return vn;
        }

        /// <summary>
        /// Dot product, not component-wise multiplication: (1, 2, 3) * (4, 5, 6) is 4 + 10 + 18 =
        /// 32.
        /// </summary>
        public static double operator *(Vector3 v1, Vector3 v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        /// <summary>
        /// Right-handed cross product; for example (1, 0, 0) x (0, 1, 0) gives (0, 0, 1).
        /// </summary>
        public static Vector3 CrossProduct(Vector3 v1, Vector3 v2)
        {
            return new Vector3(
                v1.Y * v2.Z - v2.Y * v1.Z,
                v1.Z * v2.X - v2.Z * v1.X,
                v1.X * v2.Y - v2.X * v1.Y);
        }
      
        /// <summary>
        /// The zero check is exact, so only 0.0 or -0.0 takes the early return; a tiny non-zero
        /// divisor still divides and can give very large components.
        /// </summary>
        public static Vector3 operator /(Vector3 v, double d)
        {
            Vector3 vr = new Vector3();

            if (d == 0.0)
                return vr;

            vr.X = v.X / d;
            vr.Y = v.Y / d;
            vr.Z = v.Z / d;
            return vr;
        }

        public double[] ToFloatArray()
        {
            return (new double[] {X, Y, Z});
        }
    }
}
