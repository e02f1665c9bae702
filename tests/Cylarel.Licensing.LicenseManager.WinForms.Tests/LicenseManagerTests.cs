/*
 * Drives the WinForms LicenseManager through real forms and controls with no database server
 * answering. It covers a start without a licence, the detail views bound to an in-memory typed
 * data set, and the purchase import form. It also runs SqlVersionManager against an address where
 * nothing listens, and the activation web-service proxy against a local listener that replies with
 * a SOAP fault. Helpers bind a view the way the tree does, edit a bound text box and apply it, and
 * answer every modal form No from a timer, so failing install and upgrade steps do not block the
 * test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing.LicenseManager.com.weltatix.www;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Forms;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Views;
using Xunit;

namespace Cylarel.Licensing.LicenseManager.WinForms.Tests
{
	public class LicenseManagerTests
	{
		[Fact]
		public void Start_WithoutLicence_IsRefused()
		{
			// Construction itself throws a LicenseException when no licence is present, so no
			// window is ever shown.
			Assert.ThrowsAny<LicenseException>(() => new MainForm());
		}

		[Fact]
		public void CustomerLicenceTypeAndPurchaseViews_ShowTheirRowAndApplyTheEdit()
		{
			MSAccessLicenseManagerDataSet ds = new MSAccessLicenseManagerDataSet();
			ds.Product.Rows.Add(1, "Tool", null, "Maker");
			DataRow version = ds.Version.NewRow();
			version["VersionID"] = 7; version["ProductID"] = 1;
			ds.Version.Rows.Add(version);
			ds.LicenseType.Rows.Add(5, "Standard", "one seat", 7);
			DataRow list = ds.CustomerList.NewRow();
			list["CustomerListID"] = 0;
			ds.CustomerList.Rows.Add(list);
			DataRow buyer = ds.Customer.NewRow();
			buyer["CustomerID"] = 3;
			ds.Customer.Rows.Add(buyer);
			DataRow customer = ds.CustomerView.NewRow();
			customer["CustomerID"] = 3; customer["Name"] = "Ann"; customer["CustomerListID"] = 0;
			ds.CustomerView.Rows.Add(customer);
			DataRow purchase = ds.Purchase.NewRow();
			purchase["PurchaseID"] = 11; purchase["LicenseID"] = 5; purchase["CustomerID"] = 3; purchase["Comments"] = "first"; purchase["IsVisible"] = false;
			ds.Purchase.Rows.Add(purchase);
			// AcceptChanges marks every row Unchanged, so the edits applied below are the only
			// changes in the set.
			ds.AcceptChanges();

			// Each view binds to its parent's rows through the relation, as the tree binds it.
			BindingSource versions = new BindingSource(new BindingSource(ds, "Product"), "ProductVersion");
			// The licence-type view is kept because the purchase view below binds through its
			// BindingSource and the LicenseTypePurchase relation, as a licence type's tree node
			// would.
			LicenseTypeView types = Show(new NodeLicenseTypeView(), versions, "VersionLicenseType");
			Edit(types, "Description", "one seat", "two seats");
			Assert.Equal("two seats", ds.LicenseType.Rows[0]["Description"]);

			// The customer view binds from the CustomerList placeholder row through
			// FK_CustomerList_CustomerView, and the edit is checked on the CustomerView row
			// itself.
			Edit(Show(new CustomerView(), new BindingSource(ds, "CustomerList"), "FK_CustomerList_CustomerView"), "Name", "Ann", "Bob");
			Assert.Equal("Bob", customer["Name"]);

			Edit(Show(new PurchaseView(), types.BindingSource, "LicenseTypePurchase"), "Comments", "first", "second");
			Assert.Equal("second", purchase["Comments"]);
		}

		[Fact]
		public void ImportPurchase_TurnsAnOrderTextIntoPurchaseAndCustomerRows()
		{
			DatabaseManager dm = new DatabaseManager();
			ImportPurchaseForm form = new ImportPurchaseForm(dm, new Settings());
			form.Show();
			form.Controls.Find("cbDataImportProcessor", true)[0].Text = "Regsoft";
			// Controls are found by name anywhere in the form's control tree; a missing name makes
			// the [0] index throw.
			form.Controls.Find("txtSaleInfo", true)[0].Text = "Order ID: 03052011-1234\nRegistration Total: $19.95\nName: Mary Ann Smith\nEmail: mary@example.com\n";
			((Button)form.Controls.Find("cmdOK", true)[0]).PerformClick();

			// The licence-type view fills a new purchase and customer from the imported element.
			XmlElement imported = form.ImportedData;
			DataRow purchase = dm.DataSet.Tables["Purchase"].NewRow();
			DataRow customer = dm.DataSet.Tables["Customer"].NewRow();
			// The purchase columns come from the imported element itself and the customer columns
			// from its Customer child, so the two rows are filled separately.
			dm.FillAllColumns(imported, purchase);
			dm.FillAllColumns((XmlElement)imported.SelectSingleNode("Customer"), customer);
			Assert.Equal(new DateTime(2011, 3, 5), purchase["PurchaseDate"]);
			Assert.Equal(19.95m, purchase["Income"]);
			Assert.Equal("03052011-1234", purchase["Comments"]);
			Assert.Equal("Mary Ann Smith", customer["Name"]);
			Assert.Equal("mary@example.com", customer["EMail"]);
		}

		// A SQL Server database manager whose server never answers (nothing listens on port 1).
		static DatabaseManager UnreachableSqlDatabase()
		{
			Settings settings = Settings.Default;
			settings.DatabaseType = DatabaseType.MSSQL;
			// Port 1 on the loopback address and a two-second timeout make every connection fail
			// quickly. These settings are the shared Settings.Default, so later code sees the
			// change.
			settings["MSSQLConnectionString"] = "Data Source=127.0.0.1,1;Connect Timeout=2";
			DatabaseManager dm = new DatabaseManager();
			AnsweringNo(() => dm.InitializeDatabase(settings, null, Messages.ResourceManager));
			return dm;
		}

		[Fact]
		public void SqlVersionManager_RunsTheInstallCommandsOfItsVersionInTheDescription()
		{
			// Every command fails, and its retry question is answered No.
			DatabaseManager dm = UnreachableSqlDatabase();
			XmlDocument description = new XmlDocument();
			description.Load(typeof(MainForm).Assembly.GetManifestResourceStream("Cylarel.Licensing.LicenseManager.DatabaseDescription.xml"));

			InstallProbe probe = new InstallProbe(dm, description.DocumentElement);
			// The expected list pairs each Command name in the whole description, in document
			// order, with a Start report and then an Exception report, so the install went on past
			// every failure.
			AnsweringNo(probe.Install);

			IEnumerable<string> commands = description.GetElementsByTagName("Command").Cast<XmlElement>().Select(c => c.GetAttribute("Name"));
			Assert.Equal(commands.SelectMany(c => new[] { c + " Start", c + " Exception" }), probe.Reported);
			Assert.Throws<Exception>(() => AnsweringNo(new InstallProbe(dm, description.DocumentElement, new Version(9, 0, 0, 0)).Install));
		}

		[Fact]
		public void SqlVersionManager_UpgradesFromTheNextVersionAndStopsAtAFailedStep()
		{
			DatabaseManager dm = UnreachableSqlDatabase();
			// No database answers, so the current version reads 0.0.0.0 and every command fails.
			XmlDocument description = new XmlDocument();
			description.LoadXml("<DBDescription xmlns=\"http://mancosoftware.com/DBDescription.xsd\">" +
				"<Version Major=\"1\" Minor=\"0\" Build=\"0\" Revision=\"0\"><Upgrade PreviousVersion=\"0.0.0.0\"><Command Name=\"Web\">ALTER TABLE Product ADD Web NVARCHAR(255)</Command></Upgrade></Version>" +
				"<Version Major=\"2\" Minor=\"0\" Build=\"0\" Revision=\"0\"><Upgrade PreviousVersion=\"1.0.0.0\"><Command Name=\"Notes\">ALTER TABLE Product ADD Notes NTEXT</Command></Upgrade></Version></DBDescription>");

			InstallProbe probe = new InstallProbe(dm, description.DocumentElement, new Version(2, 0, 0, 0));
			Assert.Throws<Exception>(() => AnsweringNo(probe.Upgrade));
			Assert.Equal(new[] { "Web Start", "Web Exception" }, probe.Reported);
		}

		[Fact]
		public async Task ActivationServiceProxy_SendsItsSoapCallToTheSettingsUrl_WhereTheStandInRefuses()
		{
			// Binding to port 0 lets the system pick a free port, which is released again so the
			// HttpListener can take it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			HttpListener standIn = new HttpListener();
			standIn.Prefixes.Add("http://127.0.0.1:" + port + "/");
			standIn.Start();
			// The listener runs on a pool thread because the proxy call below blocks until the
			// reply arrives.
			Task<string> request = Task.Run(() => RefuseOne(standIn));

			Settings.Default.Cylarel_Licensing_ActivationService = "http://127.0.0.1:" + port + "/ActivationService.asmx";
			SoapException refusal = Assert.ThrowsAny<SoapException>(() => new ActivationService().Login("admin", "secret"));

			// The SOAP fault string comes back as the exception message.
			Assert.Contains("refused", refusal.Message);
			string sent = await request;
			Assert.Contains("http://licensing.norletix.com/webservices/Login", sent);
			Assert.Contains("<userName>admin</userName>", sent);
			standIn.Stop();
		}

		private static T Show<T>(T aoView, object aoParent, string asRelation) where T : DbTreeDataViewBase
		{
			// Both are set before the view rebinds, so its bound fields never see the parent's rows.
			((ISupportInitialize)aoView.BindingSource).BeginInit();
			aoView.BindingSource.DataSource = aoParent;
			aoView.BindingSource.DataMember = asRelation;
			((ISupportInitialize)aoView.BindingSource).EndInit();
			Form host = new Form();
			host.Controls.Add(aoView);
			host.Show();
			return aoView;
		}

		/// <summary>
		/// Checks the text box bound to the view's row shows the column, types the new value into it
		/// and applies the view.
		/// </summary>
		private static void Edit(DbTreeDataViewBase aoView, string asColumn, string asShown, string asNew)
		{
			// The field is found by its binding to the view's own BindingSource and column,
			// searching nested controls too; First throws if no such binding exists.
			Control field = Controls(aoView).First(c => c.DataBindings.Cast<Binding>().Any(b => b.DataSource == aoView.BindingSource && b.BindingMemberInfo.BindingField == asColumn));
			Assert.Equal(asShown, field.Text);
			field.Text = asNew;
			((ContainerControl)aoView).ValidateChildren();
			// The validation on the line before pushes the typed text through its binding into the
			// row, and the row assertions in the test rely on both steps.
			aoView.ApplyChanges();
		}

		private static IEnumerable<Control> Controls(Control aoParent)
		{
			// Recursive and depth first: each control is followed by all its descendants.
			return aoParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		/// <summary>
		/// Runs the action while every message box it shows is answered No.
		/// </summary>
		private static void AnsweringNo(Action aoAction)
		{
			Timer timer = new Timer();
			timer.Interval = 20;
			// Every 20 ms each open modal form gets DialogResult No, which closes it. The list is
			// copied first because closing a form changes OpenForms.
			timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.No; };
			timer.Start();
			// The timer is disposed even when the action throws, so later code is not answered No.
			try { aoAction(); }
			finally { timer.Dispose(); }
		}

		private static string RefuseOne(HttpListener aoListener)
		{
			HttpListenerContext context = aoListener.GetContext();
			// The SOAPAction header is put before the body, so one string lets the test check both
			// the called operation and its arguments.
			string request = context.Request.Headers["SOAPAction"] + new StreamReader(context.Request.InputStream).ReadToEnd();
			byte[] fault = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
				"<faultcode>soap:Client</faultcode><faultstring>Login refused</faultstring></soap:Fault></soap:Body></soap:Envelope>");
			context.Response.StatusCode = 500;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(fault, 0, fault.Length);
			context.Response.Close();
			return request;
		}

		/// <summary>
		/// The licence-type view on a tree node, as the tree gives it one: it names the node after
		/// the row it shows.
		/// </summary>
		private class NodeLicenseTypeView : LicenseTypeView
		{
			public NodeLicenseTypeView()
			{
				// The node is set in the constructor so that it exists before Show binds the view.
				m_TreeNode = new TreeNode();
			}
		}

		/// <summary>
		/// Installs the given version of the description and keeps what it reports (table and stage).
		/// </summary>
		private class InstallProbe : SqlVersionManager
		{
			public readonly List<string> Reported = new List<string>();

			public InstallProbe(DatabaseManager aoManager, XmlElement axDescription, Version aoVersion = null)
				: base(aoManager, ProcessingMode.Install, aoVersion ?? new Version(3, 1, 0, 0), null, axDescription)
			{
				// The worker replaces the base class's one, so each progress report lands in
				// Reported as the table name and stage joined by a space.
				m_Worker = new BackgroundWorker();
				m_Worker.WorkerReportsProgress = true;
				m_Worker.ProgressChanged += (s, e) => Reported.Add(((OperationInfo)e.UserState).TableName + " " + ((OperationInfo)e.UserState).Stage);
			}
		}
	}
}
