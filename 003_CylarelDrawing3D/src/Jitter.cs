/*
 * Builds, once per run, seven fixed tables of two-dimensional offsets and exposes them as static
 * arrays. Each table's length is the number in its field name (2, 3, 4, 8, 15, 24 and 66), and
 * every coordinate lies strictly between -0.5 and 0.5. Nothing in the class picks a table by
 * sample count; that choice rests with whatever code reads the fields.
 */
using System.Drawing;

namespace Cylarel.Drawing3D
{
	/// <summary>
	/// Used only through its static fields, e.g. Jitter.j8[3] reads (-0.414498, -0.192829).
	/// </summary>
	public class Jitter
	{
		/// <summary>
		/// Equals the length of j66, the largest table, so an index up to MAX_SAMPLES - 1 is in
		/// range only for j66. As a const it is built into using code at compile time, so reading
		/// it does not run the static constructor.
		/// </summary>
		public const int MAX_SAMPLES = 66;

		/// <summary>
		/// Public, writable static fields, so every reader shares the same array objects and a
		/// replaced field or changed entry is seen by all of them. The static constructor fills
		/// them before first access, so they are non-null unless reassigned.
		/// </summary>
		public static PointF [] j2;
		public static PointF [] j3;
		public static PointF [] j4;
		public static PointF [] j8;
		public static PointF [] j15;
		public static PointF [] j24;
		public static PointF [] j66;

