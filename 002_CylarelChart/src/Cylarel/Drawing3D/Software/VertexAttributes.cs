/*
 * Holds per-vertex input attributes: a normal, a primary color and a material, plus a flag that
 * says whether material data is present. Each field starts as a freshly built value, and only the
 * normal and color can be replaced.
 */
namespace Cylarel.Drawing3D.Software {

    internal class VertexAttributes {
        private bool m_bHaveMaterials;
        private Material m_Material = new Material();
        private Vector3 m_vNormal = new Vector3();
        private ColorValue m_vColor0 = new ColorValue();

        public VertexAttributes() {
        }

        public Vector3 Normal {
            get { return this.m_vNormal; }
            set { this.m_vNormal = value; }
        }

        public ColorValue Color0 {
            get { return this.m_vColor0; }
            set { this.m_vColor0 = value; }
        }

        public Material Material {
            get { return this.m_Material; }
        }

        public bool HaveMaterials {
            get { return this.m_bHaveMaterials; }
            set { this.m_bHaveMaterials = value; }
        }
    }
}
