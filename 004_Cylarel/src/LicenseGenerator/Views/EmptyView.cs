/*
 * Shows a product or version tree node as a label with one of two icons. The constructor loads the
 * icons from resources. InitiateView reads the node's XML element and picks the label and the icon
 * index. All four image-index properties return that one index, so the icon stays the same whether
 * the node is selected or expanded.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing;
using Cylarel.TreeView;

namespace Cylarel.LicenseGenerator.Views
{
	/// <summary>
	/// Tree view for product and version nodes that shows only a name and an icon.
	/// </summary>
	public class EmptyView : TreeDataViewBase
	{
		private string m_sViewName;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Holds the Product image and then the Version image. An image is added only if its stream
		/// was found.
		/// </summary>
		protected ArrayList m_Images = new ArrayList();

		private int m_iImageIndex = 0;

		public EmptyView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			System.IO.Stream oStream = ResourceLoader.GetFileStream("Product.png");
			if(oStream != null)
			{
				m_Images.Add(Image.FromStream(oStream));
			}
			
			oStream = ResourceLoader.GetFileStream("Version.png");
			if(oStream != null)
			{
				m_Images.Add(Image.FromStream(oStream));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region Implementation of IDataView
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;
			// An element named anything other than Product or Version keeps the name and index
			// from the previous call.
			switch(mxViewData.LocalName)
			{
				case "Product":
					m_iImageIndex = 0;
					m_sViewName = mxViewData.GetAttribute("Name");
					break;
				case "Version":
					m_iImageIndex = 1;
					m_sViewName = string.Format("{0}.{1}.{2}.{3}", mxViewData.GetAttribute("Major"), mxViewData.GetAttribute("Minor"), mxViewData.GetAttribute("Build"), mxViewData.GetAttribute("Revision"));
					break;

			}
			m_bInitMode = false;
		}

		public override string ViewName
		{
			get
			{
				return m_sViewName;
			}
		}

		public override ArrayList ViewImages
		{
			get
			{
				return m_Images;
			}
		}

		/// <summary>
		/// Returns the same index as the other three image-index properties.
		/// </summary>
		public override int UnselectedImageIndex
		{
			get
			{
				return m_iImageIndex;
			}
		}

		public override int SelectedImageIndex
		{
			get
			{
				return m_iImageIndex;
			}
		}

		public override int ExpandedUnselectedImageIndex
		{
			get
			{
				return m_iImageIndex;
			}
		}
		#endregion
		
		public override int ExpandedSelectedImageIndex
		{
			get
			{
				return m_iImageIndex;
			}
		}
		
	}
}
