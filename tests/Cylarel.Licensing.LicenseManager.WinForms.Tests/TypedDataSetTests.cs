/*
 * Tests the relations of the two typed data sets directly, with no database or form. In the
 * MSAccess set, deleting a product must cascade through its version, licence type and licence
 * format. In the MSSql set, a customer-list placeholder row, a customer view row and a purchase
 * licence view row must chain through their relations. The view row must also expose the four
 * version parts joined into one version string.
 */
using System.Data;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Database;
using Xunit;

namespace Cylarel.Licensing.LicenseManager.WinForms.Tests
{
	public class TypedDataSetTests
	{
		[Fact]
		public void Access_ProductDelete_CascadesToItsVersionsTypesAndFormats()
		{
			MSAccessLicenseManagerDataSet ds = new MSAccessLicenseManagerDataSet();
			ds.Product.Rows.Add(1, "Tool", null, "Maker");
			DataRow version = ds.Version.NewRow();
			version["VersionID"] = 7; version["ProductID"] = 1;
			version["Major"] = 1; version["Minor"] = 2; version["Build"] = 3; version["Revision"] = 4;
			ds.Version.Rows.Add(version);
			ds.LicenseType.Rows.Add(5, "Standard", null, 7);
			ds.LicenseFormat.Rows.Add(5, 1, "UnlockKey", null, "Unlock Key", "System.Windows.Forms.TextBox", false);
			// AcceptChanges makes the added rows Unchanged, so Delete marks them Deleted rather
			// than detaching them, which is what the row states below check.
			ds.AcceptChanges();

			// Deleting a product's node deletes its row only (ManagerBaseView.DeleteViewNode): the relations take its children.
			ds.Product.FindByProductID(1).Delete();
			Assert.Equal(DataRowState.Deleted, version.RowState);
			Assert.Equal(DataRowState.Deleted, ds.LicenseType.Rows[0].RowState);
			Assert.Equal(DataRowState.Deleted, ds.LicenseFormat.Rows[0].RowState);
		}

		[Fact]
		public void Sql_CustomerViewAndListRows_RelateByTheirKeys()
		{
			MSSqlLicenseManagerDataSet ds = new MSSqlLicenseManagerDataSet();
			// MainForm adds the placeholder rows that hold the customer and e-mail trees.
			DataRow list = ds.CustomerList.NewRow();
			list["CustomerListID"] = 0;
			ds.CustomerList.Rows.Add(list);
			DataRow customer = ds.CustomerView.NewRow();
			customer["CustomerID"] = 3; customer["Name"] = "Ann"; customer["CustomerListID"] = 0;
			ds.CustomerView.Rows.Add(customer);
			DataRow sale = ds.PurchaseLicenseView.NewRow();
			sale["PurchaseID"] = 11; sale["CustomerID"] = 3;
			sale["Major"] = 2; sale["Minor"] = 0; sale["Build"] = 1; sale["Revision"] = 5;
			ds.PurchaseLicenseView.Rows.Add(sale);

			BindingSource lists = new BindingSource(ds, "CustomerList");
			BindingSource customers = new BindingSource(lists, "FK_CustomerList_CustomerView");
			BindingSource sales = new BindingSource(customers, "CustomerView_PurchaseLicenseView");
			Assert.Single(customers.List);
			Assert.Single(sales.List);
			// VersionView joins Major, Minor, Build and Revision (here 2, 0, 1 and 5), giving
			// 2.0.1.5.
			Assert.Equal("2.0.1.5", ((DataRowView)sales.Current)["VersionView"]);
		}
	}
}
