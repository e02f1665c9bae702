/*
 * Holds a mutable four-component vector of doubles whose arithmetic, length and dot product all
 * include W, while CrossProduct uses only X, Y and Z and returns a Vector3. Implicit conversions
 * to and from the WPF Vector3D let it be assigned where that type is expected. As with Vector3,
 * operators return new instances and dividing by zero returns the zero vector.
 */
using System;

namespace Cylarel.Drawing3D
{
    [Serializable] 
    public class Vector4
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public Vector4()
        {
            X = Y = Z = W = 0.0;
        }
        public Vector4(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
        /// <summary>
        /// Elements are read in X, Y, Z, W order and any past the fourth are ignored; an array
        /// shorter than four throws IndexOutOfRangeException.
        /// </summary>
        public Vector4(float[] v)
        {
            X = v[0];
            Y = v[1];
            Z = v[2];
            W = v[3];
        }
        public Vector4(Vector4 v)
        {
            X = v.X;
            Y = v.Y;
            Z = v.Z;
            W = v.W;
        }

        /// <summary>
        /// The layout model's vectors (Lighting's Direction and Position): W is dropped, and is 0
        /// coming back.
        /// </summary>
        public static implicit operator System.Windows.Media.Media3D.Vector3D(Vector4 v)
        {
            return new System.Windows.Media.Media3D.Vector3D(v.X, v.Y, v.Z);
        }
        public static implicit operator Vector4(System.Windows.Media.Media3D.Vector3D v)
        {
            return new Vector4(v.X, v.Y, v.Z, 0);
        }

        public double LengthSqr
        {
            get
            {
                return (X * X) + (Y * Y) + (Z * Z) + (W * W);
            }
        }

        /// <summary>
        /// Includes W, so (0, 3, 0, 4) has length 5 even though its X, Y, Z part has length 3.
        /// </summary>
        public double Length
        {
            get
            {
                return Math.Sqrt(LengthSqr);
            }
        }

        /// <summary>
        /// Scales all four components, W included, so (0, 3, 0, 4) becomes (0, 0.6, 0, 0.8); a zero
        /// vector stays zero through operator /.
        /// </summary>
        public Vector4 Normalize()
        {
            double l = this.Length;
            return this / l;
        }
        public static double Dot(Vector4 v1, Vector4 v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z + v1.W * v2.W;
        }

        /// <summary>
        /// W is ignored on both inputs, so the result equals the Vector3 cross product of the X, Y,
        /// Z parts.
        /// </summary>
        public static Vector3 CrossProduct(Vector4 v1, Vector4 v2)
        {
            return new Vector3(
                v1.Y * v2.Z - v2.Y * v1.Z,
                v1.Z * v2.X - v2.Z * v1.X,
                v1.X * v2.Y - v2.X * v1.Y);
        }

        public bool Equals(Vector4 v)
        {
            return ((v.X == X) && (v.Y == Y) && (v.Z == Z) && (v.W == W));
        }
        /// <summary>
        /// Equality needs the exact runtime type Vector4 and exact equality on all four components.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType().Equals(typeof(Vector4)))
                return Equals((Vector4)obj);
            else
                return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2}, {3})", X, Y, Z, W);
        }

        public static Vector4 operator +(Vector4 v1, Vector4 v2)
        {
            Vector4 v = new Vector4(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z, v1.W + v2.W);
            return v;
        }
        public static Vector4 operator -(Vector4 v1, Vector4 v2)
        {
            Vector4 v = new Vector4(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z, v1.W - v2.W);
            return v;
        }

        public static Vector4 operator *(Vector4 v, double d)
        {
            Vector4 vn = new Vector4(v.X * d, v.Y * d, v.Z * d, v.W * d);
            return vn;
        }
        public static Vector4 operator /(Vector4 v, double d)
        {
            Vector4 vr = new Vector4();

            if (d == 0.0)
                return vr;

            vr.X = v.X / d;
            vr.Y = v.Y / d;
            vr.Z = v.Z / d;
            vr.W = v.W / d;
            return vr;
        }
        public double[] ToFloatArray()
        {
            return (new double[] { X, Y, Z, W });
        }
    }

}
