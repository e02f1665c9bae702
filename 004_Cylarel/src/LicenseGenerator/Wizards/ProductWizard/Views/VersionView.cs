/*
 * Wizard page that edits one product version and stores its major, minor, build and revision
 * numbers, description and default file name as attributes on the view's XML element. InitiateView
 * fills the controls while m_bInitializeData is set, so SettingChanged does not mark the page
 * dirty; later edits set m_bDataChanged. ApplyChanges writes the values back. When the crypto
 * checkbox is ticked, it also creates an RSA key pair and a version signature, plus an RC2 key and
 * IV encrypted with a second RSA key, all stored through CryptoHelper, which must already be
 * prepared.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography;
using Cylarel.Licensing;

namespace Cylarel.LicenseGenerator.Wizards.ProductWizard.Views
{
	public partial class VersionView : Cylarel.TreeView.WizardDataViewBase
	{
		public override void InitiateView(XmlElement axElement, Cylarel.TreeView.XmlWizard aoWizard, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoWizard, abFromRefresh);
			// On a refresh the controls keep their current values and are not reloaded from the
			// XML.
			if (!abFromRefresh)
			{
				m_bInitializeData = true;
				// Values above 10000, the control maximum, make the Value setter throw.
				nudMajor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0);
				nudMinor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0);
				nudBuild.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0);
				nudRevision.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0);
				txtDescription.Text =  mxViewData.GetAttribute("Description");
				txtDefaultFileName.Text = mxViewData.GetAttribute("DefaultFileName");
				m_bInitializeData = false;
			}			
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);
			nudMajor.Focus();
		}
	
		public override void ApplyChanges()
		{
			base.ApplyChanges ();
			mxViewData.SetAttribute("ProductName", BackNode.GetAttribute("Name"));
			// The numbers are stored before VersionHash, which reads them back from these
			// attributes, so the signature covers the values just applied.
			mxViewData.SetAttribute("Major", nudMajor.Value.ToString());
			mxViewData.SetAttribute("Minor", nudMinor.Value.ToString());
			mxViewData.SetAttribute("Build", nudBuild.Value.ToString());
			mxViewData.SetAttribute("Revision", nudRevision.Value.ToString());
			mxViewData.SetAttribute("Description", txtDescription.Text);
			mxViewData.SetAttribute("DefaultFileName", txtDefaultFileName.Text);
			if (chkGenerateCrypto.Checked)
			{

				try
				{
#region 	Create Product Version RSA with signature
					// A new key pair is made on each apply, and its full private key is written
					// into the element through the helper with the XML_ prefix.
					RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
					CryptoHelper.LoadRSAFromString(mxViewData, oRSA.ToXmlString(true), "XML_");

					byte[] signature = oRSA.SignHash(this.VersionHash, CryptoConfig.MapNameToOID("SHA1"));
					mxViewData.SetAttribute("Signature", Convert.ToBase64String(signature));
#endregion
#region	Create RC2 Product parameters
					// A second, separate key pair is stored with an empty prefix and is used below
					// to encrypt the RC2 key and IV.
					oRSA = new RSACryptoServiceProvider();
					LoadRSAFromString(oRSA.ToXmlString(true));
					
					RC2CryptoServiceProvider oRC2 = new RC2CryptoServiceProvider();
					oRC2.GenerateKey();
					oRC2.GenerateIV();
					byte[] RC2Key = oRC2.Key;
					byte[] RC2IV = oRC2.IV;

					// The element only serves to build XML text and is never added to the
					// document.
					XmlElement oWriteTo = mxViewData.OwnerDocument.CreateElement("Key");
					oWriteTo.SetAttribute("Key", Convert.ToBase64String(RC2Key));
					oWriteTo.SetAttribute("IV", Convert.ToBase64String(RC2IV));

					UnicodeEncoding oUni = new UnicodeEncoding();
					byte[] pu8Buffer, pu8Work;
					pu8Buffer = oUni.GetBytes(oWriteTo.OuterXml);
					// With false, RSA uses PKCS#1 v1.5 padding; input too long for the key throws
					// CryptographicException, which is caught below.
					pu8Work = oRSA.Encrypt(pu8Buffer, false);

					mxViewData.SetAttribute("RC2_Key", this.Compose(Convert.ToBase64String(pu8Work)));
#endregion
				}
				catch (CryptographicException cex)
				{
					// After the message the method goes on: attributes already written stay, and
					// the page is still marked unchanged.
					MessageBox.Show("Exception \n" + cex.Message + "\noccurs during singning product.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			m_bDataChanged = false;
		}

		#region	Properties
		public override string BannerText
		{
			get
			{
				return("Version");
			}
		}
		
		#endregion

		#region Event Handlers

		/// <summary>
		/// The crypto checkbox is not wired to this handler, so ticking it alone does not mark the
		/// page changed.
		/// </summary>
		private void SettingChanged(object sender, EventArgs e)
		{
			if (!m_bInitializeData)
				m_bDataChanged = true;
		}
		#endregion

		#region Privates
		void LoadRSAFromXml(XmlElement axRSAKeyValue)
		{
			Cylarel.LicenseGenerator.CryptoHelper.LoadRSAFromXml(mxViewData, axRSAKeyValue, "");
			m_bDataChanged = true;
		}

		/// <summary>
		/// This sets the changed flag even during ApplyChanges, which clears it again at its end.
		/// </summary>
		void LoadRSAFromString(string asRSAKeyValue)
		{
			Cylarel.LicenseGenerator.CryptoHelper.LoadRSAFromString(mxViewData, asRSAKeyValue, "");
			m_bDataChanged = true;
		}

		string Compose(string asToCompose)
		{
			return CryptoHelper.Compose(asToCompose);
		}

		private byte[] VersionHash
		{
			get
			{
				SHA1Managed oSHA = new SHA1Managed();
				string sVerInfo = String.Format("{0}, Ver. {1}.{2}.{3}.{4} (C) {5}",
								this.BackNode.GetAttribute("Name"),
								mxViewData.GetAttribute("Major"),
								mxViewData.GetAttribute("Minor"),
								mxViewData.GetAttribute("Build"),
								mxViewData.GetAttribute("Revision"),
								this.BackNode.GetAttribute("Company")
								);
				byte[] baVersionHash = oSHA.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sVerInfo));
				return baVersionHash;
			}
		}
		#endregion

		public override XmlElement NextNode
		{
			get
			{
				// A null result means the element has no children; a first child that is not an
				// element, such as text, makes the cast throw.
				return (XmlElement)((XmlNode)mxViewData).FirstChild;
			}
		}

		private void VersionView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Process.Start throws if the Dexplore program cannot be found.
			System.Diagnostics.Process.Start("Dexplore", "/helpcol ms-help://Cylarel.Licensing.Help");
		}
	}
}
