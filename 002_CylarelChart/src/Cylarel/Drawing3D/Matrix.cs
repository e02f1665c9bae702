/*
 * Represents 4x4 transforms as 16 doubles stored row by row, so element (r, c) sits at r*4+c and
 * the translation occupies slots 12 to 14, matching row vectors multiplied on the left (v * M).
 * Builders such as Clear, Translate, Rotate, Frustum and CreateShadowMatrix change the instance in
 * place, while the operators and static factories return new instances. Inversion comes in a
 * general cofactor form and a rigid-body shortcut. The Inverse property caches the general result
 * in a field that Clear, Zero, Translate, Rotate, Frustum and the two-index setter reset to null.
 * Vector helpers apply the stored array to points, directions and homogeneous vectors.
 */
using System;

namespace Cylarel.Drawing3D {
    /// <summary>
    /// Instances are mutable reference objects. Under the row-vector layout a product a * b applies
    /// a first and then b to a vector, so operand order matters when composing transforms.
    /// </summary>
    public class Matrix {
        #region MatrixHelper Constants

        /// <summary>
        /// Storage slots of the diagonal scale entries (0, 5, 10) and of the translation entries
        /// (12, 13, 14), usable as indexes into Data or the single-index indexer.
        /// </summary>
        public const int MAT_SX = 0;
        public const int MAT_SY = 5;
        public const int MAT_SZ = 10;
        public const int MAT_TX = 12;
        public const int MAT_TY = 13;
        public const int MAT_TZ = 14;

        #endregion

        /// <summary>
        /// Every constructor allocates a fresh 16-element array, so a new instance does not share
        /// storage with the matrix or array it was built from.
        /// </summary>
        protected Double[] matrix;

        /// <summary>
        /// Cached result of the general inverse as raw storage, filled lazily by Inverse; null
        /// means it must be recomputed on the next read.
        /// </summary>
        protected Double[] inverse = null;

        #region Constructors

        /// <summary>
        /// A default instance starts as the identity matrix.
        /// </summary>
        public Matrix() {
            matrix = new Double[16];
            Clear();
        }
        /// <summary>
        /// Delegates to Copy, which allocates its own array before copying.
        /// </summary>
        public Matrix(Matrix c) {
            this.Copy(c);
        }
        /// <summary>
        /// Replaces the storage with a new array holding c's sixteen values. The Clear call also
        /// drops this instance's cached inverse, and c's cache is not carried over.
        /// </summary>
        public void Copy(Matrix c) {
            matrix = new Double[16];
            Clear();
            matrix[0] = c.matrix[0];
            matrix[4] = c.matrix[4];
            matrix[8] = c.matrix[8];
            matrix[12] = c.matrix[12];
            matrix[1] = c.matrix[1];
            matrix[5] = c.matrix[5];
            matrix[9] = c.matrix[9];
            matrix[13] = c.matrix[13];
            matrix[2] = c.matrix[2];
            matrix[6] = c.matrix[6];
            matrix[10] = c.matrix[10];
            matrix[14] = c.matrix[14];
            matrix[3] = c.matrix[3];
            matrix[7] = c.matrix[7];
            matrix[11] = c.matrix[11];
            matrix[15] = c.matrix[15];
        }
        /// <summary>
        /// Reads indexes 0 to 15 of c in storage order; a shorter array throws
        /// IndexOutOfRangeException and extra elements are ignored. The values are copied, so later
        /// edits to c do not reach this matrix.
        /// </summary>
        public Matrix(Double[] c) {
            matrix = new Double[16];
            Clear();
            matrix[0] = c[0];
            matrix[4] = c[4];
            matrix[8] = c[8];
            matrix[12] = c[12];
            matrix[1] = c[1];
            matrix[5] = c[5];
            matrix[9] = c[9];
            matrix[13] = c[13];
            matrix[2] = c[2];
            matrix[6] = c[6];
            matrix[10] = c[10];
            matrix[14] = c[14];
            matrix[3] = c[3];
            matrix[7] = c[7];
            matrix[11] = c[11];
            matrix[15] = c[15];
        }
        /// <summary>
        /// Arguments are given in storage order, four per row: c, d, e, f fill row 0 (slots 0 to 3)
        /// and u, v, w, x fill row 3, which holds the translation.
        /// </summary>
        public Matrix(Double c, Double d, Double e, Double f, Double i, Double j, Double m, Double n, Double q, Double r, Double s, Double t, Double u, Double v, Double w, Double x) {
            matrix = new Double[16];
            Clear();
            matrix[0] = c;
            matrix[1] = d;
            matrix[2] = e;
            matrix[3] = f;
            matrix[4] = i;
            matrix[5] = j;
            matrix[6] = m;
            matrix[7] = n;
            matrix[8] = q;
            matrix[9] = r;
            matrix[10] = s;
            matrix[11] = t;
            matrix[12] = u;
            matrix[13] = v;
            matrix[14] = w;
            matrix[15] = x;
        }

        #endregion

        #region Member Access

        /// <summary>
        /// Raw access by storage index from 0 to 15, so [12] is the X translation and [15] the
        /// bottom-right entry.
        /// </summary>
        public Double this[int i] {
            get {
                return matrix[i];
            }
            set {
                matrix[i] = value;
            }
        }

        /// <summary>
        /// Row and column run from 0 to 3 and map to r*4+c; for example [3, 1] reaches slot 13, the
        /// Y translation. Setting a value clears the cached inverse so Inverse recomputes it.
        /// </summary>
        public Double this[int r, int c] {
            get {
                return matrix[r * 4 + c];
            }
            set {
                matrix[r * 4 + c] = value;
                inverse = null;
            }
        }

        /// <summary>
        /// Returns the live storage array rather than a copy, so writes through it change this
        /// matrix directly.
        /// </summary>
        public Double[] Data {
            get { return matrix; }
        }

        #endregion

        // override object type
        #region Overrides

