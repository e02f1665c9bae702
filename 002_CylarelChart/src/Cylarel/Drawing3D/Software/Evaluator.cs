/*
 * Evaluates points on Bézier curves in 3D from arrays of control points and writes X, Y and Z into
 * an output vector. The general routine uses a Horner-style recurrence that builds each binomial
 * coefficient from the previous one. It divides by a reciprocal table that the static constructor
 * fills once. The quadratic and cubic routines expand the Bernstein weights directly.
 */
namespace Cylarel.Drawing3D.Software
{
	using System.Windows.Forms;

	class Evaluator
	{
		public const int MAX_EVAL_ORDER = 30;
		/// <summary>
		/// Holds 1/i for i from 1 to 29, and index 0 stays zero and is never read. The general
		/// routine reads up to index order - 1, so order must not exceed MAX_EVAL_ORDER.
		/// </summary>
		static float[] inv_tab = new float[Evaluator.MAX_EVAL_ORDER];

		static Evaluator()
		{
			/* Compute the reciprocal table */
			for (int i = 1; i < Evaluator.MAX_EVAL_ORDER; i++) 
			{
				inv_tab[i] = 1.0f / i;
			}
		}

		public static void HornerBezierCurve(Vector3[] avaControlPoints, Vector3 avOut,
			float t, uint order)
		{
			// Orders 0 and 1 have nothing to blend, so the result is just the first control point.
			if (order < 2)
			{
				avOut.X = avaControlPoints[0].X;
				avOut.Y = avaControlPoints[0].Y;
				avOut.Z = avaControlPoints[0].Z;
				return;
			}

			float s, c;
			float N = order - 1;
			uint oi = 2;
			float tt;
		
			s = 1.0f - t;
			c = N;
			
			avOut.X = s * avaControlPoints[0].X + c * t * avaControlPoints[1].X;
			avOut.Y = s * avaControlPoints[0].Y + c * t * avaControlPoints[1].Y;
			avOut.Z = s * avaControlPoints[0].Z + c * t * avaControlPoints[1].Z;
			
			tt = t * t;
			// Each pass multiplies the running sum by s and adds the next term. For order 3 at t =
			// 0.5 the sum is 0.5 P0 + P1 before the loop, then c becomes 1 and the result is 0.25
			// P0 + 0.5 P1 + 0.25 P2.
			while (oi < order)
			{
				c *= (order - oi); /* c now equals BINOMIAL(n, oi) */
				c *= inv_tab[oi];
				
				avOut.X = s * avOut.X + c * tt * avaControlPoints[oi].X;
				avOut.Y = s * avOut.Y + c * tt * avaControlPoints[oi].Y;
				avOut.Z = s * avOut.Z + c * tt * avaControlPoints[oi].Z;
				
				oi++;
				tt *= t;
			}
		}

		public static void CubicBezierCurve(Vector3[] avaControlPoints, Vector3 avOut, float t)
		{
			float t2 = 1.0f - t;
			float w0 = t2 * t2 * t2;
			float w1 = t2 * t2 * t;
			float w2 = t2 * t * t;
			float w3 = t * t * t;
			// The 3.0 constants make each sum evaluate in double before the cast back to float.
			// Four control points are read.
			avOut.X = (float)(avaControlPoints[0].X * w0 +
				3.0 * avaControlPoints[1].X * w1 +
				3.0 * avaControlPoints[2].X * w2 +
				avaControlPoints[3].X * w3);
			avOut.Y = (float)(avaControlPoints[0].Y * w0 +
				3.0 * avaControlPoints[1].Y * w1 +
				3.0 * avaControlPoints[2].Y * w2 +
				avaControlPoints[3].Y * w3);
			avOut.Z = (float)(avaControlPoints[0].Z * w0 +
				3.0 * avaControlPoints[1].Z * w1 +
				3.0 * avaControlPoints[2].Z * w2 +
				avaControlPoints[3].Z * w3);
		}

		public static void QuadraticBezierCurve(Vector3[] avaControlPoints, Vector3 avOut, float t)
		{
			float t2 = 1.0f - t;
			float w0 = t2 * t2;
			float w1 = t2 * t;
			float w2 = t * t;
			avOut.X = (float)(avaControlPoints[0].X * w0 +
				2.0 * avaControlPoints[1].X * w1 +
				avaControlPoints[2].X * w2);
			avOut.Y = (float)(avaControlPoints[0].Y * w0 +
				2.0 * avaControlPoints[1].Y * w1 +
				avaControlPoints[2].Y * w2);
			avOut.Z = (float)(avaControlPoints[0].Z * w0 +
				2.0 * avaControlPoints[1].Z * w1 +
				avaControlPoints[2].Z * w2);
		}
	}
}
