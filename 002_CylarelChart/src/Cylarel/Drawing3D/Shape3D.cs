/*
 * Builds simple 3D chart solids (box, trapezium, open and closed cylinders, pie, doughnut, quad
 * surface, sphere) and draws them in immediate mode through the renderer's OpenGL context. The
 * public constructor stores the size data and works out a bounding box and centroid for each shape
 * type. Render sets up color-material lighting, can turn on polygon offset, and hands off by shape
 * type to a private Render*GL tessellator. Most shapes take two passes: an outline with alpha
 * forced to 1, then a fill with the color's own alpha. Render switches the shared drawStyle field
 * between those passes, and the tessellators read drawStyle, normalType and orientation to choose
 * primitives, normals and winding.
 */
namespace Cylarel.Drawing3D
{

	using System;
	using Cylarel.Drawing3D.Common;

	/// <summary>
	/// One renderable solid whose type, color and size are fixed at construction. Only
	/// PolygonOffsetEnabled can change afterwards.
	/// </summary>
	public class Shape3D : IRenderObject
	{

		/// <summary>
		/// Slice count for the open cylinder. RenderCylinderGL caps slices at 1023, so 360 gives
		/// one slice per degree.
		/// </summary>
		public const int CylinderSlices = 360;

		/// <summary>
		/// These private values match the GLU quadric constants for normals, draw style and
		/// orientation. normalType, drawStyle and orientation take them, and the tessellators
		/// switch on them.
		/// </summary>
		private const int GLU_SMOOTH = 100000;
		private const int GLU_FLAT = 100001;
		private const int GLU_NONE = 100002;
		private const int GLU_POINT = 100010;
		private const int GLU_LINE = 100011;
		private const int GLU_FILL = 100012;
		private const int GLU_SILHOUETTE = 100013;
		private const int GLU_OUTSIDE = 100020;

		/// <summary>
		/// Every draw call goes through renderer.Context. Render needs that context to be ready to
		/// accept immediate-mode calls.
		/// </summary>
		private I3DRenderer renderer ;

		/// <summary>
		/// Chooses both the bounding-box rule in the constructor and the branch in Render. It is
		/// set only in the private constructor.
		/// </summary>
		private ShapeType m_ShapeType ;
		/// <summary>
		/// Source of the RGBA floats passed to Color4fv. Index 3 of its float array is the alpha
		/// that the outline passes replace with 1.
		/// </summary>
		private ColorValue colorValue ;
		/// <summary>
		/// Set once at construction from the color's alpha and exposed through IsTransparent.
		/// </summary>
		private bool translucent ;
		/// <summary>
		/// Used when the size argument is a Vector4. Box reads X,Y,Z as extents. Cylinder and
		/// ClosedCylinder read X as base radius, Y as top radius, Z as height, and ClosedCylinder
		/// also reads W as its slice count. Sphere reads X as radius. For any other argument type
		/// it stays the all-zero default.
		/// </summary>
		private Vector4 volumeParams ;
		/// <summary>
		/// Holds the size argument when it is not a Vector4. Trapezium, Pie, Doughnut and
		/// QuadSurface cast it to their own parameter types, and a wrong type throws
		/// InvalidCastException at the cast.
		/// </summary>
		private Object volumeParamsObj ;
		/// <summary>
		/// Stays the default Vector4 for Box, Cylinder, ClosedCylinder and Cone. The constructor
		/// sets it only for Trapezium, Pie, Doughnut, QuadSurface and Sphere.
		/// </summary>
		private Vector4 centroid ;
		/// <summary>
		/// Starts as a zero-size box at the origin. The constructor replaces it for Box, Trapezium
		/// and both cylinders, and RenderBoxGL rebuilds it on every box draw.
		/// </summary>
		private BoundingBox bbox;
		/// <summary>
		/// Render reads this on every call, so a change takes effect from the next frame.
		/// </summary>
		private bool polygonOffsetEnabled = false;
		/// <summary>
		/// Not assigned within this class, so it keeps its default false. RenderSphereGL therefore
		/// takes the branch that closes the poles with triangle fans.
		/// </summary>
		private bool textureFlag ;
		/// <summary>
		/// With GLU_SMOOTH the cylinder and sphere tessellators fill only the per-vertex normal
		/// caches. GLU_FLAT would use the half-slice offset caches instead.
		/// </summary>
		private int normalType = GLU_SMOOTH ;
		/// <summary>
		/// Render changes this to GLU_LINE and then GLU_FILL for cylinders and doughnuts, and it
		/// stays at the last value set. Helpers that Render calls before it changes the field, such
		/// as the ClosedCylinder caps, see the value left by the previous Render call.
		/// </summary>
		private int drawStyle = GLU_FILL ;
		/// <summary>
		/// GLU_OUTSIDE makes the tessellators emit vertices so that faces and normals point away
		/// from the shape. Any other value reverses the vertex order and negates the normals.
		/// </summary>
		private int orientation = GLU_OUTSIDE ;

		private const int defaultSlices = 1 ;
		private const int defaultStacks = 1024 ;

		/// <summary>
		/// Shared setup for the public constructor: a zero bounding box, the renderer, the shape
		/// type, the color, and the transparency flag taken from alpha.
		/// </summary>
		private Shape3D(I3DRenderer renderer, ShapeType shapeType, System.Drawing.Color color)
		{
			bbox = new BoundingBox(new Vector3(0, 0, 0), new Vector3(0, 0, 0)) ;
			this.renderer = renderer ;
			this.m_ShapeType = shapeType ;
			this.colorValue = new ColorValue(color) ;
			// Exact float comparison: any alpha other than exactly 1.0f counts as translucent.
			this.translucent = (colorValue.A != 1.0f) ;
		
			this.polygonOffsetEnabled = false;
		
		}

