/*
 * Draws three solids into the current OpenGL context with immediate-mode calls and GLU quadrics,
 * sizing each from m_vParameters: a sector whose radius changes from one cap to the other, a
 * hollow annular sector, and a sphere. The two sector methods each create two quadrics, draw the
 * caps with gluPartialDisk, add flat faces along the sweep edges (Doughnut only for sweeps under
 * 360) and build curved walls from 200 quad strips each, then delete the quadrics. Normal3f
 * normalizes the normals they supply. The remaining members expose transparency, centroid,
 * bounding box and polygon offset state.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Tao.Platform.Windows;
using Tao.OpenGl;
using Cylarel.Renderer;

#endregion

namespace Cylarel.Drawing3D
{
	public class Quadric : IRenderObject
	{
		/// <summary>
		/// Normalizes the vector before passing it to glNormal3f; for example, (3, 0, 4) becomes
		/// (0.6, 0, 0.8). A magnitude at or below 0.00001 is passed on unchanged, which avoids
		/// dividing by nearly zero.
		/// </summary>
		private void Normal3f( float x, float y, float z )
		{
			double mag = Math.Sqrt( x * x + y * y + z * z );
			if ( mag > 0.00001f )
			{
				double r = 1 / mag;
				x = (float) ( x * r );
				y = (float) ( y * r );
				z = (float) ( z * r );
			}
			Gl.glNormal3f( x, y, z );
		}

		private void Pie()
		{
			float x;
			float y;
			float fStart;  // from user sweep angle then convert to radians
			// Pie reads X as the near radius at z = 0, Y as the far radius at z = len, Z as the
			// length along Z, and W as the sweep in degrees.
			float r1 = m_vParameters.X;
			float r2 = m_vParameters.Y;
			float len = m_vParameters.Z;
			float sweep = m_vParameters.W ;

			Glu.GLUquadric quadObj = Glu.gluNewQuadric();
			Glu.GLUquadric quadObj2 = Glu.gluNewQuadric();

			// GLU_INSIDE makes the near cover face -Z, while the far cover, drawn with the
			// GLU_OUTSIDE quadric, faces +Z, so both caps point away from the solid.
			Glu.gluQuadricOrientation( quadObj, (int) Glu.GLU_INSIDE );
			Glu.gluQuadricOrientation( quadObj2, (int) Glu.GLU_OUTSIDE );

			Gl.glEnable( Gl.GL_POLYGON_OFFSET_FILL );
			// The offset pushes filled faces slightly back in depth, so the line loops drawn along
			// the same edges are not lost to depth fighting.
			Gl.glPolygonOffset( 1.0f, 2.0f );

			// inner disk
			Glu.gluPartialDisk( quadObj, 0, r1, 200, 1, 0, sweep );
			Gl.glDisable( Gl.GL_POLYGON_OFFSET_FILL );

			int j;
			float rInner;
			double index, nextIndex;
			float normalZ, deltaR;

			double maxVertAngle = sweep * Math.PI;
			// Dividing by 36000 both converts degrees to radians (/180) and splits the sweep into
			// 200 slices (/200); for example, sweep 90 gives a step of π/400, and 200 steps reach
			// π/2.
			double angleSubDiv = maxVertAngle / 36000;

			// calc changes per recursion in radius for oblique cylinder
			rInner = r2 - r1;  
			// Each wall strip has two rows, and these steps move from the near row (z = 0, radius
			// r1) to the far row (z = len, radius r2); for example, r1 = 1, r2 = 2 and len = 1
			// give a normalZ of -1.
			deltaR = len;

			// calculate slope of the cylinder wall (zDelta/rDelta)
			normalZ = ( r1 - r2 ) / len;

			// draw edges of the sweep
			Gl.glBegin( Gl.GL_LINE_LOOP );
			// The first sweep edge lies in the x = 0 plane at the sector's starting angle,
			// reaching from the axis out to r1 at z = 0 and to r2 at z = len.
			Normal3f( 1, 0, 0 );                        // i
			Gl.glVertex3f( 0, 0, 0 );  
			Normal3f( 1, 0, 0 );                        // i
			Gl.glVertex3f( 0, r1 ,0 );  
			Normal3f( 1, 0, 0 );                        // i
			Gl.glVertex3f( 0, r2, len );
			Normal3f( 1, 0, 0 ); // i
			Gl.glVertex3f( 0, 0, len );
			Gl.glEnd();

			Gl.glEnable( Gl.GL_POLYGON_OFFSET_FILL );
			Gl.glPolygonOffset( 1.0f, 2.0f );

			Gl.glBegin( Gl.GL_QUAD_STRIP );
			Normal3f( 1,0,0 );                   // i
			Gl.glVertex3f( 0,0,0 ); 
			Normal3f( 1,0,0 );                   // i
			Gl.glVertex3f( 0,0,len ); 
			Normal3f( 1,0,0 );                   // i
			Gl.glVertex3f( 0,r1,0 ); 
			Normal3f( 1,0,0 );                   // i
			Gl.glVertex3f( 0, r2, len );
			Gl.glEnd();

			Gl.glDisable( Gl.GL_POLYGON_OFFSET_FILL );

			Gl.glBegin( Gl.GL_LINE_LOOP );
			// Edge vertices use sin for X and cos for Y, matching gluPartialDisk angles measured
			// from +Y toward +X; for example, sweep 90 gives π/2, which puts this edge on the +X
			// axis.
			fStart = (float) ( Math.PI * sweep * 0.005555555555555556 );
			Normal3f( 1.0f, 0.0f, 0.0f );                       // i
			Gl.glVertex3f( 0.0f, 0.0f, 0.0f );
			Normal3f( 1.0f, 0.0f, 0.0f );                       // i
			Gl.glVertex3f( (float) ( Math.Sin( fStart ) * r1 ),
				(float) ( Math.Cos( fStart ) * r1 ), 0.0f );
			Normal3f( 1.0f, 0.0f, 0.0f );                       // i
			Gl.glVertex3f( (float) ( Math.Sin( fStart ) * r2 ),
				(float) ( Math.Cos( fStart ) * r2 ), len );
			Normal3f( 1, 0, 0 ); // i
			Gl.glVertex3f( 0, 0, len );
			Gl.glEnd();

			Gl.glBegin( Gl.GL_QUAD_STRIP );
			Normal3f( 1.0f, 0.0f, 0.0f );                      // i
			Gl.glVertex3f( 0.0f, 0.0f, 0.0f );
			Normal3f( 1.0f, 0.0f, 0.0f );                      // i
			Gl.glVertex3f( 0.0f, 0.0f, len );
			Normal3f( 1.0f, 0.0f, 0.0f );                       // i
			Gl.glVertex3f( (float) ( Math.Sin( fStart ) * r1 ),
				(float) ( Math.Cos( fStart ) * r1 ), 0.0f );
			Normal3f( 1.0f, 0.0f, 0.0f );                       // i
			Gl.glVertex3f( (float) ( Math.Sin( fStart ) * r2 ),
				(float) ( Math.Cos( fStart ) * r2 ), len );
			Gl.glEnd();

			// second cover (far depth)

			Gl.glPushMatrix();
			// The matrix is pushed and popped so that the len offset applies only to the far
			// cover.
			Gl.glTranslatef( 0, 0, len );

			Glu.gluPartialDisk( quadObj2, 0, r2, 200, 1, 0, sweep );
			Gl.glPopMatrix();

			// do curved wall
			for ( int i = 0; i < 200; i++ )
			{
				// Slice i spans the angles from i·step to (i+1)·step, and each vertex is the unit
				// direction scaled by the row radius x.
				index = (double) ( i * angleSubDiv );
				float xCenter = (float) Math.Sin( index );
				float yCenter = (float) Math.Cos( index );

				nextIndex = (double) ( ( i + 1 ) * angleSubDiv );

				float xCenterNext = (float) Math.Sin( nextIndex );
				float yCenterNext = (float) Math.Cos( nextIndex );
				x = r1;            // near radius
				y = 0.0f;           // start at Z = 0

				Gl.glBegin( Gl.GL_QUAD_STRIP );
				for ( j = 0; j < 2; j++ )
				{
					// The normal combines the outward direction with the wall slope, and Normal3f
					// then normalizes it.
					Normal3f( xCenter, yCenter, normalZ );
					Gl.glVertex3f( (float) ( xCenter * x ),
						(float) ( yCenter * x ), y );

					Normal3f( xCenterNext, yCenterNext, normalZ );
					Gl.glVertex3f( (float) ( xCenterNext * x ),
						(float) ( yCenterNext * x ), y );

					y = (float) ( y + deltaR );
					x = x + rInner;
				}
				Gl.glEnd();
			}

			// The quadrics are created on each draw, so they are deleted here before returning;
			// the default check skips a handle that gluNewQuadric returned empty.
			if ( !quadObj.Equals( default( Glu.GLUquadric ) ) )
				Glu.gluDeleteQuadric( quadObj );
			if ( !quadObj2.Equals( default( Glu.GLUquadric ) ) )
				Glu.gluDeleteQuadric( quadObj2 );
		}

		private void Doughnut() // Torus
		{
			float x;
			float z;

			// Doughnut reads X as the outer radius, Y as the inner radius, Z as the length along Z
			// and W as the sweep in degrees, and draws an annular sector extruded from z = 0 to z
			// = len.
			float outerR = m_vParameters.X;
			float innerR = m_vParameters.Y;
			float len = m_vParameters.Z;
			float sweep = m_vParameters.W;

			Glu.GLUquadric quadObj = Glu.gluNewQuadric();
			Glu.GLUquadric quadObj2 = Glu.gluNewQuadric();

			Glu.gluQuadricOrientation( quadObj, (int) Glu.GLU_INSIDE );
			Glu.gluQuadricOrientation( quadObj2, (int) Glu.GLU_OUTSIDE );

			Gl.glEnable( Gl.GL_POLYGON_OFFSET_FILL );
			Gl.glPolygonOffset( 1.0f, 2.0f );

			// first cover (close depth)
			Glu.gluPartialDisk( quadObj, innerR, outerR, 200, 1, 0, sweep );
			Gl.glDisable( Gl.GL_POLYGON_OFFSET_FILL );

			int j;
			double r, deltaR;
			double index, nextIndex;
			float normalZ;
			double maxVertAngle = sweep * Math.PI;
			double angleSubDiv = maxVertAngle / 36000;

			// calc changes per recursion in radius for oblique cylinder
			r = len;                
			// Both rows of each wall strip share one radius, so deltaR only steps Z by len.
			deltaR = r; 

			// both walls are straight cylinders, so their normals have no Z slope
			normalZ = 0.0f;

			// handle sweep less than 360
			if ( sweep < 360 )
			{
				// draw outer edges of the sweep
				Gl.glBegin( Gl.GL_LINE_LOOP );
				// The flat end faces are drawn only for sweeps under 360, because a full ring
				// closes on itself.
				Normal3f( 1, 0, 0 );                        // i
				Gl.glVertex3f( 0, innerR, 0 );  
				Normal3f( 1, 0, 0 );                        // i
				Gl.glVertex3f( 0, outerR, 0 );  
				Normal3f( 1, 0, 0 );                        // i
				Gl.glVertex3f( 0, outerR, len );
				Normal3f( 1, 0, 0 );                      // i
				Gl.glVertex3f( 0, innerR, len );
				Gl.glEnd();

				Gl.glEnable( Gl.GL_POLYGON_OFFSET_FILL );
				Gl.glPolygonOffset( 1.0f, 2.0f );

				Gl.glBegin( Gl.GL_QUAD_STRIP );
				Normal3f( 1, 0, 0 );                      // i
				Gl.glVertex3f( 0, innerR, 0 );  
				Normal3f( 1, 0, 0 );                      // i
				Gl.glVertex3f( 0, innerR, len );
				Normal3f( 1, 0, 0 );                        // i
				Gl.glVertex3f( 0, outerR,               0 );  
				Normal3f( 1, 0, 0 );                        // i
				Gl.glVertex3f( 0, outerR, len );
				Gl.glEnd();

				Gl.glDisable( Gl.GL_POLYGON_OFFSET_FILL );

				Gl.glBegin( Gl.GL_LINE_LOOP );
				// startAngle is the sweep converted to radians, and it places the second end face
				// at the end of the sweep.
				float startAngle = (float) ( Math.PI * sweep * 0.005555555555555556 );
				Normal3f( 1.0f, 0.0f, 0.0f );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * innerR ),
					(float) ( Math.Cos( startAngle ) * innerR ), 0.0f );
				Normal3f( 1.0f, 0.0f, 0.0f );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * outerR ),
					(float) ( Math.Cos( startAngle ) * outerR ), 0.0f );
				Normal3f( 1.0f, 0.0f, 0.0f );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * outerR ),
					(float) ( Math.Cos( startAngle ) * outerR ), len );
				Normal3f( 1, 0, 0 );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * innerR ),
					(float) ( Math.Cos( startAngle ) * innerR ), len );
				Gl.glEnd();

				Gl.glBegin( Gl.GL_QUAD_STRIP );
				Normal3f( 1.0f, 0.0f, 0.0f );                      // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * innerR ),
					(float) ( Math.Cos( startAngle ) * innerR ), 0.0f );
				Normal3f( 1.0f, 0.0f, 0.0f );                      // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * innerR ),
					(float) ( Math.Cos( startAngle ) * innerR ), len );
				Normal3f( 1.0f, 0.0f, 0.0f );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * outerR ),
					(float) ( Math.Cos( startAngle ) * outerR ), 0.0f );
				Normal3f( 1.0f, 0.0f, 0.0f );                       // i
				Gl.glVertex3f( (float) ( Math.Sin( startAngle ) * outerR ),
					(float) ( Math.Cos( startAngle ) * outerR ), len );
				Gl.glEnd();
			}

			// second cover (far depth)

			Gl.glPushMatrix();
			Gl.glTranslatef( 0, 0, len );

			Glu.gluPartialDisk( quadObj2, innerR, outerR, 200, 1, 0, sweep );
			Gl.glPopMatrix();

			// do spine
			for ( j = 0; j < 200; j++ )
			{
				index = (double) ( j * angleSubDiv );
				float xCenter = (float) Math.Sin( index );
				float yCenter = (float) Math.Cos( index );

				nextIndex = (double) ( ( j + 1 ) * angleSubDiv );

				float xCenterNext = (float) Math.Sin( nextIndex );
				float yCenterNext = (float) Math.Cos( nextIndex );
				z = 0.0f;
				// On the outer wall, the normals point away from the axis along (sin, cos, 0).
				x = outerR;            // outer radius

				Gl.glBegin( Gl.GL_QUAD_STRIP );
				for ( int i = 0; i < 2; i++ )
				{
					Normal3f( xCenter, yCenter, normalZ );
					Gl.glVertex3f( (float) ( xCenter * x ),
						(float) ( yCenter * x ), z );

					Normal3f( xCenterNext, yCenterNext, normalZ );
					Gl.glVertex3f( (float) ( xCenterNext * x ),
						(float) ( yCenterNext * x ), z );

					z = (float) ( z + deltaR );
				}
				Gl.glEnd();
			}

			// do spine
			for ( j = 0; j < 200; j++ )
			{
				index = (double) ( j * angleSubDiv );
				float xCenter = (float) Math.Sin( index );
				float yCenter = (float) Math.Cos( index );

				nextIndex = (double) ( ( j + 1 ) * angleSubDiv );

				float xCenterNext = (float) Math.Sin( nextIndex );
				float yCenterNext = (float) Math.Cos( nextIndex );
				z = 0.0f;
				x = innerR;            // inner radius

				Gl.glBegin( Gl.GL_QUAD_STRIP );
				// The inner wall uses negated directions so its normals point toward the axis,
				// into the hole, while the vertices stay at innerR.
				float invXCenter = -xCenter;
				float invXCenterNext = -xCenterNext;
				float invYCenter = -yCenter;
				float invYCenterNext = -yCenterNext;

				for ( int i = 0; i < 2; i++ )
				{
					Normal3f( invXCenter, invYCenter, -normalZ );
					Gl.glVertex3f( (float) ( xCenter * x ),
						(float) ( yCenter * x ), z );

					Normal3f( invXCenterNext, invYCenterNext, -normalZ );
					Gl.glVertex3f( (float) ( xCenterNext * x ),
						(float) ( yCenterNext * x ), z );

					z = (float) ( z + deltaR );
				}
				Gl.glEnd();
			}

			if ( !quadObj.Equals( default( Glu.GLUquadric ) ) )
				Glu.gluDeleteQuadric( quadObj );
			if ( !quadObj2.Equals( default( Glu.GLUquadric ) ) )
				Glu.gluDeleteQuadric( quadObj2 );
		}
		private void Sphere()
		{
			Glu.GLUquadric quadObj = Glu.gluNewQuadric();

			float radius = m_vParameters.X;

			Glu.gluQuadricOrientation( quadObj, (int) Glu.GLU_OUTSIDE );
			Gl.glEnable( Gl.GL_POLYGON_OFFSET_FILL );
			Gl.glPolygonOffset( 1.0f, 2.0f );
			// Draws an outward-facing GLU sphere of radius X with 100 slices and 100 stacks, under
			// the same fill offset as the other shapes.
			Glu.gluSphere( quadObj, radius, 100, 100 );
			Gl.glDisable( Gl.GL_POLYGON_OFFSET_FILL );

			if ( !quadObj.Equals( default( Glu.GLUquadric ) ) )
				Glu.gluDeleteQuadric( quadObj );
		}

		QuadricType m_QuadricType;

		ColorValue m_ColorValue;
		bool m_bIsTransparent;
		/// <summary>
		/// Shape dimensions whose meaning depends on the shape: radii, length and sweep for the two
		/// sectors, and only X, the radius, for the sphere.
		/// </summary>
		Vector4 m_vParameters;
		Vector4 m_vParametersExt;
		Vector4 m_vCentroid;
		BoundingBox m_BBox;
		bool m_bPolygonOffsetEnabled;
		Vector3 []m_Quads = new Vector3[ 4 ];

		Vector3 m_vNormal;

		/// <summary>
		/// Releases nothing, because the GLU quadrics are created and deleted within each drawing
		/// call.
		/// </summary>
		public virtual void Dispose()
		{
		}

		public virtual bool IsTransparent
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return m_bIsTransparent; }
		}

		public virtual Vector4 Centroid
		{
			get { return m_vCentroid; }
		}

		public virtual BoundingBox BBox 
		{
			get { return m_BBox; }
		}

		public virtual bool PolygonOffsetEnabled 
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return m_bPolygonOffsetEnabled; }
			[ param: MarshalAs( UnmanagedType.U1 ) ]
			set { m_bPolygonOffsetEnabled = value; }
		}

		public Vector4 ParametersExt
		{
			get { return m_vParametersExt; }
			set { m_vParametersExt = value; }
		}

		public Vector3 Normal
		{
			get { return m_vNormal; }
			set { m_vNormal = value; }
		}

	}
}
