namespace Cylarel.TreeView
{
	using System.Xml;
	using System.Windows.Forms;

	/// <summary>
	/// XmlTreeView extended tree node properties class.
	/// </summary>
	public class XmlTreeNodeProperties : TreeNodeProperties
	{
		/// <summary>
		/// The data element this node edits. The view description and view go to the base class.
		/// </summary>
		private XmlElement m_xTreeNodeData;

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="axTreeNodeData">Corresponds data</param>
		/// <param name="axViewDescription">View description</param>
		/// <param name="aoView">View (semsitive)</param>
		/// <param name="aiImageShift"></param>
		public XmlTreeNodeProperties(XmlElement axTreeNodeData, XmlElement axViewDescription, IXmlTreeDataView aoView, int aiImageShift) : base(axViewDescription, aoView, aiImageShift)
		{
			// The element reference is stored as given, so edits through TreeNodeData change the
			// caller's document.
			m_xTreeNodeData = axTreeNodeData;
		}

		/// <summary>
		/// Corresponds to data.
		/// </summary>
		public XmlElement TreeNodeData
		{
			get
			{
				return m_xTreeNodeData;
			}
			set
			{
				m_xTreeNodeData = value;
			}
		}
	}

	/// <summary>
	/// XmlTreeView extended tree node properties class.
	/// </summary>
	public class ObjectPropertyTreeNodeProperties : TreeNodeProperties
	{
		/// <summary>
		/// The object whose property this node shows; PropertyName names that property.
		/// </summary>
		private object m_oTreeNodeData;
		private string m_sPropertyName="";

		/// <summary>
		/// Creates new nstance.
		/// </summary>
		/// <param name="aoTreeNodeData">Corresponds data</param>
		/// <param name="asPropertyName">Corresponds data</param>
		/// <param name="axViewDescription">View description</param>
		/// <param name="aoView">View (semsitive)</param>
		/// <param name="aiImageShift"></param>
		public ObjectPropertyTreeNodeProperties(object aoTreeNodeData, string asPropertyName, XmlElement axViewDescription, IObjectPropertyTreeDataView aoView, int aiImageShift) : base(axViewDescription, aoView, aiImageShift)
		{
			m_oTreeNodeData = aoTreeNodeData;
			// The constructor always overwrites the empty default, so PropertyName is null if null
			// is passed.
			m_sPropertyName = asPropertyName;
		}

		/// <summary>
		/// Corresponds to data.
		/// </summary>
		public object TreeNodeData
		{
			get
			{
				return m_oTreeNodeData;
			}
			set
			{
				m_oTreeNodeData = value;
			}
		}

		/// <summary>
		/// Corresponds to property name.
		/// </summary>
		public string PropertyName
		{
			get
			{
				return m_sPropertyName;
			}
			set
			{
				m_sPropertyName = value;
			}
		}
	}
}
