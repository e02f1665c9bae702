namespace Cylarel.Chart.Drawing3D
{
	using System.Windows.Media.Media3D;
	/// <summary>
	/// Represents an arbitrary solid defined by a polyhedron surface passed as 
	/// parameter during the construction of this object.
	/// </summary>
	/// <remarks>
	/// This class is used to build a shape object that isn't primitive. Examples of building
	/// this object are the bar chart shapes in 3D 
	/// </remarks>
	internal class Mesh3D : Shape3D
	{
        private MeshGeometry3D m_oMesh;
       
        public Mesh3D(MeshGeometry3D aoMesh)
        {
            m_oMesh = aoMesh;
        }

        /// <summary>
        /// The stored mesh is returned unchanged, so any change to it is seen by every user of this
        /// shape.
        /// </summary>
        public override MeshGeometry3D Tessellate()
        {
            return m_oMesh;
        }
	}
}
