/*
 * Holds what a tree node needs about its view: the XML view description, the view instance and an
 * image index shift, each replaceable through a setter.
 */
using System.Xml;
using System.Windows.Forms;

namespace Cylarel.Chart.TreeView
{
    public class TreeNodeProperties
    {
        protected XmlElement m_xViewDescription;
        protected IDataView moView;
        protected int m_iImagesShift;

        public TreeNodeProperties(XmlElement viewDescription, IDataView view, int imageShift)
        {
            m_xViewDescription = viewDescription;
            moView = view;
            m_iImagesShift = imageShift;
        }

        public IDataView View
        {
            get {
                return moView;
            }
            set {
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

        public int ImageShift {
            get {
                return m_iImagesShift;
            }
            set {
                m_iImagesShift = value;
            }
        }

        /// <summary>
        /// True only when the LoadOnDemand attribute is exactly "True". A missing attribute reads
        /// as an empty string, and lower-case "true" also gives false. A null description throws
        /// here.
        /// </summary>
        public bool LoadOnDemain
        {
            get
            {
                return m_xViewDescription.GetAttribute("LoadOnDemand") == bool.TrueString;
            }
        }

        /// <summary>
        /// One shared instance with no description or view and a shift of -1; using its setters
        /// changes it for every user.
        /// </summary>
        public static TreeNodeProperties Empty = new TreeNodeProperties(null, null, -1);
    }
}
