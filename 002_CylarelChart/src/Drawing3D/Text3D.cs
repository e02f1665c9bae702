/*
 * Turns a 2D region into a flat 3D quad whose material paints that region's current visual. The
 * quad lies in the XY plane at Z = 0, and its size is the region's pixel size divided by 80.
 * Disposing the Text3D disposes the wrapped region.
 */
using System;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Regions;
using System.Windows;
using System.Windows.Media;

namespace Cylarel.Chart.Drawing3D
{
  internal class Text3D : Shape3D, IDisposable
  {
    private ShapedRegion m_oTextRegion;
    private Size m_oTextSize;

    public Text3D(ShapedRegion aoTextRegion)
    {
      m_oTextRegion = aoTextRegion;
      Size oRegionSize = m_oTextRegion.RegionSize;

      // The 80 pixels-per-unit scale converts a 160 × 40 region into a 2 × 0.5 quad.
      double im_dWidth = oRegionSize.Width / 80.0;
      double im_dHeight = oRegionSize.Height / 80.0;
      m_oTextSize = new Size(im_dWidth,im_dHeight);
    }

    public override MeshGeometry3D Tessellate()
    {
      MeshGeometry3D oMeshGeometry3D = new MeshGeometry3D();

      oMeshGeometry3D.Positions.Add(new Point3D(0.0, 0.0, 0.0));
      oMeshGeometry3D.Positions.Add(new Point3D(0.0, m_oTextSize.Height, 0.0));
      oMeshGeometry3D.Positions.Add(new Point3D(m_oTextSize.Width, m_oTextSize.Height, 0.0));
      oMeshGeometry3D.Positions.Add(new Point3D(m_oTextSize.Width, 0.0, 0.0));

      // V is flipped relative to Y: the vertex at Y = 0 takes the texture's bottom (v = 1), so the
      // text appears upright.
      oMeshGeometry3D.TextureCoordinates.Add(new Point(0.0, 1.0));
      oMeshGeometry3D.TextureCoordinates.Add(new Point(0.0, 0.0));
      oMeshGeometry3D.TextureCoordinates.Add(new Point(1.0, 0.0));
      oMeshGeometry3D.TextureCoordinates.Add(new Point(1.0, 1.0));

      // Two triangles (0-1-2 and 0-2-3) cover the quad.
      oMeshGeometry3D.TriangleIndices.Add(0);
      oMeshGeometry3D.TriangleIndices.Add(1);
      oMeshGeometry3D.TriangleIndices.Add(2);
      oMeshGeometry3D.TriangleIndices.Add(0);
      oMeshGeometry3D.TriangleIndices.Add(2);
      oMeshGeometry3D.TriangleIndices.Add(3);

      oMeshGeometry3D.Freeze();
      return oMeshGeometry3D;
    }

    public DiffuseMaterial DiffuseMaterial
    {
      // Each read creates a new brush and material bound to the same region, so changes to the
      // region show up in every material.
      get
      {
        VisualBrush oBrush = new VisualBrush(m_oTextRegion);
        DiffuseMaterial oDiffuseMaterial = new DiffuseMaterial(oBrush);
        return oDiffuseMaterial;
      }
    }

    public Size Size
    {
      get { return m_oTextSize; }
    }




    #region IDisposable Members

    /// <summary>
    /// The region passed to the constructor is disposed here, so the caller should not keep using
    /// it afterwards.
    /// </summary>
    public void Dispose()
    {
      if (m_oTextRegion != null)
      {
        m_oTextRegion.Dispose();
      }
    }

    #endregion
  }
}