		/// <summary>
		/// Runs once, before the first access to any array field, and allocates each array at
		/// exactly its stated length before filling it. A new table field must also be allocated
		/// here, or it stays null.
		/// </summary>
		static Jitter()
		{
			j2 = new PointF [2];

			// The two entries are exact negatives of each other, so their mean is (0, 0).
			j2 [0] = new PointF (  0.24649f,  0.249999f );
			j2 [1] = new PointF ( -0.24649f, -0.249999f );

			j3 = new PointF [3];

			// The three entries sum to about zero: x is -0.373411 + 0.256263 + 0.117148 = 0, and y
			// comes to -0.000001.
			j3 [0] = new PointF ( -0.373411f, -0.25055f );
			j3 [1] = new PointF (   0.256263f,  0.368119f );
			j3 [2] = new PointF (  0.117148f, -0.11757f );

			j4 = new PointF [4];

			// Entries come in near-mirrored pairs, [0] with [1] and [2] with [3], e.g. x -0.208147
			// against 0.203849.
			j4 [0] = new PointF ( -0.208147f,  0.35373f );
			j4 [1] = new PointF (  0.203849f, -0.35378f );
			j4 [2] = new PointF ( -0.292626f, -0.149945f );
			j4 [3] = new PointF (  0.296924f,  0.149994f );

			j8 = new PointF [8];

			// These eight also sum to about zero: added in order, x totals 0.000001 and y totals
			// 0.
			j8 [0] = new PointF ( -0.334818f,  0.435331f );
			j8 [1] = new PointF (  0.286438f, -0.393495f );
			j8 [2] = new PointF (  0.459462f,  0.14154f );
			j8 [3] = new PointF ( -0.414498f, -0.192829f );
			j8 [4] = new PointF ( -0.18379f,  0.082102f );
			j8 [5] = new PointF ( -0.079263f, -0.317383f );
			j8 [6] = new PointF (  0.102254f,  0.299133f );
			j8 [7] = new PointF (  0.164216f, -0.054399f );

			j15 = new PointF [15];

			// Indices are written out by hand. An index at or past the allocated length throws
			// while the type initializes, which surfaces as a TypeInitializationException on first
			// use of any field.
			j15 [ 0] = new PointF (  0.285561f,  0.188437f );
			j15 [ 1] = new PointF (  0.360176f, -0.065688f );
			j15 [ 2] = new PointF ( -0.111751f,  0.275019f );
			j15 [ 3] = new PointF ( -0.055918f, -0.215197f );
			j15 [ 4] = new PointF ( -0.080231f, -0.470965f );
			j15 [ 5] = new PointF (  0.138721f,  0.409168f );
			j15 [ 6] = new PointF (  0.384120f,  0.45850f );
			j15 [ 7] = new PointF ( -0.454968f,  0.134088f );
			j15 [ 8] = new PointF (  0.179271f, -0.331196f );
			j15 [ 9] = new PointF ( -0.307049f, -0.364927f );
			j15 [10] = new PointF (  0.105354f, -0.010099f );
			j15 [11] = new PointF ( -0.154180f,  0.021794f );
			j15 [12] = new PointF ( -0.370135f, -0.116425f );
			j15 [13] = new PointF (  0.451636f, -0.300013f );
			j15 [14] = new PointF ( -0.370610f,  0.387504f );

			j24 = new PointF [24];

			j24 [ 0] = new PointF (  0.030245f,  0.136384f );
			j24 [ 1] = new PointF (  0.018865f, -0.348867f );
			j24 [ 2] = new PointF ( -0.350114f, -0.472309f );
			j24 [ 3] = new PointF (  0.222181f,  0.149524f );
			j24 [ 4] = new PointF ( -0.393670f, -0.266873f );
			j24 [ 5] = new PointF (  0.404568f,  0.230436f );
			j24 [ 6] = new PointF (  0.098381f,  0.465337f );
			j24 [ 7] = new PointF (  0.462671f,  0.442116f );
			j24 [ 8] = new PointF (  0.400373f, -0.212720f );
			j24 [ 9] = new PointF ( -0.409988f,  0.263345f );
			j24 [10] = new PointF ( -0.115878f, -0.001981f );
			j24 [11] = new PointF (  0.348425f, -0.009237f );
			j24 [12] = new PointF ( -0.464016f,  0.066467f );
			j24 [13] = new PointF ( -0.138674f, -0.468006f );
			j24 [14] = new PointF (  0.144932f, -0.022780f );
			j24 [15] = new PointF ( -0.250195f,  0.150161f );
			j24 [16] = new PointF ( -0.181400f, -0.264219f );
			j24 [17] = new PointF (  0.196097f, -0.234139f );
			j24 [18] = new PointF ( -0.311082f, -0.078815f );
			j24 [19] = new PointF (  0.268379f,  0.366778f );
			j24 [20] = new PointF ( -0.040601f,  0.327109f );
			j24 [21] = new PointF ( -0.234392f,  0.354659f );
			j24 [22] = new PointF ( -0.003102f, -0.154402f );
			j24 [23] = new PointF (  0.297997f, -0.417965f );

			// Length 66 matches MAX_SAMPLES, so the two must change together to keep that constant
			// equal to the largest table.
			j66 = new PointF [66];

			j66 [ 0] = new PointF (  0.266377f, -0.218171f );
			j66 [ 1] = new PointF ( -0.170919f, -0.429368f );
			j66 [ 2] = new PointF (  0.047356f, -0.387135f );
			j66 [ 3] = new PointF ( -0.430063f,  0.363413f );
			j66 [ 4] = new PointF ( -0.221638f, -0.313768f );
			j66 [ 5] = new PointF (  0.124758f, -0.197109f );
			j66 [ 6] = new PointF ( -0.400021f,  0.482195f );
			j66 [ 7] = new PointF (  0.247882f,  0.152010f );
			j66 [ 8] = new PointF ( -0.286709f, -0.470214f );
			j66 [ 9] = new PointF ( -0.426790f,  0.004977f );
			j66 [10] = new PointF ( -0.361249f, -0.104549f );
			j66 [11] = new PointF ( -0.040643f,  0.123453f );
			j66 [12] = new PointF ( -0.189296f,  0.438963f );
			j66 [13] = new PointF ( -0.453521f, -0.299889f );
			j66 [14] = new PointF (  0.408216f, -0.457699f );
			j66 [15] = new PointF (  0.328973f, -0.101914f );
			j66 [16] = new PointF ( -0.055540f, -0.477952f );
			j66 [17] = new PointF (  0.194421f,  0.453510f );
			j66 [18] = new PointF (  0.404051f,  0.224974f );
			j66 [19] = new PointF (  0.310136f,  0.419700f );
			j66 [20] = new PointF ( -0.021743f,  0.403898f );
			j66 [21] = new PointF ( -0.466210f,  0.248839f );
			j66 [22] = new PointF (  0.341369f,  0.081490f );
			j66 [23] = new PointF (  0.124156f, -0.016859f );
			j66 [24] = new PointF ( -0.461321f, -0.176661f );
			j66 [25] = new PointF (  0.013210f,  0.234401f );
			j66 [26] = new PointF (  0.174258f, -0.311854f );
			j66 [27] = new PointF (  0.294061f,  0.263364f );
			j66 [28] = new PointF ( -0.114836f,  0.328189f );
			j66 [29] = new PointF (  0.041206f, -0.106205f );
			j66 [30] = new PointF (  0.079227f,  0.345021f );
			j66 [31] = new PointF ( -0.109319f, -0.242380f );
			j66 [32] = new PointF (  0.425005f, -0.332397f );
			j66 [33] = new PointF (  0.009146f,  0.015098f );
			j66 [34] = new PointF ( -0.339084f, -0.355707f );
			j66 [35] = new PointF ( -0.224596f, -0.189548f );
			j66 [36] = new PointF (  0.083475f,  0.117028f );
			j66 [37] = new PointF (  0.295962f, -0.334699f );
			j66 [38] = new PointF (  0.452998f,  0.025397f );
			j66 [39] = new PointF (  0.206511f, -0.104668f );
			j66 [40] = new PointF (  0.447544f, -0.096004f );
			j66 [41] = new PointF ( -0.108006f, -0.002471f );
			j66 [42] = new PointF ( -0.380810f,  0.130036f );
			j66 [43] = new PointF ( -0.242440f,  0.186934f );
			j66 [44] = new PointF ( -0.200363f,  0.070863f );
			j66 [45] = new PointF ( -0.344844f, -0.230814f );
			j66 [46] = new PointF (  0.408660f,  0.345826f );
			j66 [47] = new PointF ( -0.233016f,  0.305203f );
			j66 [48] = new PointF (  0.158475f, -0.430762f );
			j66 [49] = new PointF (  0.486972f,  0.139163f );
			j66 [50] = new PointF ( -0.301610f,  0.009319f );
			j66 [51] = new PointF (  0.282245f, -0.458671f );
			j66 [52] = new PointF (  0.482046f,  0.443890f );
			j66 [53] = new PointF ( -0.121527f,  0.210223f );
			j66 [54] = new PointF ( -0.477606f, -0.424878f );
			j66 [55] = new PointF ( -0.083941f, -0.121440f );
			j66 [56] = new PointF ( -0.345773f,  0.253779f );
			j66 [57] = new PointF (  0.234646f,  0.034549f );
			j66 [58] = new PointF (  0.394102f, -0.210901f );
			j66 [59] = new PointF ( -0.312571f,  0.397656f );
			j66 [60] = new PointF (  0.200906f,  0.333293f );
			j66 [61] = new PointF (  0.018703f, -0.261792f );
			j66 [62] = new PointF ( -0.209349f, -0.065383f );
			j66 [63] = new PointF (  0.076248f,  0.478538f );
			j66 [64] = new PointF ( -0.073036f, -0.355064f );
			j66 [65] = new PointF (  0.145087f,  0.221726f );
		}

		/// <summary>
		/// A private, empty constructor means no instance can be created outside the class.
		/// </summary>
		private Jitter() {}
	}
}
