/*
 * Wraps a text string as a renderable object; each measure or draw asks the renderer for a 3D font
 * from the stored font and depth, then hands the work to that font. Transparency is fixed at
 * construction from the colour's alpha, while centroid and bounding box stay at the origin.
 */
using System.Drawing;
using Cylarel.Drawing3D.Common;

namespace Cylarel.Drawing3D
{
	public class Text3D : IRenderObject
	{
		private I3DRenderer renderer;
		private ColorValue  color;
		private bool isTransparent;
		private Vector4 centroid;
		private BoundingBox boundingBox;
		private float depth;
		private string text;
		private Font font;

		public Text3D(I3DRenderer renderer, Font font, float depth, Color color, string text) 
		{
			boundingBox = new BoundingBox(new Vector3(0,0,0), new Vector3(0,0,0));
			centroid = new Vector4(0,0,0,0);

			this.renderer = renderer;
			this.font = font;
			this.depth = depth;
			this.text = text;

			this.color = new ColorValue(color);
			// Any alpha other than exactly 1 marks the text transparent.
			this.isTransparent = (this.color.A != 1);
		}

		public SizeF MeasureString()
		{
			I3DFont font3D = renderer.Get3DFont(font, depth);
			return font3D.MeasureString(text);
		}

		public float Scale 
		{
			// Ties scale to font size, e.g. a 12-point font gives 12 * 0.02 = 0.24.
			get { return font.Size * 0.02f; }
		}

		public void Render()
		{
			I3DFont font3D = renderer.Get3DFont(font, depth);
			font3D.DrawString(text, this.color);
		}
		
		public void Dispose()
		{
			// nothing to dispose here
		}
		
		#region IRenderObject Members

		public bool IsTransparent
		{
			get { return this.isTransparent; }
		}

		public Vector4 Centroid
		{
			get { return this.centroid; }
		}

		public BoundingBox BBox
		{
			get { return this.boundingBox; }
		}

		public bool PolygonOffsetEnabled
		{
			// Assignments are ignored, so this always reads false.
			set{}
			get{return false;}
		}
		#endregion
	}
}
