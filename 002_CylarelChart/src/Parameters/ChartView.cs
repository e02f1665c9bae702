namespace Cylarel.Chart.Parameters
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// View for the chart root node. It edits no attributes and only supplies the icon and the
	/// expansion.
	/// </summary>
	public class ChartView : ParametersBaseView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ChartView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			System.IO.Stream istream = ResourceLoader.GetFileStream("Themes.png");
			if (istream != null)
			{
				m_Images.Add(System.Drawing.Image.FromStream(istream));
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
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public override void InitiateView(XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			// Expands on every call, refresh included, so the root stays open after a reload.
			// ComponentLayoutView expands only on first load.
			aoTreeNode.Expand();
		}
	}
}