		/// <summary>
		/// Stores the size argument in exactly one of volumeParams or volumeParamsObj, then derives
		/// bbox and centroid from it for the shape type. Every shape is centred on the origin in
		/// its local coordinates, and height runs along z from -Z/2 to +Z/2.
		/// </summary>
		public Shape3D(I3DRenderer renderer, ShapeType shapeType, System.Drawing.Color color, Object volumeParams)
			: this(renderer, shapeType, color)
		{
			// The is-test unboxes only a real Vector4. Parameter objects of other types leave
			// volumeParams at zero, so shapes that read volumeParams get zero sizes if given the
			// wrong type.
			if (volumeParams is Vector4)
			{
				this.volumeParams = (Vector4)volumeParams ;
			}
			else
			{
				volumeParamsObj = volumeParams ;
			}

			// These extents hold half-sizes around the origin and are filled per case before the
			// box is built.
			double left, right, bottom, top, front, back ;

			switch (m_ShapeType)
			{
				case ShapeType.Box :
					// Example: X=4, Y=2, Z=6 gives a box from (-2,-1,-3) to (2,1,3).
					left = - this.volumeParams.X / 2 ;
					right = this.volumeParams.X / 2 ;
					bottom = - this.volumeParams.Y / 2 ;
					top = this.volumeParams.Y / 2 ;
					front = - this.volumeParams.Z / 2 ;
					back = this.volumeParams.Z / 2 ;
					bbox = new BoundingBox(new Vector3(left, bottom, front), new Vector3( right, top, back)) ;
					break ;
				case ShapeType.Trapezium :
					// Left, bottom and front come from ForeSide, and right, top and back come from
					// BackSide, the same split RenderTrapeziumGL uses for its corners.
					TrapeziumParameters param1 = (TrapeziumParameters)volumeParamsObj ;
					left = - param1.ForeSide.X / 2 ;
					right = param1.BackSide.X / 2 ;
					bottom = - param1.ForeSide.Y / 2 ;
					top = param1.BackSide.Y / 2 ;
					front = - param1.ForeSide.Z / 2 ;
					back = param1.BackSide.Z / 2 ;
					// X and Z are widened to the larger of the two sides and made symmetric, while
					// Y runs from -ForeSide.Y/2 to BackSide.Y/2. Example: ForeSide.X=4 and
					// BackSide.X=2 give left=-2 and right=1, so x spans min(-2,-1)=-2 to
					// max(2,1)=2.
					bbox = new BoundingBox(new Vector3(Math.Min(left, -right), bottom, Math.Min(front, -back)), new Vector3(Math.Max(-left, right), top, Math.Max(-front, back))) ;
					this.centroid = new Vector4() ;
					break ;
				case ShapeType.Cylinder :
					// The xy extent is a square of half-width equal to the larger of the two
					// radii. Example: radii 3 and 1 with Z=4 give (-3,-3,-2) to (3,3,2).
					double maxXY = Math.Max(this.volumeParams.X, this.volumeParams.Y) ;
					front = - this.volumeParams.Z / 2 ;
					back = this.volumeParams.Z / 2 ;
					bbox = new BoundingBox(new Vector3(-maxXY, -maxXY, front), new Vector3(maxXY, maxXY, back)) ;
					break ;
				case ShapeType.ClosedCylinder :
					// Same bounding box as the open cylinder. The end caps drawn in Render do not
					// reach past the larger radius.
					maxXY = Math.Max(this.volumeParams.X, this.volumeParams.Y) ;
					front = - this.volumeParams.Z / 2 ;
					back = this.volumeParams.Z / 2 ;
					bbox = new BoundingBox(new Vector3(-maxXY, -maxXY, front), new Vector3(maxXY, maxXY, back)) ;
					break ;
				case ShapeType.Pie :
				case ShapeType.Doughnut :
					// The bounding box stays the zero box. The centroid lies at BaseRadius along
					// the half-sweep direction and at half the height.
					PieParameters pparam = (PieParameters)volumeParamsObj ;
					double sweepRadians = (float)Math.PI*pparam.SweepAngle/180f ;
					// Example: BaseRadius=2, SweepAngle=90 gives half angle π/4, so the centroid
					// is about (1.414, 1.414, Height/2).
					this.centroid = new Vector4((float)(pparam.BaseRadius*Math.Cos(sweepRadians/2)), (float)(pparam.BaseRadius*Math.Sin(sweepRadians/2)), (float)(pparam.Height / 2), 0) ;
					break ;
				case ShapeType.QuadSurface:
					// The centroid's z comes from the first corner's Z, so an empty Quads array
					// throws IndexOutOfRangeException here.
					QuadSurfaceParameters qpLocal = (QuadSurfaceParameters)volumeParamsObj ;
					// surface has no volume, so it's bounding box is empty
					this.centroid = new Vector4(0, 0, qpLocal.Quads[0].Z, 0) ;
					break ;
				case ShapeType.Sphere :
					// The centroid is the origin. The bounding box stays the zero box, because
					// nothing in this switch sizes it from the radius.
					this.centroid = new Vector4() ;
					break ;
				// Cone sets neither bbox nor centroid. Render has no Cone branch, so such a shape
				// draws nothing.
				case ShapeType.Cone :
					break ;
				default :
					// Any other shape type keeps a zero-size box at the origin.
					bbox = new BoundingBox(new Vector3(0, 0, 0), new Vector3( 0, 0, 0)) ;
					break ;
			}
		}

		
		/// <summary>
		/// Sets material state first, then draws the shape with the branch for m_ShapeType. When
		/// polygon offset is on it brackets all drawing and is switched off again at the end, so
		/// later objects are not offset.
		/// </summary>
		public void Render() {
			// Alpha is at index 3. The two-pass branches change it in place and put it back
			// between the passes.
			float[] c = this.colorValue.ToFloatArray();

			// black specular component, no highlights
			float[] noSpec = new float[] {0.0f, 0.0f, 0.0f, 1.0f};
			// With GL_COLOR_MATERIAL tracking GL_AMBIENT_AND_DIFFUSE, each later Color4fv call
			// also sets the ambient and diffuse material, so the outline and fill passes can
			// differ only in color or alpha.
			renderer.Context.Enable(OpenGL.GL_COLOR_MATERIAL);
			renderer.Context.ColorMaterial(
				OpenGL.GL_FRONT_AND_BACK,
				OpenGL.GL_AMBIENT_AND_DIFFUSE);
			renderer.Context.Materialfv(
				OpenGL.GL_FRONT_AND_BACK,
				OpenGL.GL_SPECULAR,
				noSpec);
			// 128 is the largest shininess OpenGL accepts. Because the specular color is black, it
			// adds no visible highlight.
			renderer.Context.Materiali(
				OpenGL.GL_FRONT_AND_BACK,
				OpenGL.GL_SHININESS,  
				128);
			// Offsetting filled polygons pushes them slightly back in depth, so outlines drawn on
			// the same faces are not hidden by z-fighting. The offset affects only filled
			// polygons, not the GL_LINE_LOOP passes.
			if(this.polygonOffsetEnabled){
				renderer.Context.Enable(OpenGL.GL_POLYGON_OFFSET_FILL);
				// Factor 1 scales the offset with the face's depth slope, and units 2 adds a fixed
				// step of two depth units.
				renderer.Context.PolygonOffset(1.0f, 2.0f);
			}
			switch (m_ShapeType)
			{
				// Box pass order: each face as a closed opaque outline first, then as a filled
				// quad with the original alpha.
				case ShapeType.Box :
					// Saves the alpha so the fill pass can restore it after the opaque outline
					// pass.
					float a= c[3];
					c[3] = 1.0f;
					renderer.Context.Color4fv(c);
					// Each face gets its own Begin/End in RenderBoxGL, so GL_LINE_LOOP closes each
					// face's four edges separately.
					RenderBoxGL(OpenGL.GL_LINE_LOOP);
					c[3] = a ;
					renderer.Context.Color4fv(c);
					RenderBoxGL(OpenGL.GL_QUADS) ;
					break ;
				// Same two-pass pattern as Box, but the top and bottom rectangles come from the
				// two trapezium sides.
				case ShapeType.Trapezium :
					float a1= c[3];
					c[3] = 1.0f;
					renderer.Context.Color4fv(c);
					RenderTrapeziumGL(OpenGL.GL_LINE_LOOP);
					c[3] = a1 ;
					renderer.Context.Color4fv(c);
					RenderTrapeziumGL(OpenGL.GL_QUADS) ;
					break ;
				// With stacks=1 the GLU_LINE pass draws only the bottom and top rings, because the
				// interior ring loop runs for j from 1 to below 1 and so never runs. The fill pass
				// then draws one quad strip with 360 slices.
				case ShapeType.Cylinder :
					float a2= c[3];
					c[3] = 1.0f;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_LINE ;
					RenderCylinderGL(CylinderSlices, 1,false) ;
					c[3] = a2 ;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_FILL ;
					RenderCylinderGL(CylinderSlices, 1, false) ;
					break ;
				// Caps are drawn with the current alpha and with whatever drawStyle the previous
				// Render call left behind. The first time, that is the initial GLU_FILL, and every
				// completed Render leaves GLU_FILL.
				case ShapeType.ClosedCylinder :
					renderer.Context.Color4fv(c);
					// Top cap at +Z/2 uses the top radius Y, and bottom cap at -Z/2 uses the base
					// radius X. W, truncated to int, is the slice count, and RenderPartialCircleGL
					// returns without drawing if it is below 2.
					RenderCircleGL(0, this.volumeParams.Y, this.volumeParams.Z/2, (int)this.volumeParams.W, 1) ;
					RenderCircleGL(0, this.volumeParams.X, -this.volumeParams.Z/2, (int)this.volumeParams.W, 1) ;

					float a3= c[3];
					c[3] = 1.0f;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_LINE ;
					// W serves only as a slice count here, and the wall still spans the full
					// circle. When W is below 360 the outline pass also draws one vertical line
					// per slice, so W=36 gives 36 vertical lines.
					bool incomplete = this.volumeParams.W < 360 ;
					RenderCylinderGL((int)this.volumeParams.W, 1, incomplete) ;
					c[3] = a3 ;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_FILL ;
					// The fill pass never draws the vertical lines, whatever W is.
					RenderCylinderGL((int)this.volumeParams.W, 1, false) ;
					break ;
				// A single pass with the color's own alpha. RenderPieGL draws its own outline
				// loops and fills. drawStyle is never changed for a Pie, so the caps stay
				// GLU_FILL.
				case ShapeType.Pie :
					renderer.Context.Color4fv(c) ;
					PieParameters param1 = (PieParameters)volumeParamsObj ;
					// Truncating SweepAngle to int gives one slice per degree, so a 90° sweep
					// gives 90 slices.
					RenderPieGL((int)param1.SweepAngle, 1) ;
					break ;
				// RenderQuadSurfaceGL sets its own colors, so nothing is set here.
				case ShapeType.QuadSurface :
					RenderQuadSurfaceGL();
					break ;
				case ShapeType.Doughnut :
					renderer.Context.Color4fv(c) ;
					// Same outline-then-fill pattern as Cylinder. RenderDoughnutGL checks
					// drawStyle to pick line loops and strips or quads for every part.
					DoughnutParameters dparam = (DoughnutParameters)volumeParamsObj ;
					float a4= c[3];
					c[3] = 1.0f;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_LINE ;
					// 360*SweepAngle/360 reduces to SweepAngle, then truncates. For example 45.7
					// gives 45 slices, one per whole degree.
					RenderDoughnutGL((int)(360 * dparam.SweepAngle / 360), 1) ;
					c[3] = a4 ;
					renderer.Context.Color4fv(c);
					drawStyle = GLU_FILL ;
					RenderDoughnutGL((int)(360 * dparam.SweepAngle / 360), 1) ;
					break ;
				case ShapeType.Sphere:
					
					renderer.Context.Color4fv(c);
					// Radius comes from volumeParams.X. Forty slices and forty stacks set the
					// tessellation, and RenderSphereGL returns without drawing for a negative
					// radius.
					double radius = volumeParams.X ;
					RenderSphereGL(radius, 40, 40);
					break;
			}
			if(this.polygonOffsetEnabled){
				renderer.Context.Disable(OpenGL.GL_POLYGON_OFFSET_FILL);
			}
		}

		/// <summary>
		/// Owns nothing to release. All drawing is immediate mode and no GL objects are created.
		/// </summary>
		public void  Dispose()
		{
		}
		
		/// <summary>
		/// Fixed when the shape is built, since the color cannot change afterwards.
		/// </summary>
		public bool IsTransparent
		{
			get { return translucent ; }
		}
		
		public Vector4 Centroid
		{
			get { return centroid ; }
		}
	
		/// <summary>
		/// For a Box, each Render call rebuilds this from volumeParams.
		/// </summary>
		public BoundingBox BBox
		{
			get { return bbox ; }
		}