        public bool Equals(Matrix o) {
            // Compares element by element with no tolerance; a null argument gives false.
            if (o != null) {
                for (Int32 i = 0; i < 16; ++i) {
                    if (matrix[i] != o.matrix[i])
                        return false;
                }
                return true;
            }

            return false;
        }
        public override bool Equals(object o) {
            if (o == null)
                return false;

            // Requires the runtime type to be exactly Matrix, so an instance of a derived class
            // never compares equal through this overload.
            if (o.GetType().Equals(typeof(Matrix))) {
                return Equals((Matrix)o);
            }
            return false;
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        #endregion

        #region Operators

        /// <summary>
        /// Element-wise difference; the + operator below is the element-wise sum. Both return new
        /// instances and leave the operands unchanged.
        /// </summary>
        public static Matrix operator -(Matrix a, Matrix b) {
            return new Matrix(a.matrix[0] - b.matrix[0], a.matrix[1] - b.matrix[1], a.matrix[2] - b.matrix[2],
                    a.matrix[3] - b.matrix[3], a.matrix[4] - b.matrix[4], a.matrix[5] - b.matrix[5],
                    a.matrix[6] - b.matrix[6], a.matrix[7] - b.matrix[7], a.matrix[8] - b.matrix[8],
                    a.matrix[9] - b.matrix[9], a.matrix[10] - b.matrix[10], a.matrix[11] - b.matrix[11],
                    a.matrix[12] - b.matrix[12], a.matrix[13] - b.matrix[13], a.matrix[14] - b.matrix[14],
                    a.matrix[15] - b.matrix[15]);
        }
        public static Matrix operator +(Matrix a, Matrix b) {
            return new Matrix(a.matrix[0] + b.matrix[0], a.matrix[1] + b.matrix[1], a.matrix[2] + b.matrix[2],
                    a.matrix[3] + b.matrix[3], a.matrix[4] + b.matrix[4], a.matrix[5] + b.matrix[5],
                    a.matrix[6] + b.matrix[6], a.matrix[7] + b.matrix[7], a.matrix[8] + b.matrix[8],
                    a.matrix[9] + b.matrix[9], a.matrix[10] + b.matrix[10], a.matrix[11] + b.matrix[11],
                    a.matrix[12] + b.matrix[12], a.matrix[13] + b.matrix[13], a.matrix[14] + b.matrix[14],
                    a.matrix[15] + b.matrix[15]);
        }
        /// <summary>
        /// Standard product a·b in the r*4+c layout: result slot 0 is a's row 0 dotted with b's
        /// column 0 (a0*b0 + a1*b4 + a2*b8 + a3*b12). With row vectors, v * (a * b) equals (v * a)
        /// * b, so a is applied first.
        /// </summary>
        public static Matrix operator *(Matrix a, Matrix b) {
            return new Matrix(
                    b.matrix[0] * a.matrix[0] + b.matrix[4] * a.matrix[1] + b.matrix[8] * a.matrix[2] + b.matrix[12]
                            * a.matrix[3],
                    b.matrix[1] * a.matrix[0] + b.matrix[5] * a.matrix[1] + b.matrix[9] * a.matrix[2] + b.matrix[13]
                            * a.matrix[3],
                    b.matrix[2] * a.matrix[0] + b.matrix[6] * a.matrix[1] + b.matrix[10] * a.matrix[2] + b.matrix[14]
                            * a.matrix[3],
                    b.matrix[3] * a.matrix[0] + b.matrix[7] * a.matrix[1] + b.matrix[11] * a.matrix[2] + b.matrix[15]
                            * a.matrix[3],
                    b.matrix[0] * a.matrix[4] + b.matrix[4] * a.matrix[5] + b.matrix[8] * a.matrix[6] + b.matrix[12]
                            * a.matrix[7],
                    b.matrix[1] * a.matrix[4] + b.matrix[5] * a.matrix[5] + b.matrix[9] * a.matrix[6] + b.matrix[13]
                            * a.matrix[7],
                    b.matrix[2] * a.matrix[4] + b.matrix[6] * a.matrix[5] + b.matrix[10] * a.matrix[6] + b.matrix[14]
                            * a.matrix[7],
                    b.matrix[3] * a.matrix[4] + b.matrix[7] * a.matrix[5] + b.matrix[11] * a.matrix[6] + b.matrix[15]
                            * a.matrix[7],
                    b.matrix[0] * a.matrix[8] + b.matrix[4] * a.matrix[9] + b.matrix[8] * a.matrix[10] + b.matrix[12]
                            * a.matrix[11],
                    b.matrix[1] * a.matrix[8] + b.matrix[5] * a.matrix[9] + b.matrix[9] * a.matrix[10] + b.matrix[13]
                            * a.matrix[11],
                    b.matrix[2] * a.matrix[8] + b.matrix[6] * a.matrix[9] + b.matrix[10] * a.matrix[10] + b.matrix[14]
                            * a.matrix[11],
                    b.matrix[3] * a.matrix[8] + b.matrix[7] * a.matrix[9] + b.matrix[11] * a.matrix[10] + b.matrix[15]
                            * a.matrix[11],
                    b.matrix[0] * a.matrix[12] + b.matrix[4] * a.matrix[13] + b.matrix[8] * a.matrix[14] + b.matrix[12]
                            * a.matrix[15],
                    b.matrix[1] * a.matrix[12] + b.matrix[5] * a.matrix[13] + b.matrix[9] * a.matrix[14] + b.matrix[13]
                            * a.matrix[15],
                    b.matrix[2] * a.matrix[12] + b.matrix[6] * a.matrix[13] + b.matrix[10] * a.matrix[14]
                            + b.matrix[14] * a.matrix[15], b.matrix[3] * a.matrix[12] + b.matrix[7] * a.matrix[13]
                            + b.matrix[11] * a.matrix[14] + b.matrix[15] * a.matrix[15]);
        }
        /// <summary>
        /// Same product with a raw right operand, which must hold at least 16 elements in the same
        /// row-by-row layout; Frustum relies on this overload.
        /// </summary>
        public static Matrix operator *(Matrix a, Double[] b) {
            return new Matrix(
                    b[0] * a.matrix[0] + b[4] * a.matrix[1] + b[8] * a.matrix[2] + b[12] * a.matrix[3],
                    b[1] * a.matrix[0] + b[5] * a.matrix[1] + b[9] * a.matrix[2] + b[13] * a.matrix[3],
                    b[2] * a.matrix[0] + b[6] * a.matrix[1] + b[10] * a.matrix[2] + b[14] * a.matrix[3],
                    b[3] * a.matrix[0] + b[7] * a.matrix[1] + b[11] * a.matrix[2] + b[15] * a.matrix[3],
                    b[0] * a.matrix[4] + b[4] * a.matrix[5] + b[8] * a.matrix[6] + b[12] * a.matrix[7],
                    b[1] * a.matrix[4] + b[5] * a.matrix[5] + b[9] * a.matrix[6] + b[13] * a.matrix[7],
                    b[2] * a.matrix[4] + b[6] * a.matrix[5] + b[10] * a.matrix[6] + b[14] * a.matrix[7],
                    b[3] * a.matrix[4] + b[7] * a.matrix[5] + b[11] * a.matrix[6] + b[15] * a.matrix[7],
                    b[0] * a.matrix[8] + b[4] * a.matrix[9] + b[8] * a.matrix[10] + b[12] * a.matrix[11],
                    b[1] * a.matrix[8] + b[5] * a.matrix[9] + b[9] * a.matrix[10] + b[13] * a.matrix[11],
                    b[2] * a.matrix[8] + b[6] * a.matrix[9] + b[10] * a.matrix[10] + b[14] * a.matrix[11],
                    b[3] * a.matrix[8] + b[7] * a.matrix[9] + b[11] * a.matrix[10] + b[15] * a.matrix[11],
                    b[0] * a.matrix[12] + b[4] * a.matrix[13] + b[8] * a.matrix[14] + b[12] * a.matrix[15],
                    b[1] * a.matrix[12] + b[5] * a.matrix[13] + b[9] * a.matrix[14] + b[13] * a.matrix[15],
                    b[2] * a.matrix[12] + b[6] * a.matrix[13] + b[10] * a.matrix[14] + b[14] * a.matrix[15],
                    b[3] * a.matrix[12] + b[7] * a.matrix[13] + b[11] * a.matrix[14] + b[15] * a.matrix[15]);
        }
        /// <summary>
        /// Same as the Double[] overload, except that each float element is widened to double
        /// before it is multiplied.
        /// </summary>
        public static Matrix operator *(Matrix a, float[] b) {
            return new Matrix(
                    b[0] * a.matrix[0] + b[4] * a.matrix[1] + b[8] * a.matrix[2] + b[12] * a.matrix[3],
                    b[1] * a.matrix[0] + b[5] * a.matrix[1] + b[9] * a.matrix[2] + b[13] * a.matrix[3],
                    b[2] * a.matrix[0] + b[6] * a.matrix[1] + b[10] * a.matrix[2] + b[14] * a.matrix[3],
                    b[3] * a.matrix[0] + b[7] * a.matrix[1] + b[11] * a.matrix[2] + b[15] * a.matrix[3],
                    b[0] * a.matrix[4] + b[4] * a.matrix[5] + b[8] * a.matrix[6] + b[12] * a.matrix[7],
                    b[1] * a.matrix[4] + b[5] * a.matrix[5] + b[9] * a.matrix[6] + b[13] * a.matrix[7],
                    b[2] * a.matrix[4] + b[6] * a.matrix[5] + b[10] * a.matrix[6] + b[14] * a.matrix[7],
                    b[3] * a.matrix[4] + b[7] * a.matrix[5] + b[11] * a.matrix[6] + b[15] * a.matrix[7],
                    b[0] * a.matrix[8] + b[4] * a.matrix[9] + b[8] * a.matrix[10] + b[12] * a.matrix[11],
                    b[1] * a.matrix[8] + b[5] * a.matrix[9] + b[9] * a.matrix[10] + b[13] * a.matrix[11],
                    b[2] * a.matrix[8] + b[6] * a.matrix[9] + b[10] * a.matrix[10] + b[14] * a.matrix[11],
                    b[3] * a.matrix[8] + b[7] * a.matrix[9] + b[11] * a.matrix[10] + b[15] * a.matrix[11],
                    b[0] * a.matrix[12] + b[4] * a.matrix[13] + b[8] * a.matrix[14] + b[12] * a.matrix[15],
                    b[1] * a.matrix[12] + b[5] * a.matrix[13] + b[9] * a.matrix[14] + b[13] * a.matrix[15],
                    b[2] * a.matrix[12] + b[6] * a.matrix[13] + b[10] * a.matrix[14] + b[14] * a.matrix[15],
                    b[3] * a.matrix[12] + b[7] * a.matrix[13] + b[11] * a.matrix[14] + b[15] * a.matrix[15]);
        }
        /// <summary>
        /// Entry (r, c) of the result is the sum over k of A's element (k, c) divided by B's
        /// element (r, k); for slot 0 that is A0/B0 + A4/B1 + A8/B2 + A12/B3. A zero entry in B
        /// yields infinity or NaN under IEEE double rules rather than an exception.
        /// </summary>
        public static Matrix operator /(Matrix mtxA, Matrix mtxB) {
            return new Matrix(
                    mtxA.matrix[0] / mtxB.matrix[0] + mtxA.matrix[4] / mtxB.matrix[1] + mtxA.matrix[8]
                            / mtxB.matrix[2] + mtxA.matrix[12] / mtxB.matrix[3],
                    mtxA.matrix[1] / mtxB.matrix[0] + mtxA.matrix[5] / mtxB.matrix[1] + mtxA.matrix[9]
                            / mtxB.matrix[2] + mtxA.matrix[13] / mtxB.matrix[3],
                    mtxA.matrix[2] / mtxB.matrix[0] + mtxA.matrix[6] / mtxB.matrix[1] + mtxA.matrix[10]
                            / mtxB.matrix[2] + mtxA.matrix[14] / mtxB.matrix[3],
                    mtxA.matrix[3] / mtxB.matrix[0] + mtxA.matrix[7] / mtxB.matrix[1] + mtxA.matrix[11]
                            / mtxB.matrix[2] + mtxA.matrix[15] / mtxB.matrix[3],
                    mtxA.matrix[0] / mtxB.matrix[4] + mtxA.matrix[4] / mtxB.matrix[5] + mtxA.matrix[8]
                            / mtxB.matrix[6] + mtxA.matrix[12] / mtxB.matrix[7],
                    mtxA.matrix[1] / mtxB.matrix[4] + mtxA.matrix[5] / mtxB.matrix[5] + mtxA.matrix[9]
                            / mtxB.matrix[6] + mtxA.matrix[13] / mtxB.matrix[7],
                    mtxA.matrix[2] / mtxB.matrix[4] + mtxA.matrix[6] / mtxB.matrix[5] + mtxA.matrix[10]
                            / mtxB.matrix[6] + mtxA.matrix[14] / mtxB.matrix[7],
                    mtxA.matrix[3] / mtxB.matrix[4] + mtxA.matrix[7] / mtxB.matrix[5] + mtxA.matrix[11]
                            / mtxB.matrix[6] + mtxA.matrix[15] / mtxB.matrix[7],
                    mtxA.matrix[0] / mtxB.matrix[8] + mtxA.matrix[4] / mtxB.matrix[9] + mtxA.matrix[8]
                            / mtxB.matrix[10] + mtxA.matrix[12] / mtxB.matrix[11],
                    mtxA.matrix[1] / mtxB.matrix[8] + mtxA.matrix[5] / mtxB.matrix[9] + mtxA.matrix[9]
                            / mtxB.matrix[10] + mtxA.matrix[13] / mtxB.matrix[11],
                    mtxA.matrix[2] / mtxB.matrix[8] + mtxA.matrix[6] / mtxB.matrix[9] + mtxA.matrix[10]
                            / mtxB.matrix[10] + mtxA.matrix[14] / mtxB.matrix[11],
                    mtxA.matrix[3] / mtxB.matrix[8] + mtxA.matrix[7] / mtxB.matrix[9] + mtxA.matrix[11]
                            / mtxB.matrix[10] + mtxA.matrix[15] / mtxB.matrix[11],
                    mtxA.matrix[0] / mtxB.matrix[12] + mtxA.matrix[4] / mtxB.matrix[13] + mtxA.matrix[8]
                            / mtxB.matrix[14] + mtxA.matrix[12] / mtxB.matrix[15],
                    mtxA.matrix[1] / mtxB.matrix[12] + mtxA.matrix[5] / mtxB.matrix[13] + mtxA.matrix[9]
                            / mtxB.matrix[14] + mtxA.matrix[13] / mtxB.matrix[15],
                    mtxA.matrix[2] / mtxB.matrix[12] + mtxA.matrix[6] / mtxB.matrix[13] + mtxA.matrix[10]
                            / mtxB.matrix[14] + mtxA.matrix[14] / mtxB.matrix[15],
                    mtxA.matrix[3] / mtxB.matrix[12] + mtxA.matrix[7] / mtxB.matrix[13] + mtxA.matrix[11]
                            / mtxB.matrix[14] + mtxA.matrix[15] / mtxB.matrix[15]);
        }

        /// <summary>
        /// This operator and the next two apply the scalar to all sixteen entries by subtraction,
        /// addition or multiplication, including the bottom-right slot 15.
        /// </summary>
        public static Matrix operator -(Matrix a, Double b) {
            return new Matrix(a.matrix[0] - b, a.matrix[1] - b, a.matrix[2] - b, a.matrix[3] - b, a.matrix[4] - b,
                    a.matrix[5] - b, a.matrix[6] - b, a.matrix[7] - b, a.matrix[8] - b, a.matrix[9] - b,
                    a.matrix[10] - b, a.matrix[11] - b, a.matrix[12] - b, a.matrix[13] - b, a.matrix[14] - b,
                    a.matrix[15] - b);
        }
        public static Matrix operator +(Matrix a, Double b) {
            return new Matrix(a.matrix[0] + b, a.matrix[1] + b, a.matrix[2] + b, a.matrix[3] + b, a.matrix[4] + b,
                    a.matrix[5] + b, a.matrix[6] + b, a.matrix[7] + b, a.matrix[8] + b, a.matrix[9] + b,
                    a.matrix[10] + b, a.matrix[11] + b, a.matrix[12] + b, a.matrix[13] + b, a.matrix[14] + b,
                    a.matrix[15] + b);
        }
        public static Matrix operator *(Matrix a, Double b) {
            return new Matrix(a.matrix[0] * b, a.matrix[1] * b, a.matrix[2] * b, a.matrix[3] * b, a.matrix[4] * b,
                    a.matrix[5] * b, a.matrix[6] * b, a.matrix[7] * b, a.matrix[8] * b, a.matrix[9] * b,
                    a.matrix[10] * b, a.matrix[11] * b, a.matrix[12] * b, a.matrix[13] * b, a.matrix[14] * b,
                    a.matrix[15] * b);
        }
        public static Matrix operator /(Matrix a, Double b) {
            // A zero divisor is replaced by 1, so dividing by zero returns an unchanged copy
            // instead of infinities.
            if (b == 0.0) {
                b = 1.0f;
            }

            // Divides once and then multiplies each entry by the reciprocal; b = 4 becomes a
            // factor of 0.25.
            b = 1.0f / b;

            return new Matrix(a.matrix[0] * b, a.matrix[1] * b, a.matrix[2] * b, a.matrix[3] * b, a.matrix[4] * b,
                    a.matrix[5] * b, a.matrix[6] * b, a.matrix[7] * b, a.matrix[8] * b, a.matrix[9] * b,
                    a.matrix[10] * b, a.matrix[11] * b, a.matrix[12] * b, a.matrix[13] * b, a.matrix[14] * b,
                    a.matrix[15] * b);
        }

        public static bool operator ==(Matrix a, Matrix b) {
            // Casting to Object makes the null tests use reference comparison instead of calling
            // this operator again, which would recurse without end.
            Object ao = a;
            Object bo = b;
            if ((ao == null) && (bo == null)) {
                return true;
            }
            if ((ao == null) || (bo == null)) {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(Matrix a, Matrix b) {
            // Mirrors == with the same reference null checks: two nulls are not unequal, and a
            // single null is unequal.
            Object ao = a;
            Object bo = b;
            if ((ao == null) && (bo == null)) {
                return false;
            }
            if ((ao == null) || (bo == null)) {
                return true;
            }
            return !a.Equals(b);
        }

        #endregion

        #region Matrix Operations

        /// <summary>
        /// Resets to the identity, with ones at slots 0, 5, 10 and 15, and drops the cached
        /// inverse.
        /// </summary>
        public void Clear() {
            matrix[0] = 1.0f;
            matrix[1] = 0.0f;
            matrix[2] = 0.0f;
            matrix[3] = 0.0f;
            matrix[4] = 0.0f;
            matrix[5] = 1.0f;
            matrix[6] = 0.0f;
            matrix[7] = 0.0f;
            matrix[8] = 0.0f;
            matrix[9] = 0.0f;
            matrix[10] = 1.0f;
            matrix[11] = 0.0f;
            matrix[12] = 0.0f;
            matrix[13] = 0.0f;
            matrix[14] = 0.0f;
            matrix[15] = 1.0f;
            inverse = null;
        }
        /// <summary>
        /// Sets every entry to zero and drops the cached inverse. The result is singular, so
        /// InverseMatrix on it returns false.
        /// </summary>
        public void Zero() {
            matrix[0] = 0.0f;
            matrix[1] = 0.0f;
            matrix[2] = 0.0f;
            matrix[3] = 0.0f;
            matrix[4] = 0.0f;
            matrix[5] = 0.0f;
            matrix[6] = 0.0f;
            matrix[7] = 0.0f;
            matrix[8] = 0.0f;
            matrix[9] = 0.0f;
            matrix[10] = 0.0f;
            matrix[11] = 0.0f;
            matrix[12] = 0.0f;
            matrix[13] = 0.0f;
            matrix[14] = 0.0f;
            matrix[15] = 0.0f;
            inverse = null;
        }

        /// <summary>
        /// Prepends a translation: row 3 becomes x·row0 + y·row1 + z·row2 + row3, which equals T *
        /// M with T the translation matrix, so the offset reaches a vector before the existing
        /// transform. On the identity, Translate(2, 3, 4) leaves slots 12 to 14 at 2, 3, 4 and slot
        /// 15 at 1.
        /// </summary>
        public void Translate(Vector3 v) {
            Double x = v.X;
            Double y = v.Y;
            Double z = v.Z;
            // Each sum reads rows 0 to 2, which stay unmodified, plus only its own old slot, so
            // updating slots 12 to 15 one after another cannot disturb the later sums.
            matrix[12] = (matrix[0] * x + matrix[4] * y + matrix[8] * z + matrix[12]);
            matrix[13] = (matrix[1] * x + matrix[5] * y + matrix[9] * z + matrix[13]);
            matrix[14] = (matrix[2] * x + matrix[6] * y + matrix[10] * z + matrix[14]);
            matrix[15] = (matrix[3] * x + matrix[7] * y + matrix[11] * z + matrix[15]);
            inverse = null;
        }
        /// <summary>
        /// Same prepended translation with float arguments, each widened to double in its product.
        /// </summary>
        public void Translate(float x, float y, float z) {
            matrix[12] = (matrix[0] * x + matrix[4] * y + matrix[8] * z + matrix[12]);
            matrix[13] = (matrix[1] * x + matrix[5] * y + matrix[9] * z + matrix[13]);
            matrix[14] = (matrix[2] * x + matrix[6] * y + matrix[10] * z + matrix[14]);
            matrix[15] = (matrix[3] * x + matrix[7] * y + matrix[11] * z + matrix[15]);
            inverse = null;
        }
        /// <summary>
        /// Builds a fresh identity with the offset in slots 12 to 14, so the point (1, 1, 1) passed
        /// through Translation(2, 0, 0) lands at (3, 1, 1).
        /// </summary>
        public static Matrix Translation(Double x, Double y, Double z) {
            Matrix m = new Matrix();
            m.matrix[12] = x;
            m.matrix[13] = y;
            m.matrix[14] = z;
            m.matrix[15] = 1.0f;
            return m;
        }
        /// <summary>
        /// Writes sine and cosine straight into fixed slots instead of multiplying with the current
        /// contents, so the slots a block does not name keep their values. The flags act only as
        /// zero or non-zero. The x, y and z blocks run in that order and share slots 0, 5 and 10,
        /// so a later block overwrites what an earlier one wrote there.
        /// </summary>
        public void Rotate(Double angle, Int32 x, Int32 y, Int32 z) {
            // Math.Sin and Math.Cos take radians, and their results are narrowed to float, so the
            // stored values carry single precision. An angle of 0 gives cos 1 and sin 0, leaving
            // the identity entries in place.
            float sinx = (float)Math.Sin(angle);
            float cosx = (float)Math.Cos(angle);

            // With row vectors, (0, 1, 0) maps to (0, cos, sin) here, turning Y toward Z by the
            // angle.
            if (x != 0) {
                matrix[5] = cosx;
                matrix[6] = sinx;
                matrix[9] = -sinx;
                matrix[10] = cosx;
            }
            if (y != 0) {
                matrix[0] = cosx;
                matrix[2] = -sinx;
                matrix[8] = sinx;
                matrix[10] = cosx;
            }
            if (z != 0) {
                matrix[0] = cosx;
                matrix[1] = sinx;
                matrix[4] = -sinx;
                matrix[5] = cosx;
            }
            inverse = null;
        }
        /// <summary>
        /// Starts from the identity, so with one flag set the result holds only that rotation.
        /// </summary>
        public static Matrix Rotation(Double angle, Int32 x, Int32 y, Int32 z) {
            Matrix m = new Matrix();
            m.Rotate(angle, x, y, z);
            return m;
        }
        /// <summary>
        /// Single-axis factories; the Single angle is widened to double when passed to Rotate.
        /// </summary>
        public static Matrix RotateX(Single rad) {
            Matrix m = new Matrix();
            m.Rotate(rad, 1, 0, 0);
            return m;
        }
        public static Matrix RotateY(Single rad) {
            Matrix m = new Matrix();
            m.Rotate(rad, 0, 1, 0);
            return m;
        }
        public static Matrix RotateZ(Single rad) {
            Matrix m = new Matrix();
            m.Rotate(rad, 0, 0, 1);
            return m;
        }

        /// <summary>
        /// General 4x4 inverse by cofactor expansion, with a as the source and this instance as the
        /// target. All reads of a finish in the local inv buffer before this instance's storage is
        /// written, so a may be this same instance. Returns false and resets this instance to the
        /// identity when the determinant is exactly zero.
        /// </summary>
        public bool InverseMatrix(Matrix a) {
            Double[] inv = new Double[16];

            // initialize our array to all 0.0
            for (Int32 i = 0; i < 16; ++i) {
                inv[i] = 0.0f;
            }


            // calculate the determinants 
            Double det1 = a.matrix[2] * a.matrix[7] - a.matrix[3] * a.matrix[6];
            // The det values are 2x2 minors over columns 2 and 3 (slots 2, 3, 6, 7, 10, 11, 14,
            // 15). det6 pairs row 3 with row 0, the negative of the row 0/row 3 minor, which is
            // why it is added in the cofactor sums below.
            Double det2 = a.matrix[2] * a.matrix[11] - a.matrix[3] * a.matrix[10];
            Double det3 = a.matrix[6] * a.matrix[11] - a.matrix[7] * a.matrix[10];
            Double det4 = a.matrix[6] * a.matrix[15] - a.matrix[7] * a.matrix[14];
            Double det5 = a.matrix[10] * a.matrix[15] - a.matrix[11] * a.matrix[14];
            Double det6 = a.matrix[14] * a.matrix[3] - a.matrix[15] * a.matrix[2];


            // calculate the first row 
            inv[0] = a.matrix[5] * det5 - a.matrix[9] * det4 + a.matrix[13] * det3;
            // inv[0] to inv[3] are the cofactors of a's column 0 (slots 0, 4, 8, 12), laid out as
            // the first row of the adjugate; inv[0] comes from the line above.
            inv[1] = -(a.matrix[1] * det5 + a.matrix[9] * det6 + a.matrix[13] * det2);
            inv[2] = a.matrix[1] * det4 + a.matrix[5] * det6 + a.matrix[13] * det1;
            inv[3] = -(a.matrix[1] * det3 - a.matrix[5] * det2 + a.matrix[9] * det1);


            // calculate the determinant 
            Double d = a.matrix[0] * inv[0] + a.matrix[4] * inv[1] + a.matrix[8] * inv[2] + a.matrix[12] * inv[3];
            // d is the determinant expanded along column 0. The test is exact, so a nearly
            // singular matrix passes and produces very large entries. For the identity: det5 = 1,
            // inv[0] = 1 and d = 1.
            if (d == 0.0f) {
                Clear();
                return false;
            }

            // finish calculating the rows 
            d = 1.0f / d;
            // Multiplying by the reciprocal turns the four cofactors into entries of the inverse;
            // every later entry folds d in as it is computed.
            inv[0] *= d; inv[1] *= d; inv[2] *= d; inv[3] *= d;

            // Row 1 of the inverse reuses the column 2/3 minors with a's column 0 entries.
            inv[4] = -(a.matrix[4] * det5 - a.matrix[8] * det4 + a.matrix[12] * det3) * d;
            inv[5] = (a.matrix[0] * det5 + a.matrix[8] * det6 + a.matrix[12] * det2) * d;
            inv[6] = -(a.matrix[0] * det4 + a.matrix[4] * det6 + a.matrix[12] * det1) * d;
            inv[7] = (a.matrix[0] * det3 - a.matrix[4] * det2 + a.matrix[8] * det1) * d;

            // Second set of minors, now over columns 0 and 1, reusing the det variables because
            // the first set is no longer needed.
            det1 = a.matrix[0] * a.matrix[5] - a.matrix[1] * a.matrix[4];
            det2 = a.matrix[0] * a.matrix[9] - a.matrix[1] * a.matrix[8];
            det3 = a.matrix[4] * a.matrix[9] - a.matrix[5] * a.matrix[8];
            det4 = a.matrix[4] * a.matrix[13] - a.matrix[5] * a.matrix[12];
            det5 = a.matrix[8] * a.matrix[13] - a.matrix[9] * a.matrix[12];
            det6 = a.matrix[12] * a.matrix[1] - a.matrix[13] * a.matrix[0];

            // Rows 2 and 3 of the inverse (slots 8 to 15) come from these minors paired with a's
            // column 2 and 3 entries.
            inv[8] = (a.matrix[7] * det5 - a.matrix[11] * det4 + a.matrix[15] * det3) * d;
            inv[9] = -(a.matrix[3] * det5 + a.matrix[11] * det6 + a.matrix[15] * det2) * d;
            inv[10] = (a.matrix[3] * det4 + a.matrix[7] * det6 + a.matrix[15] * det1) * d;
            inv[11] = -(a.matrix[3] * det3 - a.matrix[7] * det2 + a.matrix[11] * det1) * d;
            inv[12] = -(a.matrix[6] * det5 - a.matrix[10] * det4 + a.matrix[14] * det3) * d;
            inv[13] = (a.matrix[2] * det5 + a.matrix[10] * det6 + a.matrix[14] * det2) * d;
            inv[14] = -(a.matrix[2] * det4 + a.matrix[6] * det6 + a.matrix[14] * det1) * d;
            inv[15] = (a.matrix[2] * det3 - a.matrix[6] * det2 + a.matrix[10] * det1) * d;

            // copy it to the current matrix
            matrix[0] = inv[0];
            matrix[1] = inv[1];
            matrix[2] = inv[2];
            matrix[3] = inv[3];
            matrix[4] = inv[4];
            matrix[5] = inv[5];
            matrix[6] = inv[6];
            matrix[7] = inv[7];
            matrix[8] = inv[8];
            matrix[9] = inv[9];
            matrix[10] = inv[10];
            matrix[11] = inv[11];
            matrix[12] = inv[12];
            matrix[13] = inv[13];
            matrix[14] = inv[14];
            matrix[15] = inv[15];

            // finally return the value
            return true;
        }

        /// <summary>
        /// Shortcut inverse for a rigid transform. It transposes the upper 3x3 and sets translation
        /// slot j to minus the dot of a's translation with a's row j, that is -t·Rᵀ. This equals
        /// the true inverse only when that 3x3 block is orthonormal. No determinant is checked and
        /// it returns true in every case. Example: a pure translation (5, 0, 0) with an identity
        /// block gives slot 12 = -5.
        /// </summary>
        public bool InvertMatrix(Matrix a) {
            // transpose rotation
            matrix[0] = a.matrix[0];
            matrix[1] = a.matrix[4];
            matrix[2] = a.matrix[8];

            matrix[4] = a.matrix[1];
            matrix[5] = a.matrix[5];
            matrix[6] = a.matrix[9];

            matrix[8] = a.matrix[2];
            matrix[9] = a.matrix[6];
            matrix[10] = a.matrix[10];

            // clear row 3
            matrix[3] = 0.0f;
            matrix[7] = 0.0f;
            matrix[11] = 0.0f;
            matrix[15] = 1.0f;

            // transpose translation
            matrix[12] = -(a.matrix[12] * a.matrix[0]) - a.matrix[13] * a.matrix[1] - a.matrix[14] * a.matrix[2];
            matrix[13] = -(a.matrix[12] * a.matrix[4]) - a.matrix[13] * a.matrix[5] - a.matrix[14] * a.matrix[6];
            matrix[14] = -(a.matrix[12] * a.matrix[8]) - a.matrix[13] * a.matrix[9] - a.matrix[14] * a.matrix[10];

            return true;
        }

        /// <summary>
        /// Compares exactly with no tolerance, so a matrix that is the identity only up to rounding
        /// reports false; a rotation by 2π is one, because its float sine is not exactly zero.
        /// </summary>
        public Boolean IsIdentity {
            get {
                return (matrix[0] == 1.0f && matrix[5] == 1.0f && matrix[10] == 1.0f && matrix[15] == 1.0f
                        && matrix[1] == 0.0f && matrix[2] == 0.0f && matrix[3] == 0.0f && matrix[4] == 0.0f
                        && matrix[6] == 0.0f && matrix[7] == 0.0f && matrix[8] == 0.0f && matrix[9] == 0.0f
                        && matrix[11] == 0.0f && matrix[12] == 0.0f && matrix[13] == 0.0f && matrix[14] == 0.0f);
            }
        }
        /// <summary>
        /// Takes the dot product of the first two entries of rows 0 and 1 and reports true when its
        /// square is at most about 1e-12, meaning those partial rows are perpendicular within about
        /// 1e-6. The identity gives 0, and so does the all-zero matrix. No other entries are
        /// inspected.
        /// </summary>
        public Boolean IsRotation {
            get {
                Double sxy = matrix[0] * matrix[4] + matrix[1] * matrix[5];
                return ((sxy * sxy) <= 1.0E-12f);
            }
        }
        /// <summary>
        /// True when any translation slot (12, 13, 14) is non-zero, compared exactly.
        /// </summary>
        public Boolean IsTranslation {
            get {
                return (matrix[12] != 0.0f || matrix[13] != 0.0f || matrix[14] != 0.0f);
            }
        }
        /// <summary>
        /// Either condition suffices, so the identity qualifies through IsRotation.
        /// </summary>
        public Boolean IsLengthPreserving {
            get {
                return (IsRotation || IsTranslation);
            }
        }
        /// <summary>
        /// Computes the general inverse on first read and caches the helper matrix's storage array.
        /// Later reads return that same array until Clear, Zero, Translate, Rotate, Frustum or the
        /// two-index setter reset the cache. For a singular matrix InverseMatrix leaves the helper
        /// at the identity, so the identity array is cached and returned.
        /// </summary>
        public Double[] Inverse {
            get {
                if (inverse == null) {
                    Matrix m = new Matrix();
                    m.InverseMatrix(this);
                    inverse = m.Data;
                }
                return inverse;
            }
        }

        /// <summary>
        /// Weights rows 0 to 2 by x, y and z and adds row 3 unscaled, which is the same as taking w
        /// = 1 on input; column 3 is not read.
        /// </summary>
        public static Vector4 operator *(Vector4 v, Matrix m) {
            return new Vector4() {
                X = v.X * m.matrix[0] + v.Y * m.matrix[4] + v.Z * m.matrix[8] + m.matrix[12],
                Y = v.X * m.matrix[1] + v.Y * m.matrix[5] + v.Z * m.matrix[9] + m.matrix[13],
                Z = v.X * m.matrix[2] + v.Y * m.matrix[6] + v.Z * m.matrix[10] + m.matrix[14],
            };
            // note: ignores the w-component
        }
        /// <summary>
        /// Direction transform: the same row weighting without row 3, so the translation does not
        /// move the vector, and (1, 0, 0) maps to the first three entries of row 0.
        /// </summary>
        public static Vector3 operator *(Vector3 v, Matrix m) {
            return new Vector3() {
                X = v.X * m.matrix[0] + v.Y * m.matrix[4] + v.Z * m.matrix[8],
                Y = v.X * m.matrix[1] + v.Y * m.matrix[5] + v.Z * m.matrix[9],
                Z = v.X * m.matrix[2] + v.Y * m.matrix[6] + v.Z * m.matrix[10],
            };
        }

        /// <summary>
        /// Reads the entries (0, 1, 2), (4, 5, 6) and (8, 9, 10) for X, Y and Z. That is the 3x3
        /// block applied as M·v to a column vector, the transpose of what Vector3 * Matrix does, so
        /// for a pure rotation block it rotates the other way. Translation is ignored.
        /// </summary>
        public Vector3 TransformNormal(Vector3 v) {
            return new Vector3(v.X * matrix[0] + v.Y * matrix[1] + v.Z * matrix[2],
                    v.X * matrix[4] + v.Y * matrix[5] + v.Z * matrix[6],
                    v.X * matrix[8] + v.Y * matrix[9] + v.Z * matrix[10]);
        }
        /// <summary>
        /// Same as the Vector3 overload, with W passed through unchanged.
        /// </summary>
        public Vector4 TransformNormal(Vector4 v) {
            return new Vector4(v.X * matrix[0] + v.Y * matrix[1] + v.Z * matrix[2],
                    v.X * matrix[4] + v.Y * matrix[5] + v.Z * matrix[6],
                    v.X * matrix[8] + v.Y * matrix[9] + v.Z * matrix[10], v.W);
        }

        /// <summary>
        /// Same mapping as Vector4 * Matrix on x, y and z, adding the translation row.
        /// </summary>
        public Vector3 TransformPoint(Vector3 v) {
            // The components are saved first because v.X is overwritten before the Y and Z sums
            // would read it.
            Double x, y, z;
            x = v.X;
            y = v.Y;
            z = v.Z;
            v.X = x * matrix[0] + y * matrix[4] + z * matrix[8] + matrix[12];
            v.Y = x * matrix[1] + y * matrix[5] + z * matrix[9] + matrix[13];
            v.Z = x * matrix[2] + y * matrix[6] + z * matrix[10] + matrix[14];
            return v;
        }

        /// <summary>
        /// Full homogeneous transform using all four rows and columns, so the resulting W carries
        /// any perspective term; for a matrix built by Frustum on the identity, W becomes -z of the
        /// input. No divide by W is done here.
        /// </summary>
        public Vector4 TransformPoint(Vector4 v) {
            Double x, y, z, w;
            x = v.X;
            y = v.Y;
            z = v.Z;
            w = v.W;
            v.X = x * matrix[0] + y * matrix[4] + z * matrix[8] + w * matrix[12];
            v.Y = x * matrix[1] + y * matrix[5] + z * matrix[9] + w * matrix[13];
            v.Z = x * matrix[2] + y * matrix[6] + z * matrix[10] + w * matrix[14];
            v.W = x * matrix[3] + y * matrix[7] + z * matrix[11] + w * matrix[15];
            return v;
        }

        /// <summary>
        /// Like the Vector4 overload, but reads only x, y and z and treats the input w as 1; the
        /// output W is still computed from column 3.
        /// </summary>
        public Vector4 TransformPoint43(Vector4 v) {
            Double x, y, z;
            x = v.X;
            y = v.Y;
            z = v.Z;
            v.X = x * matrix[0] + y * matrix[4] + z * matrix[8] + matrix[12];
            v.Y = x * matrix[1] + y * matrix[5] + z * matrix[9] + matrix[13];
            v.Z = x * matrix[2] + y * matrix[6] + z * matrix[10] + matrix[14];
            v.W = x * matrix[3] + y * matrix[7] + z * matrix[11] + matrix[15];
            return v;
        }

        /// <summary>
        /// Builds a planar projection with d from Vector4.Dot(light, plane): entry (r, c) is d·δ(r,
        /// c) − plane[r]·light[c]. A point p then maps to d·p − (p·plane)·light, whose dot with the
        /// plane is zero, placing it on the plane along the line from the light. All sixteen slots
        /// are overwritten, so Clear only resets the cache, and the method always returns true.
        /// </summary>
        public Boolean CreateShadowMatrix(Vector4 light, Vector4 plane) {
            Clear();
            Double d = Vector4.Dot(light, plane);
            matrix[0] = d - plane.X * light.X;
            matrix[4] = (0.0f - plane.Y) * light.X;
            matrix[8] = (0.0f - plane.Z) * light.X;
            matrix[12] = (0.0f - plane.W) * light.X;
            matrix[1] = (0.0f - plane.X) * light.Y;
            matrix[5] = d - plane.Y * light.Y;
            matrix[9] = (0.0f - plane.Z) * light.Y;
            matrix[13] = (0.0f - plane.W) * light.Y;
            matrix[2] = (0.0f - plane.X) * light.Z;
            matrix[6] = (0.0f - plane.Y) * light.Z;
            matrix[10] = d - plane.Z * light.Z;
            matrix[14] = (0.0f - plane.W) * light.Z;
            matrix[3] = (0.0f - plane.X) * light.W;
            matrix[7] = (0.0f - plane.Y) * light.W;
            matrix[11] = (0.0f - plane.Z) * light.W;
            matrix[15] = d - plane.W * light.W;
            return true;
        }
        /// <summary>
        /// Builds a perspective frustum matrix in the same row-vector layout, where slot 11 = -1
        /// makes the output W equal -z. It post-multiplies that matrix onto the current one, so the
        /// projection applies after the stored transform. Example: bounds -1..1 with ZNear 1 and
        /// ZFar 3 give A = B = 1, C = D = 0, X = -2, Y = -3. A point at z = -1 maps to z' = -1, w'
        /// = 1, and one at z = -3 maps to z' = 3, w' = 3, so depth spans -1 to 1 after the divide.
        /// </summary>
        public void Frustum(Single Left, Single Right, Single Bottom, Single Top, Single ZNear, Single ZFar) {
            float A, B, C, D, X, Y;
            double[] mat = new double[16];

            // The intermediates are floats, so these terms are computed in single precision. Equal
            // Left and Right, Bottom and Top, or ZNear and ZFar divide by zero and produce
            // infinity or NaN rather than an exception.
            A = (2.0f * ZNear) / (Right - Left);
            B = (2.0f * ZNear) / (Top - Bottom);
            C = (Right + Left) / (Right - Left);
            D = (Top + Bottom) / (Top - Bottom);
            X = -(ZFar + ZNear) / (ZFar - ZNear);
            Y = -(2.0f * ZFar * ZNear) / (ZFar - ZNear);

            mat[0] = A;
            mat[4] = 0.0;
            mat[8] = C;
            mat[12] = 0.0;

            mat[1] = 0.0;
            mat[5] = B;
            mat[9] = D;
            mat[13] = 0.0;

            mat[2] = 0.0f;
            mat[6] = 0.0f;
            mat[10] = X;
            mat[14] = Y;

            mat[3] = 0.0f;
            mat[7] = 0.0f;
            mat[11] = -1.0f;
            mat[15] = 0.0f;

            // Copies the current storage into a temporary matrix and multiplies it by the raw
            // array through the Matrix * Double[] operator, which returns a new instance. This
            // instance then adopts the result's storage array, and the cache is reset because the
            // values changed.
            Matrix mtx = new Matrix(matrix);
            mtx *= mat;
            matrix = mtx.Data;
            inverse = null;
        }
        #endregion
    }
}
