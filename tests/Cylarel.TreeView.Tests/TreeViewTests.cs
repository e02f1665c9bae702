/*
 * Tests the tree and wizard view bases through small subclasses that record what the bases call on
 * them. It also checks that the three tree controls refuse to be built without a license.
 * XmlTreeDataViewBase is run through its full sequence: it registers a child view under an
 * element, initiates and initializes it, shows it, and applies its changes. WizardDataViewBase is
 * checked for showing its page and for NextNode, which follows the element's next sibling.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Cylarel.TreeView.Tests
{
	public class TreeViewTests
	{
		private class ChildView : XmlTreeDataViewBase
		{
			/// <summary>
			/// Counts the ApplyChanges calls that reach this view.
			/// </summary>
			public int Applied;
			public override void ApplyChanges() { Applied++; }
		}

		private class Page : WizardDataViewBase
		{
			public XmlElement Shown;
			public override void ShowView(XmlElement axElement, bool abFromRefresh) { Shown = axElement; }
		}

		private class GeneratorView : TreeDataViewBase
		{
			/// <summary>
			/// Each read builds a new list with one 16 by 16 bitmap.
			/// </summary>
			public override ArrayList ViewImages { get { return new ArrayList { new Bitmap(16, 16) }; } }
		}

		private static XmlDocument Xml(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(text);
			return doc;
		}

		[Fact]
		public void Controls_RefuseToBeBuiltWithoutALicense()
		{
			// Their layout loads from their resources first; then the licence check refuses.
			foreach (Func<Control> create in new Func<Control>[] { () => new XmlTreeView(), () => new XmlWizard(), () => new DbTreeView() })
			{
				LicenseException refused = Assert.Throws<LicenseException>(() => create());
				// All three controls report XmlTreeView as the licensed type.
				Assert.Equal(typeof(XmlTreeView), refused.LicensedType);
			}
		}

		[Fact]
		public void XmlTreeDataViewBase_InitiatesShowsAndAppliesTheChildViewsOfItsElement()
		{
			XmlDocument data = Xml("<Product><Version><LicenseType/></Version><Note/></Product>");
			XmlElement version = (XmlElement)data.DocumentElement.FirstChild;
			XmlTreeDataViewBase view = new XmlTreeDataViewBase();
			ChildView child = new ChildView();
			// The child view is registered under the Version element only.
			view.AddChildView(child, version);
			TreeNode node = new TreeNode();

			view.InitiateView(data.DocumentElement, node, false);
			// Initializing hands the child its element and tree node, which the asserts below read
			// back.
			view.InitializeChildView(version, node, false);
			Assert.Same(version, child.ViewData);
			Assert.Same(node, child.ViewNode);
			// The Note element has no registered child view, so the indexer gives null.
			Assert.Null(view[(XmlElement)version.NextSibling]);

			// Showing the parent adds the child view to the parent's controls.
			view.ShowView(data.DocumentElement, node, false);
			Assert.Contains(child, view.Controls.Cast<Control>());
			view.ApplyChangesInChildView(version, node);
			Assert.Equal(1, child.Applied);

			// A view with ArrayList images (the License Generator's) gives the tree the same bitmaps.
			Assert.Single(((ITreeDataView)new GeneratorView()).ViewImages);
			// The base class offers no images.
			Assert.Null(((ITreeDataView)new TreeDataViewBase()).ViewImages);
		}

		[Fact]
		public void WizardDataViewBase_ShowsItsPageAndStepsToTheNextElement()
		{
			XmlDocument data = Xml("<Wizard><Product/><Version/></Wizard>");
			XmlElement product = (XmlElement)data.DocumentElement.FirstChild;
			Page page = new Page();
			page.InitiateView(product, null, false);

			page.ShowView(product, false, ViewDirection.Forward);
			Assert.Same(product, page.Shown);
			// NextNode is the element's next sibling. For the last element, Version, it is null.
			Assert.Same(product.NextSibling, page.NextNode);
			page.InitiateView((XmlElement)product.NextSibling, null, false);
			Assert.Null(page.NextNode);
		}
	}
}
