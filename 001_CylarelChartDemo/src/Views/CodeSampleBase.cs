using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Cylarel.Chart.Parameters;
using Cylarel.TreeView;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// The view shows the code in the current parameters.
	/// This class also shows the chart, so it builds the left
	/// half of the application.
	/// The parameters can be selected by code, in this code sample
	/// we can see how the chart parameters created.
	/// </summary>
	public class CodeSampleBase : DemoBaseView
	{
		protected System.Windows.Forms.Panel pnlInformation;
		private System.Windows.Forms.Splitter splitter1;
		protected System.Windows.Forms.Panel pnlChartAndParams;
		protected System.Windows.Forms.TabControl tcCode;
		private System.Windows.Forms.TabPage tpDescription;
		private System.Windows.Forms.RichTextBox rtbDescription;
		private System.Windows.Forms.TabPage tpCSharp;
		private System.Windows.Forms.RichTextBox rtbCSharp;
		private System.Windows.Forms.TabPage tpVBNet;
		private System.Windows.Forms.RichTextBox rtbVBNet;
		protected ChartToolbar chartToolbar;
		/// <summary>
		/// The toolbar's structure, for the views that show the toolbar.
		/// </summary>
		protected XmlDocument m_xmlToolbar;
		protected System.Windows.Forms.Panel pnlParameters;
		protected System.Windows.Forms.Splitter splitter2;
		protected System.Windows.Forms.Panel pnlChart;
		protected System.Windows.Forms.RichTextBox rtbChartXml;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initialize a new instance of the CodeSampleBase class.
		/// </summary>
		public CodeSampleBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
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
			this.pnlInformation = new System.Windows.Forms.Panel();
			this.tcCode = new System.Windows.Forms.TabControl();
			this.tpDescription = new System.Windows.Forms.TabPage();
			this.rtbDescription = new System.Windows.Forms.RichTextBox();
			this.tpCSharp = new System.Windows.Forms.TabPage();
			this.rtbCSharp = new System.Windows.Forms.RichTextBox();
			this.tpVBNet = new System.Windows.Forms.TabPage();
			this.rtbVBNet = new System.Windows.Forms.RichTextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlChartAndParams = new System.Windows.Forms.Panel();
			this.pnlChart = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.pnlParameters = new System.Windows.Forms.Panel();
			this.chartToolbar = new ChartToolbar();
			this.pnlInformation.SuspendLayout();
			this.tcCode.SuspendLayout();
			this.tpDescription.SuspendLayout();
			this.tpCSharp.SuspendLayout();
			this.tpVBNet.SuspendLayout();
			this.pnlChartAndParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Controls.Add(this.tcCode);
			this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlInformation.Location = new System.Drawing.Point(0, 316);
			this.pnlInformation.Name = "pnlInformation";
			this.pnlInformation.Size = new System.Drawing.Size(680, 184);
			this.pnlInformation.TabIndex = 0;
			// 
			// tcCode
			// 
			this.tcCode.Controls.Add(this.tpDescription);
			this.tcCode.Controls.Add(this.tpCSharp);
			this.tcCode.Controls.Add(this.tpVBNet);
			this.tcCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcCode.Location = new System.Drawing.Point(0, 0);
			this.tcCode.Name = "tcCode";
			this.tcCode.SelectedIndex = 0;
			this.tcCode.Size = new System.Drawing.Size(680, 184);
			this.tcCode.TabIndex = 1;
			// 
			// tpDescription
			// 
			this.tpDescription.Controls.Add(this.rtbDescription);
			this.tpDescription.Location = new System.Drawing.Point(4, 22);
			this.tpDescription.Name = "tpDescription";
			this.tpDescription.Size = new System.Drawing.Size(672, 158);
			this.tpDescription.TabIndex = 0;
			this.tpDescription.Text = "Description";
			// 
			// rtbDescription
			// 
			this.rtbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbDescription.Location = new System.Drawing.Point(0, 0);
			this.rtbDescription.Name = "rtbDescription";
			this.rtbDescription.ReadOnly = true;
			this.rtbDescription.Size = new System.Drawing.Size(672, 158);
			this.rtbDescription.TabIndex = 0;
			this.rtbDescription.Text = "";
			// 
			// tpCSharp
			// 
			this.tpCSharp.Controls.Add(this.rtbCSharp);
			this.tpCSharp.Location = new System.Drawing.Point(4, 22);
			this.tpCSharp.Name = "tpCSharp";
			this.tpCSharp.Size = new System.Drawing.Size(672, 158);
			this.tpCSharp.TabIndex = 1;
			this.tpCSharp.Text = "C#";
			this.tpCSharp.Visible = false;
			// 
			// rtbCSharp
			// 
			this.rtbCSharp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbCSharp.Location = new System.Drawing.Point(0, 0);
			this.rtbCSharp.Name = "rtbCSharp";
			this.rtbCSharp.ReadOnly = true;
			this.rtbCSharp.Size = new System.Drawing.Size(672, 158);
			this.rtbCSharp.TabIndex = 0;
			this.rtbCSharp.Text = "";
			// 
			// tpVBNet
			// 
			this.tpVBNet.Controls.Add(this.rtbVBNet);
			this.tpVBNet.Location = new System.Drawing.Point(4, 22);
			this.tpVBNet.Name = "tpVBNet";
			this.tpVBNet.Size = new System.Drawing.Size(672, 158);
			this.tpVBNet.TabIndex = 2;
			this.tpVBNet.Text = "VB.NET";
			this.tpVBNet.Visible = false;
			// 
			// rtbVBNet
			// 
			this.rtbVBNet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbVBNet.Location = new System.Drawing.Point(0, 0);
			this.rtbVBNet.Name = "rtbVBNet";
			this.rtbVBNet.ReadOnly = true;
			this.rtbVBNet.Size = new System.Drawing.Size(672, 158);
			this.rtbVBNet.TabIndex = 0;
			this.rtbVBNet.Text = "";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 313);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(680, 3);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// pnlChartAndParams
			// 
			this.pnlChartAndParams.Controls.Add(this.pnlChart);
			this.pnlChartAndParams.Controls.Add(this.splitter2);
			this.pnlChartAndParams.Controls.Add(this.pnlParameters);
			this.pnlChartAndParams.Controls.Add(this.chartToolbar);
			this.pnlChartAndParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChartAndParams.Location = new System.Drawing.Point(0, 0);
			this.pnlChartAndParams.Name = "pnlChartAndParams";
			this.pnlChartAndParams.Size = new System.Drawing.Size(680, 313);
			this.pnlChartAndParams.TabIndex = 2;
			// 
			// pnlChart
			// 
			this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart.Location = new System.Drawing.Point(0, 40);
			this.pnlChart.Name = "pnlChart";
			this.pnlChart.Size = new System.Drawing.Size(445, 273);
			this.pnlChart.TabIndex = 6;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(445, 40);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 273);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// pnlParameters
			// 
			this.pnlParameters.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlParameters.Location = new System.Drawing.Point(448, 40);
			this.pnlParameters.Name = "pnlParameters";
			this.pnlParameters.Size = new System.Drawing.Size(232, 273);
			this.pnlParameters.TabIndex = 4;
			// 
			// chartToolbar
			// 
			this.chartToolbar.BackgroundColor = System.Drawing.Color.Empty;
			this.chartToolbar.Chart = null;
			this.chartToolbar.ChartDocument = null;
			this.chartToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.chartToolbar.Location = new System.Drawing.Point(0, 0);
			this.chartToolbar.Name = "chartToolbar";
			this.chartToolbar.Size = new System.Drawing.Size(680, 40);
			this.chartToolbar.TabIndex = 3;
			this.chartToolbar.Visible = false;
			// 
			// CodeSampleBase
			// 
			this.Controls.Add(this.pnlChartAndParams);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlInformation);
			this.Name = "CodeSampleBase";
			this.Size = new System.Drawing.Size(680, 500);
			this.pnlInformation.ResumeLayout(false);
			this.tcCode.ResumeLayout(false);
			this.tpDescription.ResumeLayout(false);
			this.tpCSharp.ResumeLayout(false);
			this.tpVBNet.ResumeLayout(false);
			this.pnlChartAndParams.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initiate the view to the current chart values.
		/// Will be called only once - when the demo loaded.
		/// </summary>
		/// <param name="axElement">The view configuration element.</param>
		/// <param name="aoTreeNode">The selected node.</param>
		/// <param name="abFromRefresh">True if the view initiated by Refresh.</param>
		public override void InitiateView(
			XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			
			// Pages for AddPage elements are only created here; ShowView fills their text each
			// time the view is shown.
			XmlNodeList oList = mxViewData.SelectNodes("AddPage");
			TabPage tpAdd;
			RichTextBox rtbAdd;
			foreach(XmlElement xElement in oList)
			{
				tpAdd= new TabPage(xElement.GetAttribute("Text"));
				rtbAdd= new RichTextBox();
				rtbAdd.Dock = DockStyle.Fill;
				rtbAdd.Location=new System.Drawing.Point(0, 0);
				rtbAdd.Name = "lrtbInfo";
				rtbAdd.ReadOnly = true;
				rtbAdd.Size = new System.Drawing.Size(672, 158);
				rtbAdd.TabIndex = 0;
				rtbAdd.Text = "";
				tpAdd.Controls.Add(rtbAdd);
				// The Tag holds the page's RichTextBox so ShowView can reach it without searching
				// the page's controls.
				tpAdd.Tag = rtbAdd;
				tcCode.TabPages.Add(tpAdd);
			}

			// in all the code sample pages add Chart XML tab page
			tpAdd= new TabPage("Chart XML");
			// This tab is added after all AddPage tabs, so Chart XML is always the last page.
			rtbChartXml= new RichTextBox();
			rtbChartXml.Dock = DockStyle.Fill;
			rtbChartXml.Location=new System.Drawing.Point(0, 0);
			rtbChartXml.Name = "rtbChartXml";
			rtbChartXml.ReadOnly = true;
			rtbChartXml.Size = new System.Drawing.Size(672, 158);
			rtbChartXml.TabIndex = 0;
			rtbChartXml.Text = "";
			tpAdd.Controls.Add(rtbChartXml);
			tpAdd.Tag = rtbChartXml;
			tcCode.TabPages.Add(tpAdd);

			LoadData();

		}

		/// <summary>
		/// Show the view to the current chart values.
		/// Will be called every time the demo needed to be shown.
		/// This method also called from the action on the chart control
		/// (zoom, animation, flip 3d, Z rotation, Rotation, Tilt and Back/Left/Right/Bottom walls).
		/// </summary>
		/// <param name="axElement">The view configuration element.</param>
		/// <param name="abFromRefresh">True if the view initiated by Refresh.</param>
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);

			chartControl.ContextMenuEnabled = false;
			
			// Adding the shared chart control here moves it out of any panel that held it before.
			pnlChart.Controls.Add(chartControl);

			// The Group attribute names all three RTF files. For Group "X" they are
			// Description\X.rtf, CSharp\X-cs.rtf and VBNET\X-vb.rtf.
			string lsFileName = mxViewData.GetAttribute("Group");
			//load the description
			Stream loStream = ResourceLoader.GetFileStream("Code Samples\\Description\\" + lsFileName + ".rtf");
			rtbDescription.LoadFile(loStream, RichTextBoxStreamType.RichText);
			loStream.Close();
			//load the code (CSharp)
			loStream = ResourceLoader.GetFileStream("Code Samples\\CSharp\\" + lsFileName + "-cs.rtf");
			rtbCSharp.LoadFile(loStream, RichTextBoxStreamType.RichText);
			loStream.Close();
			//load the code (VB.NET)
			loStream = ResourceLoader.GetFileStream("Code Samples\\VBNET\\" + lsFileName + "-vb.rtf");
			rtbVBNet.LoadFile(loStream, RichTextBoxStreamType.RichText);
			loStream.Close();

			//add the additional pages from the view data
			//all the information taken from file, there is no Rich text box in
			//the code, all the handling is done in this method.
			XmlNodeList oList = mxViewData.SelectNodes("AddPage");
			int lnPages = 0;
			TabPage tpAdd;
			RichTextBox rtbAdd;
			foreach(XmlElement xElement in oList)
			{
				// Tabs 0 to 2 are Description, C# and VB.NET. InitiateView appended one tab per
				// AddPage element in document order, so the nth AddPage maps to tab 3+n. This
				// holds only while the AddPage list matches the one used in InitiateView.
				tpAdd = tcCode.TabPages[3+lnPages++];
				rtbAdd = (RichTextBox)tpAdd.Tag;
				loStream = ResourceLoader.GetFileStream(xElement.GetAttribute("File"));
				// Extra pages are read as plain text, unlike the three RTF pages above.
				rtbAdd.LoadFile(loStream, RichTextBoxStreamType.PlainText);
				loStream.Close();
			}

			// add the Chart XML to the last tab page
			ShowChartDocument();

			// The document is assigned before Draw so the chart renders the current parameters.
			chartControl.ChartDocument=m_xmlChart;
			chartControl.Draw();
		}

		/// <summary>
		/// Gets the name of the view.
		/// </summary>
		public override string ViewName
		{
			get
			{
				return mxViewData.GetAttribute("Name");
			}
		}


		/// <summary>
		/// Display the chart document's content.
		/// </summary>
		protected void ShowChartDocument()
		{
			try
			{
				StringBuilder lsb=new StringBuilder();
				StringWriter loW=new StringWriter(lsb);
				XmlTextWriter loXW=new XmlTextWriter(loW);
				// Each nesting level is indented by one tab character.
				loXW.Formatting=Formatting.Indented;
				loXW.Indentation=1;
				loXW.IndentChar='\t';
				m_xmlChart.WriteTo(loXW);
				rtbChartXml.Text=lsb.ToString();
			}
			catch(Exception exp)
			{
				string lsErr=exp.Message;
			}
		}
		/// <summary>
		/// Shows the parameters view of a layout element of the chart document in a dialog; on OK
		/// the edits are written into the document and the chart is drawn from it.
		/// </summary>
		protected void ShowParameters(XmlElement axElement)
		{
			IXmlTreeDataView loView = ParametersBaseView.GetViewByElement(axElement);
			if (loView == null)
				return;
			if (RegionParametersForm.ShowParameters(loView, axElement))
			{
				ValueChanged(loView, EventArgs.Empty);
			}
		}

		/// <summary>
		/// True when both elements have the same attributes with the same values (their children
		/// are not compared).
		/// </summary>
		protected bool CompareElements(XmlElement axFirst, XmlElement axSecond)
		{
			if (axFirst.Attributes.Count != axSecond.Attributes.Count)
				return false;
			foreach (XmlAttribute loAttribute in axFirst.Attributes)
			{
				if (axSecond.GetAttribute(loAttribute.Name) != loAttribute.Value
					|| !axSecond.HasAttribute(loAttribute.Name))
					return false;
			}
			return true;
		}

		protected override void ValueChanged(object sender, System.EventArgs e)
		{
			base.ValueChanged (sender, e);
			// During initialization the Chart XML tab is not rebuilt for every control being set;
			// afterwards each change refreshes it.
			if(!m_bInitMode)
				ShowChartDocument();
		}
	}
}