		/// <summary>
		/// Must be set before Render to take effect. Render reads it both when it starts and when
		/// it ends.
		/// </summary>
		public bool PolygonOffsetEnabled{
			get { return polygonOffsetEnabled;}
			set { polygonOffsetEnabled = value;}
		}

		
		/// <summary>
		/// Draws the box as six separate four-vertex primitives in drawMode, with one flat normal
		/// per face taken from n.
		/// </summary>
		private void RenderBoxGL(int drawMode)
		{
			//  8 corners of the Box (6 faces of 4 vertices each).
			double[][] n = new double[][]
							{
								new double[]{-1.0, 0.0, 0.0},
								new double[]{0.0, 1.0, 0.0},
								new double[]{1.0, 0.0, 0.0},
								new double[]{0.0, -1.0, 0.0},
								new double[]{0.0, 0.0, 1.0},
								new double[]{0.0, 0.0, -1.0}
							} ;

			// Corner layout: 0–3 have x=left and 4–7 have x=right; 0,1,4,5 are at the bottom and
			// 2,3,6,7 at the top; 0,3,4,7 are at the front and 1,2,5,6 at the back. So the rows
			// are left, top, right, bottom, back and front, which matches the order of the normals
			// in n.
			int[,] faces = new int[,] 
							{
								{0, 1, 2, 3},
								{3, 2, 6, 7},
								{7, 6, 5, 4},
								{4, 5, 1, 0},
								{5, 6, 2, 1},
								{7, 4, 0, 3}
							} ;
			// Eight corners of three coordinates each, filled from the swapped extents below.
			double[][] v = new double[8][];

			for(int i=0;i < v.Length; i++) v[i]=new double[3];

			// Same half-extent formula as the constructor's Box case, so size X spans -X/2 to X/2.
			double left = -this.volumeParams.X/2  ;
			double right = this.volumeParams.X/2 ;
			double bottom = -this.volumeParams.Y/2  ;
			double top = this.volumeParams.Y/2 ;
			double front = -this.volumeParams.Z/2  ;
			double back = this.volumeParams.Z/2 ;

			// Rebuilt from the extents before the swap below, so it matches what the constructor
			// computes.
			bbox = new BoundingBox(new Vector3(left, bottom, front), new Vector3( right, top, back)) ;
			
			double t;
				// The swaps keep left≤right, bottom≤top and front≤back, so the corner table and
				// the fixed face normals stay consistent when a size is negative.
				if (left > right) { t = left; left = right; right = t; }
				if (bottom > top) { t = bottom; bottom = top; top = t; }
				if (front > back) { t = front; front = back; back = t; }
			
				// The x coordinates of the corners. The y and z assignments that follow complete
				// the layout given by the faces table.
				v[0][0]=v[1][0]=v[2][0]=v[3][0]= left;
				v[4][0]=v[5][0]=v[6][0]=v[7][0]= right;

				v[0][1]=v[1][1]=v[4][1]=v[5][1]= bottom;
				v[2][1]=v[3][1]=v[6][1]=v[7][1]= top;

				v[0][2]=v[3][2]=v[4][2]=v[7][2]= front;
				v[1][2]=v[2][2]=v[5][2]=v[6][2]= back;
			
			// draw the faces of the box
			for (int i = 0; i < 6; i++) {

				// Begin/End around each face means GL_LINE_LOOP outlines each face alone, while
				// GL_QUADS gives the same result as one Begin around all six.
				renderer.Context.Begin(drawMode);
				{
					// The same normal goes before every vertex of a face, so the face is lit flat.
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,0]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,1]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,2]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,3]]);
				}
				renderer.Context.End();
			}
		}


		/// <summary>
		/// Tessellates a truncated cone along z: radius goes from volumeParams.X at the bottom to
		/// volumeParams.Y at the top, and height is volumeParams.Z. FILL and LINE centre it on z=0,
		/// while POINT and SILHOUETTE place z from 0 to the height. Vertices lie at (r·sin θ, r·cos
		/// θ), so θ=0 is the +y axis.
		/// </summary>
		private void RenderCylinderGL(int slices, int stacks, bool incomplete) {
			
			int i,j;
			// Each cache needs slices+1 entries, including the closing copy of entry 0, which is
			// why slices is capped at 1023.
			float[] sinCache = new float[1024];
			float[] cosCache = new float[1024];
			float[] sinCache2 = new float[1024];
			float[] cosCache2 = new float[1024];
			float[] sinCache3 = new float[1024];
			float[] cosCache3 = new float[1024];
			float angle;
			float zLow, zHigh;
			float sintemp, costemp;
			float length;
			float deltaRadius;
			float zNormal;
			float xyNormalRatio;
			float radiusLow, radiusHigh;
			bool needCyclic, needCyclicTop;

			double radiusBase = this.volumeParams.X ;
			double radiusTop = this.volumeParams.Y ;
			double height = this.volumeParams.Z ;
			// Caps the slice count so slices+1 entries fit in the 1024-entry caches.
			if (slices >= 1024)
				slices = 1024 - 1;

			// Invalid input draws nothing and gives no error. For example, a ClosedCylinder with
			// W=1 gets caps only as far as they are drawn, and no wall.
			if (slices < 2 || stacks < 1 || radiusBase < 0.0 || radiusTop < 0.0 || height < 0.0) {
				return;
			}

			// Base radius minus top radius, positive when the shape narrows upward. The side's
			// slant length follows from it and the height.
			deltaRadius = (float)(radiusBase - radiusTop);
			// Example: base 3, top 0, height 4 gives length 5, so zNormal is 0.6 and xyNormalRatio
			// is 0.8: a unit side normal leaning up out of the wall.
			length = (float) Math.Sqrt(deltaRadius * deltaRadius + height * height);
			// Zero only when both radii match and the height is 0, which leaves nothing to draw.
			if (length == 0.0) {
				/* nothing is being drawn */
				return;
			}

			// Smooth shading needs per-vertex normal caches. Flat shading needs the half-slice
			// offset caches, and also the per-vertex ones when drawing lines.
			needCyclic = needCyclicTop = false;
			if (normalType == GLU_SMOOTH) {
				needCyclic = true;
			}
			if (normalType == GLU_FLAT) {
				if (drawStyle != GLU_POINT) {
					needCyclicTop = true;
				}
				if (drawStyle == GLU_LINE) {
					needCyclic = true;
				}
			}

			zNormal = deltaRadius / length;
			xyNormalRatio = (float)(height / length);

			/*  Compute cos and sin around the circle. */
			for (i = 0; i < slices; i++) {
				// Evenly spaced angles over the full circle. With 360 slices each step is one
				// degree.
				angle = (float)(2 * Math.PI * i / slices);
				if (needCyclic) {
					if (orientation == GLU_OUTSIDE) {
						sinCache2[i] = (float)(xyNormalRatio * Math.Sin(angle));
						cosCache2[i] = (float)(xyNormalRatio * Math.Cos(angle));
					} else {
						sinCache2[i] = (float)(-xyNormalRatio * Math.Sin(angle));
						cosCache2[i] = (float)(-xyNormalRatio * Math.Cos(angle));
					}
				}
				sinCache[i] = (float)Math.Sin(angle);
				cosCache[i] = (float)Math.Cos(angle);
			}

			if (needCyclicTop) {
				for (i = 0; i < slices; i++) {
					// Shifting the angle back half a slice points each flat normal at the middle
					// of a face, not at its edge.
					angle = (float)(2 * Math.PI * (i-0.5) / slices);
					if (orientation == GLU_OUTSIDE) {
						sinCache3[i] = (float)(xyNormalRatio * Math.Sin(angle));
						cosCache3[i] = (float)(xyNormalRatio * Math.Cos(angle));
					} else {
						sinCache3[i] = (float)(-xyNormalRatio * Math.Sin(angle));
						cosCache3[i] = (float)(-xyNormalRatio * Math.Cos(angle));
					}
				}
			}
			
			// Copying entry 0 into entry slices closes the strip on exactly the first vertex, with
			// no float gap at the seam.
			sinCache[slices] = sinCache[0];
			cosCache[slices] = cosCache[0];
			if (needCyclic) {
				sinCache2[slices] = sinCache2[0];
				cosCache2[slices] = cosCache2[0];
			}
			if (needCyclicTop) {
				sinCache3[slices] = sinCache3[0];
				cosCache3[slices] = cosCache3[0];
			}

			switch (drawStyle) {

				// One quad strip per stack, with the radius interpolated linearly from base to
				// top.
				case GLU_FILL:
					for (j = 0; j < stacks; j++) {
						// With stacks=1 this gives zLow=-h/2, zHigh=+h/2, radiusLow=base and
						// radiusHigh=top.
						zLow = (float)(j * height / stacks - height / 2);
						zHigh = (float)((j + 1) * height / stacks - height / 2);
						radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
						radiusHigh = (float)(radiusBase - deltaRadius * ((float)(j + 1) / stacks));
						renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(sinCache3[i], cosCache3[i], zNormal);
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(sinCache2[i], cosCache2[i], zNormal);
								break;
							case GLU_NONE:
							default:
								break;
							}
							// Swapping the low and high vertices reverses the winding, so with
							// inside orientation the faces point toward the axis.
							if (orientation == GLU_OUTSIDE) {
								renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
								renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
							} else {
								renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
								renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
							}
						}
						renderer.Context.End();
					}
					break;
				// A point for every slice and every stack level, on z from 0 to the height.
				case GLU_POINT:
					renderer.Context.Begin(OpenGL.GL_POINTS);
					for (i = 0; i < slices; i++) {
						switch (normalType) {
						case GLU_SMOOTH:
						case GLU_FLAT:
							renderer.Context.Normal3f(sinCache2[i], cosCache2[i], zNormal);
							break;
						case GLU_NONE:
						default:
							break;
						}
						sintemp = sinCache[i];
						costemp = cosCache[i];
						for (j = 0; j <= stacks; j++) {
							zLow = (float)(j * height / stacks);
							radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
							renderer.Context.Vertex3f(radiusLow * sintemp, radiusLow * costemp, zLow);
						}
					}
					renderer.Context.End();
					break;
				// Draws the interior rings first, then the two end rings. Vertical lines are added
				// only when incomplete is true.
				case GLU_LINE:
					for (j = 1; j < stacks; j++) {
						zLow = (float)(j * height / stacks - height / 2);
						radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(sinCache3[i], cosCache3[i], zNormal);
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(sinCache2[i], cosCache2[i], zNormal);
								break;
							case GLU_NONE:
							default:
								break;
							}
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						}
						renderer.Context.End();
					}
					// Stepping by stacks visits only j=0 and j=stacks, the bottom and top rings.
					// stacks is at least 1 here, so the loop ends.
					for (j = 0; j <= stacks; j += stacks) {
						zLow = (float)(j * height / stacks - height / 2);
						radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(sinCache3[i], cosCache3[i], zNormal);
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(sinCache2[i], cosCache2[i], zNormal);
								break;
							case GLU_NONE:
							default:
								break;
							}
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						}
						renderer.Context.End();
					}
					// One vertical line from bottom to top at each slice angle. The normal has no
					// z part.
					if (incomplete) {
						for (i = 0; i < slices; i++) {
							switch (normalType) {
							case GLU_SMOOTH:
							case GLU_FLAT:
								renderer.Context.Normal3f(sinCache2[i], cosCache2[i], 0);
								break;
							case GLU_NONE:
							default:
								break;
							}
							sintemp = sinCache[i];
							costemp = cosCache[i];

							renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
							for (j = 0; j <= stacks; j++) {
								zLow = (float)(j * height / stacks - height / 2);
								radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
								renderer.Context.Vertex3f(radiusLow * sintemp, radiusLow * costemp, zLow);
							}
							renderer.Context.End();
						}
					}
					break;
				// Outer rings at z=0 and z=height, plus one vertical line per slice.
				case GLU_SILHOUETTE:
					for (j = 0; j <= stacks; j += stacks) {
						zLow = (float)(j * height / stacks);
						radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(sinCache3[i], cosCache3[i], zNormal);
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(sinCache2[i], cosCache2[i], zNormal);
								break;
							case GLU_NONE:
							default:
								break;
							}
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						}
						renderer.Context.End();
					}
					for (i = 0; i < slices; i++) {
						switch (normalType) {
						case GLU_SMOOTH:
						case GLU_FLAT:
							renderer.Context.Normal3f(sinCache2[i], cosCache2[i], 0);
							break;
						case GLU_NONE:
						default:
							break;
						}
						sintemp = sinCache[i];
						costemp = cosCache[i];
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (j = 0; j <= stacks; j++) {
							zLow = (float)(j * height / stacks);
							radiusLow = (float)(radiusBase - deltaRadius * ((float)j / stacks));
							renderer.Context.Vertex3f(radiusLow * sintemp, radiusLow * costemp, zLow);
						}
						renderer.Context.End();
					}
					break;
			}

		}


		/// <summary>
		/// A full disc or ring is the partial-circle case with start 0° and sweep 360°.
		/// </summary>
		private void RenderCircleGL(double innerRadius, double outerRadius, double z, int slices, int loops) {
			RenderPartialCircleGL(innerRadius, outerRadius, z, slices, loops, 0, 360);
		}

		/// <summary>
		/// Draws a flat ring sector in the plane at height z, from innerRadius to outerRadius,
		/// starting at startAngle and running for sweepAngle degrees, using the current drawStyle.
		/// Angles are measured from +y toward +x, the same convention the other tessellators use.
		/// </summary>
		private void RenderPartialCircleGL(double innerRadius, double outerRadius, double z, int slices, int loops, double startAngle, double sweepAngle) {			
			int i, j;
			// Needs slices+1 entries, so slices is capped at 1023 below.
			float[] sinCache = new float[1024];
			float[] cosCache = new float[1024];

			if (slices >= 1024)
				slices = 1024 - 1;

			// Returns without drawing for too few slices or loops, a non-positive outer radius, or
			// an inner radius that is negative or larger than the outer one.
			if (slices < 2 || loops < 1 || outerRadius <= 0.0 || innerRadius < 0.0 || innerRadius > outerRadius) {
				return;
			}

			// A sweep below -360 becomes +360, so it draws as a full circle.
			if (sweepAngle < -360.0) {
				sweepAngle = 360.0;
			}

			if (sweepAngle > 360.0) {
				sweepAngle = 360.0;
			}

			// A negative sweep is turned around: start 30 with sweep -90 becomes start -60 with
			// sweep 90, which covers the same arc.
			if (sweepAngle < 0.0) {
				startAngle += sweepAngle;
				sweepAngle = -sweepAngle;
			}

			float angle;
			float sintemp, costemp;
			float deltaRadius;
			float radiusLow, radiusHigh;
			float angleOffset;
			int slices2;

			// A full circle does not repeat its closing point in point mode. An open arc needs
			// both end points, so it gets one extra point.
			if (sweepAngle == 360.0) {
				slices2 = slices;
			} else {
				slices2 = slices + 1;
			}

			deltaRadius = (float)(outerRadius - innerRadius);
			// The start angle in radians, added to every cached angle.
			angleOffset = (float)((startAngle / 180.0) * Math.PI);

			/*  Compute cos and sin around the circle. */
			for (i = 0; i <= slices; i++) {
				// Example: start 0, sweep 90, 90 slices puts entry 45 at 45° and entry 90 at 90°.
				angle = (float)(angleOffset + Math.PI * sweepAngle / 180.0 * i / slices);
				sinCache[i] = (float)Math.Sin(angle);
				cosCache[i] = (float)Math.Cos(angle);
			}

			// For a full circle the last entry is set exactly equal to the first, so the ring
			// closes with no float gap.
			if (sweepAngle == 360.0) {
				sinCache[slices] = sinCache[0];
				cosCache[slices] = cosCache[0];
			}

			int finish;
			// The disc lies flat, so one normal (+z, or -z for inside orientation) is set once,
			// before any vertex.
			switch (normalType) {
				case GLU_SMOOTH:
				case GLU_FLAT:
					if (orientation == GLU_OUTSIDE) {
						renderer.Context.Normal3f(0, 0, 1);
					} else {
						renderer.Context.Normal3f(0, 0, -1);
					}
					break;
				case GLU_NONE:
				default:
					break;
			}


			switch (drawStyle) {

				case GLU_FILL:
					// With a zero inner radius the innermost ring is a triangle fan around the
					// centre. With loops=1 the fan's radius is the outer radius and it covers the
					// whole disc, so finish is 0 and no quad strips follow.
					if (innerRadius == 0.0) {
						finish = loops - 1;
						/*  Triangle fan at the center */
						renderer.Context.Begin(OpenGL.GL_TRIANGLE_FAN);
						renderer.Context.Vertex3f(0, 0, (float)z);
						// The radius of the innermost ring boundary, one loop in from the centre.
						radiusLow = (float)(outerRadius - deltaRadius * ((float)(loops - 1) / loops));
						if (orientation == GLU_OUTSIDE) {
							// Increasing angle turns from +y toward +x, which is clockwise seen
							// from +z. Walking backward makes the fan counter-clockwise for
							// outside orientation.
							for (i = slices; i >= 0; i--) {
								renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow*cosCache[i], (float)z);
							}
						} else {
							for (i = 0; i <= slices; i++) {
								renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow*cosCache[i], (float)z);
							}
						}
						renderer.Context.End();
					} else {
						finish = loops;
					}

					/*  Loop around the circle adding strips as we go. */
					for (j = 0; j < finish; j++) {
						// Rings run from the outer edge inward. Each quad strip joins ring j to
						// ring j+1.
						radiusLow = (float)(outerRadius - deltaRadius * ((float)j / loops));
						radiusHigh = (float)(outerRadius - deltaRadius * ((float)(j + 1) / loops));
						renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
						for (i = 0; i <= slices; i++) {
							if (orientation == GLU_OUTSIDE) {
								renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow*cosCache[i], (float)z);
								renderer.Context.Vertex3f(radiusHigh*sinCache[i], radiusHigh*cosCache[i], (float)z);
							} else {
								renderer.Context.Vertex3f(radiusHigh*sinCache[i], radiusHigh*cosCache[i], (float)z);
								renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow*cosCache[i], (float)z);
							}
						}
						renderer.Context.End();
					}
				break;
				// A point for each angle on each of the loops+1 ring radii.
				case GLU_POINT:
					renderer.Context.Begin(OpenGL.GL_POINTS);
					for (i = 0; i < slices2; i++) {
						sintemp = sinCache[i];
						costemp = cosCache[i];
						for (j = 0; j <= loops; j++) {
							radiusLow = (float)(outerRadius - deltaRadius * ((float)j / loops));
							renderer.Context.Vertex3f(radiusLow*sintemp, radiusLow*costemp, (float)z);
						}
					}
					renderer.Context.End();
					break;
				// Draws only concentric arcs, with no radial edges. When the two radii are equal
				// it draws a single arc.
				case GLU_LINE:
					if (innerRadius == outerRadius) {
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							renderer.Context.Vertex3f((float)(innerRadius * sinCache[i]), (float)(innerRadius * cosCache[i]), (float)z);
						}
						renderer.Context.End();
						break;
					}
					for (j = 0; j <= loops; j++) {
						radiusLow = (float)(outerRadius - deltaRadius * ((float)j / loops));
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow * cosCache[i], (float)z);
						}
						renderer.Context.End();
					}
					break;
				case GLU_SILHOUETTE:
					// An open sector also gets its two straight radial edges, at entries 0 and
					// slices.
					if (sweepAngle < 360.0) {
						for (i = 0; i <= slices; i += slices) {
							sintemp = sinCache[i];
							costemp = cosCache[i];
							renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
							for (j = 0; j <= loops; j++) {
								radiusLow = (float)(outerRadius - deltaRadius * ((float)j / loops));
								renderer.Context.Vertex3f(radiusLow*sintemp, radiusLow*costemp, (float)z);
							}
							renderer.Context.End();
						}
					}
					// Stepping by loops draws just the outer and inner arcs. When the radii are
					// equal the second arc would repeat the first, so the loop stops.
					for (j = 0; j <= loops; j += loops) {
						radiusLow = (float)(outerRadius - deltaRadius * ((float)j / loops));
						renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
						for (i = 0; i <= slices; i++) {
							renderer.Context.Vertex3f(radiusLow*sinCache[i], radiusLow*cosCache[i], (float)z);
						}
						renderer.Context.End();
						if (innerRadius == outerRadius)
							break;
					}
				break;
			}

		}

		/// <summary>
		/// Sphere of radius r centred on the origin with poles on the z axis. Caches ending in "a"
		/// hold longitude angles around z. Caches ending in "b" hold latitude from the +z pole
		/// (angle 0) to the -z pole (angle π).
		/// </summary>
		private void RenderSphereGL(double r, int slices, int stacks)
		
		{
			int i,j;
			// Each longitude cache holds slices+1 entries and each latitude cache stacks+1, so
			// both counts are capped at 1023.
			float[] sinCache1a = new float[1024];
			float[] cosCache1a = new float[1024];
			float[] sinCache2a = new float[1024];
			float[] cosCache2a = new float[1024];
			float[] sinCache3a = new float[1024];
			float[] cosCache3a = new float[1024];
			float[] sinCache1b = new float[1024];
			float[] cosCache1b = new float[1024];
			float[] sinCache2b = new float[1024];
			float[] cosCache2b = new float[1024];
			float[] sinCache3b = new float[1024];
			float[] cosCache3b = new float[1024];
			float angle;
			float zLow, zHigh;
			float sintemp1 = 0.0f, sintemp2 = 0.0f, sintemp3 = 0.0f, sintemp4 = 0.0f;
			float costemp1;
			float costemp2 = 0.0f, costemp3 = 0.0f, costemp4 = 0.0f;

			if (slices >= 1024) slices = 1024-1;
			if (stacks >= 1024) stacks = 1024-1;
			// Too few slices or stacks, or a negative radius, draws nothing.
			if (slices < 2 || stacks < 1 || r < 0.0) {
				return;
			}

			// The same normal-cache rules as the cylinder. handleCyclic asks for the half-step
			// offset caches that flat shading uses.
			bool needCyclic, handleCyclic;
			needCyclic = handleCyclic = false;
			if (normalType == GLU_SMOOTH) {
				needCyclic = true;
			}
			if (normalType == GLU_FLAT) {
				if (drawStyle != GLU_POINT) {
					handleCyclic = true;
				}
				if (drawStyle == GLU_LINE) {
					needCyclic = true;
				}
			}

			// Unit sin and cos per longitude. Smooth normals reuse them directly.
			for (i = 0; i < slices; i++) {
				angle = (float) (2 * Math.PI * i / slices);
				sinCache1a[i] = (float)Math.Sin(angle);
				cosCache1a[i] = (float)Math.Cos(angle);
				if (needCyclic) {
					sinCache2a[i] = sinCache1a[i];
					cosCache2a[i] = cosCache1a[i];
				}
			}
			
			for (j = 0; j <= stacks; j++) {
				// Example: r=2, stacks=40, j=20 gives angle π/2, so the ring sits at z≈0 with
				// radius 2.
				angle = (float) (Math.PI * j / stacks);
				if (needCyclic) {
					if (orientation == GLU_OUTSIDE) {
						sinCache2b[j] = (float)Math.Sin(angle);
						cosCache2b[j] = (float)Math.Cos(angle);
					} else {
						sinCache2b[j] = -(float)Math.Sin(angle);
						cosCache2b[j] = -(float)Math.Cos(angle);
					}
				}
				// These scale by r: sinCache1b is the ring radius and cosCache1b is the ring's z.
				sinCache1b[j] = (float)(r * (float)Math.Sin(angle));
				cosCache1b[j] = (float)(r * (float)Math.Cos(angle));
			}
			/* Make sure it comes to a point at the poles */
			sinCache1b[0] = 0.0f;
			// Float sin(π) is not exactly zero, so both pole ring radii are forced to 0 to make
			// the poles meet in a single point.
			sinCache1b[stacks] = 0.0f;
			
			if (handleCyclic) {
				for (i = 0; i < slices; i++) {
					// Half-step longitude and latitude angles give face-centre normals for flat
					// shading.
					angle = (float) (2 * Math.PI * (i-0.5) / slices);
					sinCache3a[i] = (float)Math.Sin(angle);
					cosCache3a[i] = (float)Math.Cos(angle);
				}
				for (j = 0; j <= stacks; j++) {
					angle = (float) (Math.PI * (j-0.5) / stacks);
					if (orientation == GLU_OUTSIDE) {
						sinCache3b[j] = (float)Math.Sin(angle);
						cosCache3b[j] = (float)Math.Cos(angle);
					} else {
						sinCache3b[j] = -(float)Math.Sin(angle);
						cosCache3b[j] = -(float)Math.Cos(angle);
					}
				}
			}
			// Entry slices copies entry 0, so each strip closes exactly on its first vertex.
			sinCache1a[slices] = sinCache1a[0];
			cosCache1a[slices] = cosCache1a[0];
			if (needCyclic) {
				sinCache2a[slices] = sinCache2a[0];
				cosCache2a[slices] = cosCache2a[0];
			}
			if (handleCyclic) {
				sinCache3a[slices] = sinCache3a[0];
				cosCache3a[slices] = cosCache3a[0];
			}

			int start, finish;

			switch (drawStyle) {

				case GLU_FILL:

				// Without texturing, the two polar bands are triangle fans and the quad strips
				// cover only the bands in between. With 40 stacks that means fans for bands 0 and
				// 39 and strips for j=1 to 38.
				if (!textureFlag) {

					start = 1;
					finish = stacks - 1;

					/* fan around the first pole */
					sintemp2 = sinCache1b[1];
					// The first ring below the +z pole, at ring radius sintemp2 and height zHigh.
					zHigh = cosCache1b[1];
					switch (normalType) {
						case GLU_FLAT:
							sintemp3 = sinCache3b[1];
							costemp3 = cosCache3b[1];
							break;
						case GLU_SMOOTH:
							sintemp3 = sinCache2b[1];
							costemp3 = cosCache2b[1];
							// At the pole sinCache2b[0] is 0 and cosCache2b[0] is 1, so this
							// normal is (0,0,1) for outside orientation.
							renderer.Context.Normal3f(sinCache2a[0] * sinCache2b[0], cosCache2a[0] * sinCache2b[0], cosCache2b[0]);
							break;
					}
					renderer.Context.Begin(OpenGL.GL_TRIANGLE_FAN);
					// The fan's centre is the +z pole itself.
					renderer.Context.Vertex3f(0.0f, 0.0f, (float)r);
					if (orientation == GLU_OUTSIDE) {
						// Walking the ring backward gives the winding that faces outward. The
						// inside branch walks it forward.
						for (i = slices; i >= 0; i--) {
							switch (normalType) {
								case GLU_SMOOTH:
									renderer.Context.Normal3f(sinCache2a[i]*sintemp3, cosCache2a[i]*sintemp3, costemp3);
									break;
								case GLU_FLAT:
									if (i != slices) {
										renderer.Context.Normal3f(sinCache3a[i+1]*sintemp3, cosCache3a[i+1]*sintemp3, costemp3);
									}
									break;
								case GLU_NONE:
								default:
									break;
							}
							renderer.Context.Vertex3f(sintemp2*sinCache1a[i], sintemp2*cosCache1a[i], zHigh);
						}
					} else {
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
								case GLU_SMOOTH:
									renderer.Context.Normal3f(sinCache2a[i]*sintemp3, cosCache2a[i]*sintemp3, costemp3);
									break;
								case GLU_FLAT:
									renderer.Context.Normal3f(sinCache3a[i]*sintemp3, cosCache3a[i]*sintemp3, costemp3);
									break;
								case GLU_NONE:
								default:
									break;
							}
							renderer.Context.Vertex3f(sintemp2*sinCache1a[i], sintemp2*cosCache1a[i], zHigh);
						}
					}
					renderer.Context.End();

					/* fan around the second pole */
					sintemp2 = sinCache1b[stacks-1];
					// The ring just above the -z pole. The fan below joins it to the apex at -r.
					zHigh = cosCache1b[stacks-1];
					switch (normalType) {
						case GLU_FLAT:
							sintemp3 = sinCache3b[stacks];
							costemp3 = cosCache3b[stacks];
							break;
						case GLU_SMOOTH:
							sintemp3 = sinCache2b[stacks-1];
							costemp3 = cosCache2b[stacks-1];
							renderer.Context.Normal3f(sinCache2a[stacks] * sinCache2b[stacks], cosCache2a[stacks] * sinCache2b[stacks], cosCache2b[stacks]);
							break;
					}
					renderer.Context.Begin(OpenGL.GL_TRIANGLE_FAN);
					// The fan's centre is the -z pole.
					renderer.Context.Vertex3f(0.0f, 0.0f, (float)(-r));
					if (orientation == GLU_OUTSIDE) {
						for (i = 0; i <= slices; i++) {
							switch (normalType) {
								case GLU_SMOOTH:
									renderer.Context.Normal3f(sinCache2a[i]*sintemp3, cosCache2a[i]*sintemp3, costemp3);
									break;
								case GLU_FLAT:
									renderer.Context.Normal3f(sinCache3a[i]*sintemp3, cosCache3a[i]*sintemp3, costemp3);
									break;
								case GLU_NONE:
								default:
									break;
							}
							renderer.Context.Vertex3f(sintemp2*sinCache1a[i], sintemp2*cosCache1a[i], zHigh);
						}
					} else {
						for (i = slices; i >= 0; i--) {
							switch (normalType) {
								case GLU_SMOOTH:
									renderer.Context.Normal3f(sinCache2a[i]*sintemp3, cosCache2a[i]*sintemp3, costemp3);
									break;
								case GLU_FLAT:
									if (i != slices) {
										renderer.Context.Normal3f(sinCache3a[i+1]*sintemp3, cosCache3a[i+1]*sintemp3, costemp3);
									}
									break;
								case GLU_NONE:
								default:
									break;
							}
							renderer.Context.Vertex3f(sintemp2*sinCache1a[i], sintemp2*cosCache1a[i], zHigh);
						}
					}
					renderer.Context.End();
				} else {
					// With texturing, quad strips cover every band from pole to pole.
					start = 0;
					finish = stacks;
				}

				// Band j joins ring j to ring j+1. zLow belongs to ring j, which is closer to the
				// +z pole and so higher up, whatever its name suggests.
				for (j = start; j < finish; j++) {
					// cosCache1b holds r·cos, so it is the ring's z directly.
					zLow = cosCache1b[j];
					zHigh = cosCache1b[j+1];
					sintemp1 = sinCache1b[j];
					sintemp2 = sinCache1b[j+1];
					// For smooth shading the two rings' normals swap along with the vertex order
					// under inside orientation, so each normal stays with its own vertex.
					switch (normalType) {
						case GLU_FLAT:
							sintemp4 = sinCache3b[j+1];
							costemp4 = cosCache3b[j+1];
							break;
						case GLU_SMOOTH:
							if (orientation == GLU_OUTSIDE) {
								sintemp3 = sinCache2b[j+1];
								costemp3 = cosCache2b[j+1];
								sintemp4 = sinCache2b[j];
								costemp4 = cosCache2b[j];
							} else {
								sintemp3 = sinCache2b[j];
								costemp3 = cosCache2b[j];
								sintemp4 = sinCache2b[j+1];
								costemp4 = cosCache2b[j+1];
							}
							break;
					}
					
					renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
					for (i = 0; i <= slices; i++) {
						switch (normalType) {
							case GLU_SMOOTH:
								renderer.Context.Normal3f(
									sinCache2a[i]*sintemp3,
									cosCache2a[i]*sintemp3,
									costemp3 );
								break;
							case GLU_FLAT:
							case GLU_NONE:
							default:
								break;
						}
						// Outside orientation emits the lower ring's vertex first within each
						// pair. Inside emits the upper one first, reversing the winding.
						if (orientation == GLU_OUTSIDE) {
							renderer.Context.Vertex3f(
								sintemp2*sinCache1a[i], 
								sintemp2*cosCache1a[i], 
								zHigh);
						} else {
							renderer.Context.Vertex3f(
								sintemp1*sinCache1a[i], 
								sintemp1*cosCache1a[i],
								zLow );
						}
						switch (normalType) {
							case GLU_SMOOTH:
								renderer.Context.Normal3f(
									sinCache2a[i]*sintemp4,
									cosCache2a[i]*sintemp4,
									costemp4 );
								break;
							case GLU_FLAT:
								renderer.Context.Normal3f(
									sinCache3a[i]*sintemp4,
									cosCache3a[i]*sintemp4,
									costemp4 );
								break;
							case GLU_NONE:
							default:
								break;
						}
						if (orientation == GLU_OUTSIDE) {
							renderer.Context.Vertex3f(
								sintemp1*sinCache1a[i],
								sintemp1*cosCache1a[i],
								zLow );
						} else {
							renderer.Context.Vertex3f(
								sintemp2*sinCache1a[i],
								sintemp2*cosCache1a[i],
								zHigh );
						}

					}
					renderer.Context.End();
				}
				break;

				// A point at every slice on every ring, including both poles, where all slices
				// collapse onto one point.
				case GLU_POINT:
					renderer.Context.Begin(OpenGL.GL_POINTS);
					// Normals come from the per-vertex caches for both smooth and flat shading.
					for (j = 0; j <= stacks; j++) {
						sintemp1 = sinCache1b[j];
						costemp1 = cosCache1b[j];
						switch (normalType) {
							case GLU_SMOOTH:
							case GLU_FLAT:
								sintemp2 = sinCache2b[j];
								costemp2 = cosCache2b[j];
								break;
						}
						for (i = 0; i < slices; i++) {
							switch (normalType) {
								case GLU_SMOOTH:
								case GLU_FLAT:
									renderer.Context.Normal3f(sinCache2a[i]*sintemp2, cosCache2a[i]*sintemp2, costemp2);
									break;
								case GLU_NONE:
								default:
									break;
							}
							renderer.Context.Vertex3f(sintemp1*sinCache1a[i], sintemp1*cosCache1a[i], costemp1);
						}
					}
					renderer.Context.End();
					break;

				// Lines and silhouettes draw the same set: latitude rings strictly between the
				// poles, then one meridian per slice.
				case GLU_LINE:
				case GLU_SILHOUETTE:

				// Rings 0 and stacks are single points at the poles, so they are skipped.
				for (j = 1; j < stacks; j++) {
					sintemp1 = sinCache1b[j];
					costemp1 = cosCache1b[j];
					switch (normalType) {
						case GLU_SMOOTH:
						case GLU_FLAT:
							sintemp2 = sinCache2b[j];
							costemp2 = cosCache2b[j];
							break;
					}
					
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (i = 0; i <= slices; i++) {
						switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(
									sinCache3a[i]*sintemp2,
									cosCache3a[i]*sintemp2,
									costemp2 );
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(
									sinCache2a[i]*sintemp2,
									cosCache2a[i]*sintemp2,
									costemp2 );
								break;
							case GLU_NONE:
							default:
								break;
						}
						renderer.Context.Vertex3f(sintemp1*sinCache1a[i], sintemp1*cosCache1a[i], costemp1);
					}
					renderer.Context.End();
				}

				// One meridian per slice, from the +z pole to the -z pole.
				for (i = 0; i < slices; i++) {
					sintemp1 = sinCache1a[i];
					costemp1 = cosCache1a[i];
					switch (normalType) {
						case GLU_SMOOTH:
						case GLU_FLAT:
							sintemp2 = sinCache2a[i];
							costemp2 = cosCache2a[i];
							break;
					}
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (j = 0; j <= stacks; j++) {
						switch (normalType) {
							case GLU_FLAT:
								renderer.Context.Normal3f(sintemp2*sinCache3b[j], costemp2*sinCache3b[j], cosCache3b[j]);
								break;
							case GLU_SMOOTH:
								renderer.Context.Normal3f(sintemp2*sinCache2b[j], costemp2*sinCache2b[j], cosCache2b[j]);
								break;
							case GLU_NONE:
							default:
								break;
						}
						// A point on the meridian at longitude i and latitude j.
						renderer.Context.Vertex3f(sintemp1*sinCache1b[j], costemp1*sinCache1b[j], cosCache1b[j]);
					}
					renderer.Context.End();
				}
				break;
			}
			
		}


		/// <summary>
		/// Normalizes (vx,vy,vz) and makes it the current normal. It emits no vertex.
		/// </summary>
		private void RenderVertex(float vx, float vy, float vz) {
			float vmag;

			// Example: (3,4,0) has length 5 and becomes (0.6,0.8,0).
			vmag = (float)Math.Sqrt((vx * vx) + (vy * vy) + (vz * vz));
			// Vectors shorter than 1e-5 are passed on without normalizing, which avoids dividing
			// by zero.
			if (vmag > 0.00001f) {
				vx /= vmag;
				vy /= vmag;
				vz /= vmag;
			}
			renderer.Context.Normal3f(vx, vy, vz);
		}

		//**
		//** Pie
		//**

		private void RenderPieGL(int slices, int loops) {
			// Render outer edges
			PieParameters param = (PieParameters)volumeParamsObj;
			// The bottom cap: a filled sector of BaseRadius at -Height/2, drawn with the current
			// drawStyle. For a Pie that is always GLU_FILL.
			RenderPartialCircleGL(
				0, param.BaseRadius, -param.Height / 2, slices, 1,
				param.StartAngle, param.SweepAngle);
			// The top cap: a sector of TopRadius at +Height/2, over the same angles.
			RenderPartialCircleGL(
				0, param.TopRadius, param.Height / 2, slices, 1,
				param.StartAngle, param.SweepAngle);

			float zLow, zHigh, radiusLow, radiusHigh, angle;
			int i, j;
			// The slant of the curved side, as in the cylinder. It gives zNormal for the side
			// normals.
			float deltaRadius = (float)(param.BaseRadius - param.TopRadius);
			float length = (float)Math.Sqrt(deltaRadius * deltaRadius + param.Height * param.Height);
			// Zero height with equal radii draws only the caps.
			if (length == 0.0f) {
				return;
			}
			// Render passes (int)SweepAngle as slices, so a sweep up to 360 needs at most 361
			// entries.
			float[] sinCache = new float[1024];
			float[] cosCache = new float[1024];
			float angleOffset = (float)(param.StartAngle * Math.PI / 180.0);

			/* Render sides */

			for (i = 0; i <= slices; i++) {
				// Same angle layout as RenderPartialCircleGL, so the side meets the cap edges
				// exactly.
				angle = (float)(angleOffset + Math.PI * param.SweepAngle / 180.0 * i / slices);
				sinCache[i] = (float)Math.Sin(angle);
				cosCache[i] = (float)Math.Cos(angle);
			}

			// A full sweep closes the side exactly on its first entry.
			if (param.SweepAngle == 360.0) {
				sinCache[slices] = sinCache[0];
				cosCache[slices] = cosCache[0];
			}
			// The z part of the side normal, such as 0.6 for base 3, top 0, height 4.
			float zNormal = deltaRadius / length;

			// Slice sides 
			renderer.Context.Begin(OpenGL.GL_LINE_LOOP);
			// The flat side at the start angle is a rectangle through the axis points (0,0,±H/2)
			// and the rim points. (-cos, sin, 0) is perpendicular to the radial direction (sin,
			// cos, 0), so it serves as the face normal. The side is drawn first as a closed
			// outline, then as a filled quad.
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, -param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(param.BaseRadius*sinCache[0], param.BaseRadius*cosCache[0], -param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(param.TopRadius*sinCache[0], param.TopRadius*cosCache[0], param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, param.Height/2);
			renderer.Context.End();
			// The same four corners, now filled.
			renderer.Context.Begin(OpenGL.GL_QUADS);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, -param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(param.BaseRadius*sinCache[0], param.BaseRadius*cosCache[0], -param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(param.TopRadius*sinCache[0], param.TopRadius*cosCache[0], param.Height/2);
			RenderVertex(-cosCache[0], sinCache[0], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, param.Height/2);
			renderer.Context.End();
			// The same outline and fill for the flat side at the end angle, at entry slices.
			renderer.Context.Begin(OpenGL.GL_LINE_LOOP);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, -param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(param.BaseRadius*sinCache[slices], param.BaseRadius*cosCache[slices], -param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(param.TopRadius*sinCache[slices], param.TopRadius*cosCache[slices], param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, param.Height/2);
			renderer.Context.End();
			renderer.Context.Begin(OpenGL.GL_QUADS);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, -param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(param.BaseRadius*sinCache[slices], param.BaseRadius*cosCache[slices], -param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(param.TopRadius*sinCache[slices], param.TopRadius*cosCache[slices], param.Height/2);
			RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
			renderer.Context.Vertex3f(0.0f, 0.0f, param.Height/2);
			renderer.Context.End();
		
			// For each loop, arcs along the lower and upper rims, then the filled side between
			// them. Render passes loops=1, so there is one band from -H/2 to +H/2.
			for (j = 0; j < loops; j++) {
				zLow = (float)(j*param.Height / loops - param.Height / 2);
				zHigh = (float)((j + 1)*param.Height / loops - param.Height / 2);
				radiusLow = (float)(param.BaseRadius - deltaRadius * ((float)j / loops));
				radiusHigh = (float)(param.BaseRadius - deltaRadius * ((float)(j + 1) / loops));
				// The arc at the lower edge of this band.
				renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
				for (i = 0; i <= slices; i++) {
					renderer.Context.Normal3f(sinCache[i], cosCache[i], zNormal);
					renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
				}
				renderer.Context.End();
				renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
				for (i = 0; i <= slices; i++) {
					renderer.Context.Normal3f(sinCache[i], cosCache[i], zNormal);
					renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
				}
				renderer.Context.End();
				// Like the cylinder's fill, inside orientation swaps each vertex pair to reverse
				// the winding.
				renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
				for (i = 0; i <= slices; i++) {
					renderer.Context.Normal3f(sinCache[i], cosCache[i], zNormal);
					if (orientation == GLU_OUTSIDE) {
						renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
					} else {
						renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
						renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
					}
				}
				renderer.Context.End();
			}
		}
		//** Doughnut 

		private void RenderDoughnutGL(int slices, int loops) {
		// Render outer edges
			DoughnutParameters param = (DoughnutParameters)volumeParamsObj;
			// The bottom face is a ring sector from InnerBaseRadius to BaseRadius at -Height/2.
			// Render's drawStyle decides whether it is outlined or filled.
			RenderPartialCircleGL(
				param.InnerBaseRadius, param.BaseRadius, -param.Height / 2, slices, 1,
				param.StartAngle, param.SweepAngle);

			// Calculate sides info

			float zLow, zHigh, radiusLow, radiusHigh, angle;
			int i, j;
			// Slant of the outer wall. If it is zero, only the bottom face has been drawn when the
			// method returns.
			float deltaRadius = (float)(param.BaseRadius - param.TopRadius);
			float length = (float)Math.Sqrt(deltaRadius * deltaRadius + param.Height * param.Height);
			if (length == 0.0f) {
				return;
			}
			// Slant of the inner wall. If it is zero, the method returns before the sides, walls
			// and top face.
			float deltaRadiusInner = (float)(param.InnerBaseRadius - param.InnerTopRadius);
			float lengthInner = (float)Math.Sqrt(deltaRadiusInner * deltaRadiusInner + param.Height * param.Height);
			if (lengthInner == 0.0f) {
				return;
			}
			float[] sinCache = new float[1024];
			float[] cosCache = new float[1024];
			float angleOffset = (float)(param.StartAngle * Math.PI / 180.0);

			/* Render sides */

			for (i = 0; i <= slices; i++) {
				// Angles from StartAngle across SweepAngle, the same as the caps.
				angle = (float)(angleOffset + Math.PI * param.SweepAngle / 180.0 * i / slices);
				sinCache[i] = (float)Math.Sin(angle);
				cosCache[i] = (float)Math.Cos(angle);
			}

			// A full sweep closes exactly on its first entry.
			if (param.SweepAngle == 360.0) {
				sinCache[slices] = sinCache[0];
				cosCache[slices] = cosCache[0];
			}
			float zNormal = deltaRadius / length;
			// The z part of the inner wall's normal, negated below so the normal points toward the
			// axis.
			float zNormalInner = deltaRadiusInner / lengthInner;

			// Slice sides 
			if (param.SweepAngle != 360f) {
				// Open sweeps get flat end faces at both end angles. The corners run inner bottom,
				// outer bottom, outer top, inner top. The line pass draws them as closed loops,
				// the fill pass as quads.
				if (drawStyle == GLU_LINE) {
					renderer.Context.Begin(OpenGL.GL_LINE_LOOP);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.InnerBaseRadius*sinCache[0], param.InnerBaseRadius*cosCache[0], -param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.BaseRadius*sinCache[0], param.BaseRadius*cosCache[0], -param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.TopRadius*sinCache[0], param.TopRadius*cosCache[0], param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.InnerTopRadius*sinCache[0], param.InnerTopRadius*cosCache[0], param.Height/2);
					renderer.Context.End();
					renderer.Context.Begin(OpenGL.GL_LINE_LOOP);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.InnerBaseRadius*sinCache[slices], param.InnerBaseRadius*cosCache[slices], -param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.BaseRadius*sinCache[slices], param.BaseRadius*cosCache[slices], -param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.TopRadius*sinCache[slices], param.TopRadius*cosCache[slices], param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.InnerTopRadius* sinCache[slices], param.InnerTopRadius* cosCache[slices], param.Height / 2);
					renderer.Context.End();
				} else {
					// The fill-pass form of the same two end faces.
					renderer.Context.Begin(OpenGL.GL_QUADS);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.InnerBaseRadius*sinCache[0], param.InnerBaseRadius*cosCache[0], -param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.BaseRadius*sinCache[0], param.BaseRadius*cosCache[0], -param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.TopRadius*sinCache[0], param.TopRadius*cosCache[0], param.Height/2);
					RenderVertex(-cosCache[0], sinCache[0], 0.0f);
					renderer.Context.Vertex3f(param.InnerTopRadius*sinCache[0], param.InnerTopRadius*cosCache[0], param.Height/2);
					renderer.Context.End();
					renderer.Context.Begin(OpenGL.GL_QUADS);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.InnerBaseRadius*sinCache[slices], param.InnerBaseRadius*cosCache[slices], -param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.BaseRadius*sinCache[slices], param.BaseRadius*cosCache[slices], -param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.TopRadius*sinCache[slices], param.TopRadius*cosCache[slices], param.Height/2);
					RenderVertex(-cosCache[slices], sinCache[slices], 0.0f);
					renderer.Context.Vertex3f(param.InnerTopRadius* sinCache[slices], param.InnerTopRadius* cosCache[slices], param.Height / 2);
					renderer.Context.End();
				}
			}

			// outer wall
			for (j = 0; j < loops; j++) {
				// The outer wall band for this loop, interpolated from BaseRadius to TopRadius.
				zLow = (float)(j*param.Height / loops - param.Height / 2);
				zHigh = (float)((j + 1)*param.Height / loops - param.Height / 2);
				radiusLow = (float)(param.BaseRadius - deltaRadius * ((float)j / loops));
				radiusHigh = (float)(param.BaseRadius - deltaRadius * ((float)(j + 1) / loops));
				// The line pass draws only the lower and upper rim arcs, with ±z normals and no
				// side quads.
				if (drawStyle == GLU_LINE) {
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (i = 0; i <= slices; i++) {
						renderer.Context.Normal3f(0.0f, 0.0f, -1.0f);
						renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
					}
					renderer.Context.End();
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (i = 0; i <= slices; i++) {
						renderer.Context.Normal3f(0.0f, 0.0f, 1.0f);
						renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
					}
					renderer.Context.End();
				} else {
					// The fill pass draws a quad strip with the outward side normal.
					renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
					for (i = 0; i <= slices; i++) {
						renderer.Context.Normal3f(sinCache[i], cosCache[i], zNormal);
						if (orientation == GLU_OUTSIDE) {
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
							renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
						} else {
							renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						}
					}
					renderer.Context.End();
				}
			}
			// inner wall
			for (j = 0; j < loops; j++) {
				// The inner wall band, interpolated from InnerBaseRadius to InnerTopRadius.
				zLow = (float)(j*param.Height / loops - param.Height / 2);
				zHigh = (float)((j + 1)*param.Height / loops - param.Height / 2);
				radiusLow = (float)(param.InnerBaseRadius - deltaRadiusInner * ((float)j / loops));
				radiusHigh = (float)(param.InnerBaseRadius - deltaRadiusInner * ((float)(j + 1) / loops));
				if (drawStyle == GLU_LINE) {
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (i = 0; i <= slices; i++) {
						renderer.Context.Normal3f(0.0f, 0.0f, -1.0f);
						renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
					}
					renderer.Context.End();
					renderer.Context.Begin(OpenGL.GL_LINE_STRIP);
					for (i = 0; i <= slices; i++) {
						renderer.Context.Normal3f(0.0f, 0.0f, 1.0f);
						renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
					}
					renderer.Context.End();
				} else {
					// The vertex order is the reverse of the outer wall's, and the normal is
					// negated, so the inner wall faces the axis.
					renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
					for (i = 0; i <= slices; i++) {
						// Both the xy direction and zNormalInner are negated, so the normal points
						// into the hole.
						renderer.Context.Normal3f(-sinCache[i], -cosCache[i], -zNormalInner);
						if (orientation == GLU_OUTSIDE) {
							renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
						} else {
							renderer.Context.Vertex3f(radiusLow * sinCache[i], radiusLow * cosCache[i], zLow);
							renderer.Context.Vertex3f(radiusHigh * sinCache[i], radiusHigh * cosCache[i], zHigh);
						}
					}
					renderer.Context.End();
				}
			}
			// The top face is a ring sector from InnerTopRadius to TopRadius at +Height/2, closing
			// the shape.
			RenderPartialCircleGL(
				param.InnerTopRadius, param.TopRadius, param.Height / 2, slices, 1,
				param.StartAngle, param.SweepAngle);
		}
		
		/// <summary>
		/// Reads Quads in groups of four corners: it outlines the whole strip with an opaque line
		/// loop, then fills one quad strip through every corner. A length that is not a multiple of
		/// four throws IndexOutOfRangeException in the outline loop.
		/// </summary>
		private void RenderQuadSurfaceGL() {
			// outline opaque, quads with the color's own alpha
			float[] c = this.colorValue.ToFloatArray();

			// Keeps the alpha so the fill pass can restore it after the opaque outline.
			float ca = c[3];
			c[3] = 1.0f;
			renderer.Context.Color4fv(c);

			// Cast from volumeParamsObj. It throws if the shape was built with some other
			// parameter type.
			QuadSurfaceParameters qp = (QuadSurfaceParameters)volumeParamsObj ;
			// One normal is used for every vertex, so the surface is lit flat.
			double[] normal = qp.Normal.ToFloatArray();

			// render outline
			renderer.Context.Begin(OpenGL.GL_LINE_LOOP);
			// Forward along corners 0 and 2 of each group, then backward along 3 and 1. With eight
			// corners the loop visits 0,2,4,6,7,5,3,1.
			for (int i=0; i < qp.Quads.Length; i+=4) {
				renderer.Context.Normal3dv(normal) ;
				double[] corner = qp.Quads[i].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner) ;
				renderer.Context.Normal3dv(normal) ;
				corner = qp.Quads[i+2].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner) ;
			}
			// Starts at the last group and walks back down the other side of the strip.
			for (int i=qp.Quads.Length-4; i>=0; i-=4) {
				renderer.Context.Normal3dv(normal) ;
				double[] corner = qp.Quads[i+3].ToFloatArray();
				renderer.Context.Vertex3dv(corner);
				renderer.Context.Normal3dv(normal);
				corner = qp.Quads[i+1].ToFloatArray();
				renderer.Context.Vertex3dv(corner);
			}
			renderer.Context.End();

			// Restores the original alpha for the fill.
			c[3] = ca;
			renderer.Context.Color4fv(c);

			// render inner quads
			renderer.Context.Begin(OpenGL.GL_QUAD_STRIP);
			// GL_QUAD_STRIP makes one quad from each new pair of vertices, so eight corners form
			// three quads: (0,1,3,2), (2,3,5,4) and (4,5,7,6). The middle one joins the two
			// groups.
			for (int i = 0; i < qp.Quads.Length; i+=4) {
				renderer.Context.Normal3dv(normal);
				double[] corner = qp.Quads[i].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner) ;
				renderer.Context.Normal3dv(normal);
				corner = qp.Quads[i+1].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner) ;
				renderer.Context.Normal3dv(normal);
				corner = qp.Quads[i+2].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner);
				renderer.Context.Normal3dv(normal);
				corner = qp.Quads[i+3].ToFloatArray() ;
				renderer.Context.Vertex3dv(corner);
			}
			renderer.Context.End();

		}

		//  TRAPEZIUM - special shaped BOX

		private void RenderTrapeziumGL(int drawMode)
		{
			//  8 corners of the Box (6 faces of 4 vertices each).
			double[][] n = new double[][]
							{
								new double[]{-1.0, 0.0, 0.0},
								new double[]{0.0, 1.0, 0.0},
								new double[]{1.0, 0.0, 0.0},
								new double[]{0.0, -1.0, 0.0},
								new double[]{0.0, 0.0, 1.0},
								new double[]{0.0, 0.0, -1.0}
							} ;

			// The same face table and normals as RenderBoxGL. Only the corner positions differ.
			int[,] faces = new int[,] 
							{
								{0, 1, 2, 3},
								{3, 2, 6, 7},
								{7, 6, 5, 4},
								{4, 5, 1, 0},
								{5, 6, 2, 1},
								{7, 4, 0, 3}
							} ;
			// Eight corners in the box layout, but the bottom and top rectangles can differ in
			// size.
			double[][] v = new double[8][];

			for(int i=0;i < v.Length; i++) v[i]=new double[3];

			// Cast from volumeParamsObj. It throws if the shape was built with some other
			// parameter type.
			TrapeziumParameters dimensions = (TrapeziumParameters)volumeParamsObj ;

			// The bottom rectangle comes from ForeSide and the top from BackSide. Each is centred
			// on the y axis.
			double left = - dimensions.ForeSide.X / 2 ;
			double right = dimensions.BackSide.X / 2 ;
			double bottom = - dimensions.ForeSide.Y / 2 ;
			double top = dimensions.BackSide.Y / 2 ;
			double front = - dimensions.ForeSide.Z / 2 ;
			double back = dimensions.BackSide.Z / 2 ;

			double t ;

			// The same min/max ordering as the box, so corners and faces keep their layout.
			if (left > right) { t = left; left = right; right = t; }
			if (bottom > top) { t = bottom; bottom = top; top = t; }
			if (front > back) { t = front; front = back; back = t; }

			// Bottom corners 0,1,4,5 span x=±left, and top corners 2,3,6,7 span ±right. Example:
			// ForeSide.X=4 and BackSide.X=2 give a bottom width of 4 and a top width of 2.
			v[0][0]=v[1][0]=left;
			v[2][0]=v[3][0]=-right;
			v[4][0]=v[5][0]=-left;
			v[6][0]=v[7][0]=right;

			// Bottom at -ForeSide.Y/2 and top at BackSide.Y/2, as in the constructor's bounding
			// box.
			v[0][1]=v[1][1]=v[4][1]=v[5][1]=bottom;
			v[2][1]=v[3][1]=v[6][1]=v[7][1]=top;

			// Bottom corners span z=±front and top corners span ±back, so the bottom depth comes
			// from ForeSide.Z and the top depth from BackSide.Z.
			v[0][2]=v[4][2]=front;
			v[3][2]=v[7][2]=-back;
			v[1][2]=v[5][2]=-front;
			v[2][2]=v[6][2]=back;

			// draw the faces
			for (int i = 0; i < 6; i++) {

				// As with the box, drawMode is GL_LINE_LOOP for the outline pass and GL_QUADS for
				// the fill, one primitive per face.
				renderer.Context.Begin(drawMode);
				{
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,0]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,1]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,2]]);
					renderer.Context.Normal3dv(n[i]);
					renderer.Context.Vertex3dv(v[faces[i,3]]);
				}
				renderer.Context.End();
			}
	} 
}
}
