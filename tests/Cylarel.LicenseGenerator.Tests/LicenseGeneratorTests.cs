/*
 * Tests the parts of the license generator that run without its main form. These are validation
 * through the form's LicenseProvider attribute, the configuration section handler, the embedded
 * tree structures, the summary XSLT, the product wizard pages and the encryption dialog. The
 * wizard test walks the pages in order: each page's NextNode gives the data element for the next
 * page. That page is opened through the ViewClass of the TreeNode that matches the element's name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Cylarel.LicenseGenerator.Forms;
using Cylarel.LicenseGenerator.Views;
using Cylarel.TreeView;
using Xunit;

namespace Cylarel.LicenseGenerator.Tests
{
	public class LicenseGeneratorTests
	{
		/// <summary>
		/// Resource names carry the assembly's namespace before the file name;
		/// GetManifestResourceStream returns null for an unknown name, and Load then fails.
		/// </summary>
		private static XmlDocument Resource(string asName)
		{
			XmlDocument loDoc = new XmlDocument();
			using (Stream loStream = typeof(LicenseGeneratorForm).Assembly.GetManifestResourceStream("Cylarel.LicenseGenerator." + asName))
				loDoc.Load(loStream);
			return loDoc;
		}

		private static T Find<T>(Control aoParent, string asName) where T : Control
		{
			// Find searches all descendants, and Single needs exactly one match, so a missing or
			// duplicated control name fails the test.
			return (T)aoParent.Controls.Find(asName, true).Single();
		}

		[Fact]
		public void Start_RefusesWhenNoLicenseCanBeBuilt()
		{
			// The form's own key provider (Parameters.txt is absent) through its LicenseProvider
			// attribute, as the constructor validates; Mono has no OleDb to build the form itself.
			object loForm = FormatterServices.GetUninitializedObject(typeof(LicenseGeneratorForm));
			// GetUninitializedObject creates the form without running its constructor, so only the
			// provider named by the attribute is exercised.
			Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicenseGeneratorForm), loForm));
		}

		[Fact]
		public void LicenseFormatSectionHandler_ReadsTheFormatsOfTheSection()
		{
			XmlDocument loSection = new XmlDocument();
			loSection.LoadXml("<LicenseFormats><Format Attribute='UnlockKey' Label='Unlock Key'/><Other/><Format Attribute='IsEvaluation'/></LicenseFormats>");
			// Only the Format children are returned, in document order; the Other element is left
			// out.
			XmlNodeList loFormats = (XmlNodeList)new LicenseFormatSectionHandler().Create(null, null, loSection.DocumentElement);
			Assert.Equal(new[] { "UnlockKey", "IsEvaluation" }, loFormats.Cast<XmlElement>().Select(x => x.GetAttribute("Attribute")));
		}

		[Fact]
		public void DataFiles_NameViewClassesThatExistAndSummarizeTheWizardAsRtf()
		{
			// Each ViewClass must resolve to a loadable type; otherwise GetType returns null and
			// the assertion fails.
			foreach (string lsFile in new[] { "LayoutStructure.xml", "EMailsTreeStructure.xml", "ProductWizardStructure.xml" })
				foreach (XmlElement loNode in Resource(lsFile).SelectNodes("//TreeNode"))
					Assert.NotNull(Type.GetType(loNode.GetAttribute("ViewClass")));

			// FinishView's transform of the wizard's data, which the summary box takes as RTF.
			XslTransform loXslt = new XslTransform();
			// The transform's output is handed to a RichTextBox as RTF, so it must be markup the
			// box can parse.
			using (Stream loStream = typeof(LicenseGeneratorForm).Assembly.GetManifestResourceStream("Cylarel.LicenseGenerator.ProductWizard.Summary.xslt"))
				loXslt.Load(new XmlTextReader(loStream), null, null);
			XmlDocument loData = Resource("ProductWizardData.xml");
			((XmlElement)loData.SelectSingleNode("//Product")).SetAttribute("Name", "Chart");
			StringWriter loRtf = new StringWriter();
			loXslt.Transform(loData, null, loRtf, null);
			using (RichTextBox loSummary = new RichTextBox())
			{
				loSummary.Rtf = loRtf.ToString();
				Assert.Contains("Product: Chart", loSummary.Text);
			}
		}

		[Fact]
		public void WizardPages_ShowAndApplyTheProductVersionAndLicenseTypes()
		{
			// The pages built for the wizard's data as XmlWizard builds them.
			XmlDocument loData = Resource("ProductWizardData.xml");
			XmlDocument loStructure = Resource("ProductWizardStructure.xml");
			XmlElement loProduct = (XmlElement)loData.SelectSingleNode("//Product");
			// Mirrors the wizard: find the TreeNode for the element's local name, create its
			// ViewClass, and open that view on the element.
			Func<XmlElement, WizardDataViewBase> page = x =>
			{
				XmlElement loNode = (XmlElement)loStructure.SelectSingleNode("//TreeNode[@LocalName='" + x.LocalName + "']");
				WizardDataViewBase loView = (WizardDataViewBase)Activator.CreateInstance(Type.GetType(loNode.GetAttribute("ViewClass")));
				loView.InitiateView(x, null, false);
				return loView;
			};
			loProduct.SetAttribute("Company", "Cylarel");
			WizardDataViewBase loProductPage = page(loProduct);
			Assert.Equal("Cylarel", Find<TextBox>(loProductPage, "txtProductCompany").Text);
			Find<TextBox>(loProductPage, "txtProductName").Text = "Chart";
			// Typing in the box sets DataChanged, but the name reaches the element only when
			// ApplyChanges runs.
			Assert.True(loProductPage.DataChanged);
			loProductPage.ApplyChanges();
			Assert.Equal("Chart", loProduct.GetAttribute("Name"));

			XmlElement loVersion = (XmlElement)loProductPage.NextNode;
			WizardDataViewBase loVersionPage = page(loVersion);
			// The version page is given the product as BackNode, and after ApplyChanges its
			// ProductName matches the product's Name.
			loVersionPage.BackNode = loProduct;
			// Major opens at 1, the value read from the wizard's data file.
			Assert.Equal(1, Find<NumericUpDown>(loVersionPage, "nudMajor").Value);
			Find<NumericUpDown>(loVersionPage, "nudMinor").Value = 2;
			// Generating the version's keys needs the crypto helper that the license decrypts.
			Find<CheckBox>(loVersionPage, "chkGenerateCrypto").Checked = false;
			loVersionPage.ApplyChanges();
			Assert.Equal("Chart", loVersion.GetAttribute("ProductName"));
			Assert.Equal("2", loVersion.GetAttribute("Minor"));

			XmlElement loLicenseTypes = (XmlElement)loVersionPage.NextNode;
			WizardDataViewBase loTypesPage = page(loLicenseTypes);
			ListView loPredefined = Find<ListView>(loTypesPage, "lvPredefined");
			Assert.Equal(4, loPredefined.Items.Count);
			// Checking the third predefined type and clicking include adds it; after ApplyChanges
			// it is a LicenseType child named Full that carries an UnlockKey Format.
			loPredefined.Items[2].Checked = true;
			Find<Button>(loTypesPage, "cmdInclude").PerformClick();
			loTypesPage.ApplyChanges();
			XmlElement loType = (XmlElement)loLicenseTypes.SelectSingleNode("LicenseType");
			Assert.Equal("Full", loType.GetAttribute("Name"));
			Assert.NotNull(loType.SelectSingleNode("Format[@Attribute='UnlockKey']"));
			// After the license types page, the wizard moves on to the Finish element.
			Assert.Equal("Finish", ((WizardDataViewBase)loTypesPage).NextNode.LocalName);
		}

		[Fact]
		public void EncryptTextForm_OffersTheCustomValuesOfTheLicenseType()
		{
			LicenseFormatDataset loDataset = new LicenseFormatDataset();
			// Two custom values are stored for license type 7, and the form is opened for that
			// type, so each combo box lists both rows.
			loDataset.CustomValues.AddCustomValuesRow(7, "CryptoParams", "<RSAKeyValue/>");
			loDataset.CustomValues.AddCustomValuesRow(7, "CryptoKey", "key");
			using (EncryptTextForm loForm = new EncryptTextForm(7, loDataset, null))
			{
				loForm.Show();
				ComboBox loParams = Find<ComboBox>(loForm, "cbCryptoParams");
				ComboBox loKey = Find<ComboBox>(loForm, "cbCryptoKey");
				Assert.Equal(2, loParams.Items.Count);
				Assert.Equal(2, loKey.Items.Count);
				// Setting SelectedValue to a name selects that row, and the combo box then
				// displays the same name as its Text.
				loKey.SelectedValue = "CryptoKey";
				Assert.Equal("CryptoKey", loKey.Text);
			}
		}
	}
}
