/*
 * Builds a WPF mesh for a solid box centred on the origin, with width along X, height along Y and
 * depth along Z. Tessellate places the eight corners, then emits every face as two triangles with
 * six unshared vertices. Each vertex carries its face's normal and a texture coordinate taken from
 * the static tables.
 */
using System.Windows;
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.Drawing3D
{
  internal class Box3D : Shape3D
  {
    /// <summary>
    /// Indexed by face number, in the same order as the rows of m_iaFaces: -X, +Y, +X, -Y, +Z, -Z.
    /// </summary>
    private static readonly Vector3D[] m_vaNormals =
      new Vector3D[]{ // Normals for each face
        new Vector3D(-1, 0, 0),
        new Vector3D(0, 1, 0),
        new Vector3D(1, 0, 0),
        new Vector3D(0, -1, 0),
        new Vector3D(0, 0, 1),
        new Vector3D(0, 0, -1)
                };

    /// <summary>
    /// Each row lists six corner indices (two triangles) for one face. Corners 0–3 lie at the
    /// minimum X and 4–7 at the maximum X. Corners 0, 1, 4, 5 lie at minimum Y; corners 0, 3, 4, 7
    /// lie at minimum Z.
    /// </summary>
    private static readonly int[,] m_iaFaces =
      new int[,]{ // Point indices for triangles on each face
        { 0, 1, 2, 0, 2, 3 },
        { 3, 2, 6, 3, 6, 7 },
        { 7, 6, 5, 7, 5, 4 },
        { 4, 5, 1, 4, 1, 0 },
        { 5, 6, 2, 5, 2, 1 },
        { 7, 4, 0, 7, 0, 3 }
                 };

    /// <summary>
    /// Indexed by the vertex's position (0–5) within its face, so all faces share one mapping.
    /// </summary>
    private static readonly Point[] m_oaTextureCoordinates =
      new Point[]{ // Texture coordinates for each vertex of a face
        new Point(1,0),
        new Point(1,1),
        new Point(0,1),
        new Point(0,1),
        new Point(0,0),
        new Point(1,0)
                 };

    private double m_dWidth;
    private double m_dHeight;
    private double m_dDepth;

    public Box3D(double adWidth, double adHeight, double adDepth)
    {
      m_dWidth = adWidth;
      m_dHeight = adHeight;
      m_dDepth = adDepth;
    }

    public Box3D(Size3D aoBoxSize)
    {
      m_dWidth = aoBoxSize.X;
      m_dHeight = aoBoxSize.Y;
      m_dDepth = aoBoxSize.Z;
    }

    public override MeshGeometry3D Tessellate()
    {
      MeshGeometry3D oMeshGeometry3D = new MeshGeometry3D();

      Point3D[] oaPoints = new Point3D[8];

      double dX = -m_dWidth / 2.0;
      double dEndX = m_dWidth / 2.0;
      double dY = -m_dHeight / 2.0;
      double dEndY = m_dHeight / 2.0;
      double dZ = -m_dDepth / 2.0;
      double dEndZ = m_dDepth / 2.0;

      double dTemp;

      // Swapping keeps each start at or below its end, so a negative size still gives a box that
      // spans the same extent.
      if (dX > dEndX)
      {
        dTemp = dX;
        dX = dEndX;
        dEndX = dTemp;
      }

      if (dY > dEndY)
      {
        dTemp = dY;
        dY = dEndY;
        dEndY = dTemp;
      }

      if (dZ > dEndZ)
      {
        dTemp = dZ;
        dZ = dEndZ;
        dEndZ = dTemp;
      }

      oaPoints[0].X = oaPoints[1].X = oaPoints[2].X = oaPoints[3].X = dX;
      oaPoints[4].X = oaPoints[5].X = oaPoints[6].X = oaPoints[7].X = dEndX;
      oaPoints[0].Y = oaPoints[1].Y = oaPoints[4].Y = oaPoints[5].Y = dY;
      oaPoints[2].Y = oaPoints[3].Y = oaPoints[6].Y = oaPoints[7].Y = dEndY;
      oaPoints[0].Z = oaPoints[3].Z = oaPoints[4].Z = oaPoints[7].Z = dZ;
      oaPoints[1].Z = oaPoints[2].Z = oaPoints[5].Z = oaPoints[6].Z = dEndZ;

      // Draw all six faces: each has two triangles and 6 vertices
      for (int i = 0; i < 6; i++)
      {
        // Vertices are not shared between faces, so each face keeps its own flat normal. This
        // gives 36 positions, and the triangle indices simply count from 0 to 35.
        for (int j = 0; j < 6; j++)
        {
          oMeshGeometry3D.Positions.Add(oaPoints[m_iaFaces[i, j]]);
          oMeshGeometry3D.Normals.Add(m_vaNormals[i]);
          oMeshGeometry3D.TextureCoordinates.Add(m_oaTextureCoordinates[j]);
          oMeshGeometry3D.TriangleIndices.Add(i * 6 + j);
        }
      }

      // Freezing makes the mesh read-only, so it can be shared across models and threads.
      oMeshGeometry3D.Freeze();
      return oMeshGeometry3D;
    }
  }
}
