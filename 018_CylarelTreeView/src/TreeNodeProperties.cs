/*
 * Holds the settings for one tree node: the XML element that describes its view, the view object,
 * and an offset for its image indices. All three are plain read/write state. Whether the node
 * loads on demand is read from the description element each time it is asked.
 */
namespace Cylarel.TreeView
{
    using System.Xml;

    /// <summary>
    /// Summary description for TreeNodeProperties.
    /// </summary>
    public class TreeNodeProperties
    {
		protected XmlElement m_xViewDescription;
        protected IDataView  moView;
		protected int  m_iImagesShift;

		/// <summary>
		/// Shared instance that has no description, no view and an image shift of -1.
		/// </summary>
		public static TreeNodeProperties Empty = 
			new TreeNodeProperties(null, null, -1);

		public TreeNodeProperties(XmlElement axViewDescription, IDataView aoView, int aiImageShift)
		{
			m_xViewDescription = axViewDescription;
			moView = aoView;
			m_iImagesShift = aiImageShift;
		}

        public IDataView View
		{
			get
			{
				return moView;
			}
			set
			{
				moView = value;
			}
		}

		public XmlElement ViewDescription
		{
			get
			{
				return m_xViewDescription;
			}
			set
			{
				m_xViewDescription = value;
			}
		}

		public int ImageShift
		{
			get
			{
				return m_iImagesShift;
			}
			set
			{
				m_iImagesShift = value;
			}
		}

		public bool LoadOnDemain
		{
			get
			{
            // The comparison with "True" is exact and case-sensitive. A value of "true" gives
            // false, and a missing attribute reads as an empty string, which also gives false.
            return m_xViewDescription.GetAttribute("LoadOnDemand") == bool.TrueString;
			}
		}
    }
}
