/*
 * Extends the per-node tree data with the object a node shows and the name of the property it came
 * from, alongside the view description, view and image shift kept by TreeNodeProperties.
 */
using System.Xml;

namespace Cylarel.Chart.TreeView
{
    public class ObjectPropertyTreeNodeProperties : TreeNodeProperties
    {
        private object moTreeNodeData;
        /// <summary>
        /// Starts empty, but the constructor overwrites it with whatever name is passed, null
        /// included.
        /// </summary>
        private string m_sPropertyName = "";

        public ObjectPropertyTreeNodeProperties(object nodeData, string propertyName,
            XmlElement viewDescription, IObjectPropertyTreeDataView view, int imageShift)
            : base(viewDescription, view, imageShift)
        {
            moTreeNodeData = nodeData;
            m_sPropertyName = propertyName;
        }
        public object TreeNodeData
        {
            get
            {
                return moTreeNodeData;
            }
            set
            {
                moTreeNodeData = value;
            }
        }
        public string PropertyName {
            get {
                return m_sPropertyName;
            }
            set {
                m_sPropertyName = value;
            }
        }

    }
}
