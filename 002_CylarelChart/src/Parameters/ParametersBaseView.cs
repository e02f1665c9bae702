/*
 * Shared base for the chart parameter pages; each page is bound to one element of a chart XML
 * document and, optionally, to a node of an XmlTreeView. GetViewByElement maps an element name to
 * the page that edits it. The add and delete helpers change the edited document and then mirror
 * the change into the preview ChartControl's own document, finding the matching node by its
 * Chart.System.ID attribute. UpdatePreview instead copies the whole edited document into the
 * preview, or raises UpdateChart when the page has no tree node. Preview work is skipped while
 * m_bInitMode is set.
 */
using System;
using System.ComponentModel;

using System.Collections;
using System.Xml;
using System.Windows.Forms;

using Cylarel.TreeView;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	using XmlTreeView = Cylarel.Chart.TreeView.XmlTreeView;
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;
	public class ParametersBaseView : TreeDataViewBase
	{
		/// <summary>
		/// Several element names share one page: Fill, WhiteFill and BlackFill get a FillView, Area
		/// and Line get a LineView, and Category and Series get an AxisView. Any name not listed
		/// falls through the switch and yields null.
		/// </summary>
		public static IXmlTreeDataView GetViewByElement(XmlElement axElement)
		{
			IXmlTreeDataView loView = null;

			switch(axElement.LocalName)
			{
				case "Frame":
					loView = new FrameView();
					break;
				case "Layout":
					loView = new LayoutView();
					break;
				// Titles and Footers hold TextBlock elements; an axis title is a TextBlock written
				// as Title.
				case "TextBlock":
				case "Title":
					loView = new TitleView();
					break;
				case "Style":
					loView = new StyleView();
					break;
				case "Font":
					loView = new FontView();
					break;
				case "Fill":
				case "WhiteFill":
				case "BlackFill":
					loView = new FillView();
					break;
				case "Legend":
					loView = new LegendView();
					break;
				case "PlotArea":
					loView = new PlotAreaView();
					break;
				case "Element":
					loView = new ElementView();
					break;
				case "ScaleAndGrid":
					loView = new ScaleAndGridView();
					break;
				case "Grid":
					loView = new GridView();
					break;
				case "Scale":
					loView = new ScaleView();
					break;
				case "Label":
					loView = new LabelView();
					break;
				case "Category":
				case "Series":
					loView = new AxisView();
					break;
				case "ElementLabel":
					loView = new ElementLabelView();
					break;
				case "Tooltip":
					loView = new TooltipView();
					break;
				case "Area":
				case "Line":
					loView = new LineView();
					break;
				case "Bubble":
					loView = new BubbleView();
					break;
				case "Doughnut":
					loView = new DoughnutView();
					break;
				case "Funnel":
					loView = new FunnelView();
					break;
				case "Kagi":
					loView = new KagiView();
					break;
				case "Renko":
					loView = new RenkoView();
					break;
				case "StepLine":
					loView = new StepLineView();
					break;
				case "Pie3D":
					loView = new Pie3DView();
					break;
				case "Pyramid3D":
					loView = new Pyramid3DView();
					break;
				case "FinancialBar":
					loView = new FinancialBarView();
					break;
				case "JapaneseCandlestick":
					loView = new JapaneseCandlestickView();
					break;
				case "Transformation":
					loView = new TransformationView();
					break;
				case "CoordinatePlane":
					loView = new CoordinatePlaneView();
					break;
				case "Lighting":
					loView = new LightingView();
					break;
				case "Parameters3D":
					loView = new Parameters3DView();
					break;

			}
			return loView;
		}

		/// <summary>
		/// Raised with null event data by UpdatePreview, and only when the page has no tree node.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when chart update shold be performed.")]
		public event UpdateChartDelegate UpdateChart;

		/// <summary>
		/// The page's size at the time InitiateView last ran.
		/// </summary>
		protected System.Drawing.Size m_OriginalSize;
		/// <summary>
		/// Tree icons returned through ViewImages. Subclass constructors fill this list, and their
		/// image index properties index into it.
		/// </summary>
		protected System.Collections.ArrayList m_Images = new System.Collections.ArrayList();
		/// <summary>
		/// Index from the nearest Layout ancestor, recomputed on each InitiateView; 0 when there is
		/// no such ancestor.
		/// </summary>
		protected int m_iLayoutIndex = 0;
		private System.ComponentModel.IContainer components = null;

		public ParametersBaseView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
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
			components = new System.ComponentModel.Container();
		}
		#endregion

		public override string ViewName
		{
			get { return mxViewData.LocalName; }
		}

		public override System.Collections.ArrayList ViewImages
		{
			get { return m_Images; }
		}
		public override int UnselectedImageIndex
		{
			get { return 0; }
		}
		public override int SelectedImageIndex
		{
			get { return 0; }
		}
		public override int ExpandedUnselectedImageIndex
		{
			get { return 0; }
		}
		public override int ExpandedSelectedImageIndex
		{
			get { return 0; }
		}
		
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			
			m_OriginalSize = Size;
			m_iLayoutIndex = GetLayoutIndex();
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);
		}

		protected void SetRemoveAttribute(XmlElement axElement, string asAttribute, string asValue)
		{
			// An empty string removes the attribute, so a cleared text box leaves no empty
			// attribute in the XML.
			if(asValue != string.Empty)
			{
				axElement.SetAttribute(asAttribute, asValue);
			}
			else
			{
				axElement.RemoveAttribute(asAttribute);
			}
		}

		protected void AddTreeNode(string asNodeName, IXmlTreeDataView aoView)
		{
			XmlElement loElement = (XmlElement)mxViewData.AppendChild(mxViewData.OwnerDocument.CreateElement(asNodeName));
			
			// The ID is assigned before the element is imported into the preview below, so the
			// copy carries the same attributes.
			Layouts.BaseLayoutComponent.SetUniqueID(loElement);

			if (aoView != null)
			{
				AddChildView(aoView, loElement);
				((Control)aoView).Enabled = true;
			}

			// With a tree, the node is added and refreshed, and the parent's last child node is
			// then selected, which is the new node when the tree appends it at the end. Without a
			// tree, the bound view is initiated directly with no node.
			if (moTreeNode != null)
			{
				XmlTreeView loTreeView = (XmlTreeView)moTreeNode.TreeView;
				loTreeView.AddTreeNode(moTreeNode, loElement);
				loTreeView.FireRefresh(moTreeNode, true, true, true);

				loTreeView.SelectNode(moTreeNode.Nodes[moTreeNode.Nodes.Count - 1]);
			}
			else if (aoView != null)
			{
				aoView.InitiateView(loElement, null, false);
			}

			// Mirrors the addition into the preview: the preview element whose Chart.System.ID
			// equals this page's element receives a deep copy of the new child, and the layout is
			// regenerated and redrawn. A FileNotFoundException while redrawing is swallowed, so
			// the edit itself stands. This step is skipped in init mode or without a tree node,
			// because the preview control is then null.
			ChartControl loChartControl = GetPreviewChartControl();
			if (loChartControl != null)
			{
				XmlDocument loDocument = loChartControl.ChartDocument;
				XmlElement  loElementParent;
				loElementParent = (XmlElement)loDocument.SelectSingleNode("//*[@Chart.System.ID='" + mxViewData.GetAttribute("Chart.System.ID") + "']");
				if (loElementParent != null)
				{
					loElementParent.AppendChild(loDocument.ImportNode(loElement, true));
					try
					{
						loChartControl.RegenerateLayout(true);
						loChartControl.Draw();
					}
					catch (System.IO.FileNotFoundException)
					{
					}
				}
			}

			
		}

		protected void DeleteViewNode()
		{
			//remove from parent and
			XmlElement loParentElement = (XmlElement)mxViewData.ParentNode;
			// The element is detached before the preview lookup, but it keeps its attributes, so
			// its Chart.System.ID still finds the preview copy below.
			mxViewData.ParentNode.RemoveChild(mxViewData);
			//refresh tree or show Parent data view

			if (moTreeNode != null)
			{
				//update preview chart if necessary
				ChartControl loChartControl = GetPreviewChartControl();
				if (loChartControl != null)
				{
					XmlDocument loDocument = loChartControl.ChartDocument;
					XmlElement  loElementParent;
					loElementParent = (XmlElement)loDocument.SelectSingleNode("//*[@Chart.System.ID='" + mxViewData.GetAttribute("Chart.System.ID") + "']");
					if (loElementParent != null)
					{
						// Here the lookup matches the deleted element's own copy in the preview,
						// and that copy is removed from its parent.
						loElementParent.ParentNode.RemoveChild(loElementParent);
						try
						{
							loChartControl.RegenerateLayout(true);
							loChartControl.Draw();
						}
						catch (System.IO.FileNotFoundException)
						{
						}
					}
				}

				TreeNode loParentNode = moTreeNode.Parent;
				XmlTreeView loTreeView = (XmlTreeView)loParentNode.TreeView;
				TreeNode loSelectNode;

				// The node to select afterwards is chosen before the removal: the next sibling,
				// else the previous sibling, else the parent.
				if (moTreeNode.NextNode != null)
				{
					loSelectNode = moTreeNode.NextNode;
				}
				else
				{
					if (moTreeNode.PrevNode != null)
					{
						loSelectNode = moTreeNode.PrevNode;
					}
					else
					{
						loSelectNode = loParentNode;
					}
				}

				loParentNode.Nodes.Remove(moTreeNode);
				loTreeView.FireRefresh(loParentNode, true, true, true);
				loTreeView.SelectNode(loSelectNode);
			}
			else
			{
				((IXmlTreeDataView)Parent).ShowView(loParentElement, false);
			}
		}

		protected XmlElement GetLayoutXmlElement()
		{
			XmlElement loLayoutElement = mxViewData;
			// Walks up the parent elements until it reaches a Layout or the document root. For
			// Chart/Layout/PlotArea/Element it stops at Layout. An element with no Layout ancestor
			// reaches the root and yields null, and so does a root that is itself named Layout.
			while(loLayoutElement != mxViewData.OwnerDocument.DocumentElement && loLayoutElement.LocalName != "Layout")
			{
				loLayoutElement = (XmlElement)loLayoutElement.ParentNode;
			}

			if(loLayoutElement == mxViewData.OwnerDocument.DocumentElement)
			{
				//If no Layout element found return null.
				loLayoutElement = null;
			}
			return loLayoutElement;
		}

		protected int GetLayoutIndex()
		{
			XmlElement loLayoutElement = GetLayoutXmlElement();
			int liLayoutIndex = 0;

			if(loLayoutElement != null)
			{
				// Reads Cylarel.Chart.Index through ResourceLoader.GetInteger with 0 as the
				// fallback argument; the result is also 0 when there is no Layout ancestor.
				liLayoutIndex = ResourceLoader.GetInteger(loLayoutElement.GetAttribute("Cylarel.Chart.Index"), 0);
			}
			return liLayoutIndex;
		}

		protected ChartParameters GetChartParameters()
		{
			// Climbs the control parents from the tree view to the first ChartParameters and
			// returns null if none encloses it. moTreeNode must be set.
			XmlTreeView loTree = (XmlTreeView)moTreeNode.TreeView;
			Control loParent = loTree;
			while(!(loParent is ChartParameters) && loParent != null)
			{
				loParent = loParent.Parent;
			}

			return (ChartParameters)loParent;
		}

		protected ChartControl GetPreviewChartControl()
		{
			//If this happens in init mode the chartpatameters are not fully initialized, so return null.
			ChartControl loChartControl = null;
			// Also null for pages without a tree node, or when no ChartParameters control encloses
			// the tree.
			if(m_bInitMode == false && moTreeNode != null)
			{
				 XmlTreeView loTree = (XmlTreeView)moTreeNode.TreeView;
				 ChartParameters loParameters = GetChartParameters();
				 if(loParameters != null)
				 {
					 loChartControl = loParameters.PreviewChart;
				 }
			}
			return loChartControl;
		}

		protected BaseLayoutComponent GetLayoutElement()
		{
			return GetLayoutElement(mxViewData);
		}

		protected BaseLayoutComponent GetLayoutElement(XmlElement axLayoutElement)
		{
			BaseLayoutComponent loLayoutElement = null;
			if(m_bInitMode == false)
			{
				ChartControl loChartControl = GetPreviewChartControl();
				if(loChartControl != null)
				{
					// Maps an XML element to its runtime layout object in the preview chart's
					// Charts; null in init mode or when there is no preview.
					loLayoutElement = BaseLayoutComponent.GetComponent(loChartControl.Charts, axLayoutElement);
				}
			}
			return loLayoutElement;
		}


		/// <summary>
		/// Attributes whose names start with "Cylarel." are not copied.
		/// </summary>
		protected void CopyAttributes(XmlElement axSource, XmlElement axDestination)
		{
			// Attributes are copied by local name, so any namespace prefix is dropped. Destination
			// attributes with the same name are overwritten, and the others are kept.
			foreach(XmlAttribute loAttribute in axSource.Attributes)
			{
				if(loAttribute.LocalName.StartsWith("Cylarel.") == false)
				{
					axDestination.SetAttribute(loAttribute.LocalName, loAttribute.Value);
				}
			}
		}

		protected void UpdatePreview()
		{
			//This method is called when changes are done for a parameter.
			if(m_bInitMode == false)
			{
				if(moTreeNode != null)
				{
					XmlTreeView loTree = (XmlTreeView)moTreeNode.TreeView;
					ChartParameters loParameters = GetChartParameters();
					// The tree changes are applied before the snapshot is taken. The whole edited
					// document is then deep-copied into a new XmlDocument, so the preview gets its
					// own nodes instead of sharing the editor's.
					loTree.ApplyChanges(moTreeNode, false, ExpandState.EXPANDED);
					XmlDocument loDocument = new XmlDocument();
					loDocument.AppendChild(loDocument.ImportNode(mxViewData.OwnerDocument.DocumentElement, true));

					if(loParameters != null)
					{
						try
						{
							loParameters.PreviewChart.ChartDocument = loDocument ;
							loParameters.PreviewChart.Draw();
						}
						catch (System.IO.FileNotFoundException)
						{
						}
					}
				}
				else if(UpdateChart != null)
				{
					UpdateChart(this, null);
				}
			}
		}

	}
}
