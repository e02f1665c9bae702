/*
 * Covers three LicenseManager pieces that need no window: the GUI settings text round trip, the
 * comparison of a local sale with a remote customer's sales, and copying a custom value to XML and
 * back. Sales are matched by PurchaseID. The same ID with different comments is Different and
 * names the column in its difference list, while an ID the remote customer lacks is DontExist.
 */
using System.Linq;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.DataSync;
using Cylarel.Licensing.LicenseManager.GuiSettings;
using Xunit;

public class LicenseManagerTests
{
    [Fact]
    public void GuiSettingsSurviveTheirSavedText()
    {
        // MainWindow saves the layout as Settings.GuiSettings and parses it on the next start.
        var settings = new LicenseManagerGuiSettings { TabSettings = new TabSettingsCollection() };
        // The docking text is itself XML markup, and the assertions below require it to come back
        // exactly as given.
        settings.TabSettings.Add(new TabSettings { Type = "Cylarel.Licensing.LicenseManager.Views.EMailTabView", DockingSettings = "<Docking/>" });

        LicenseManagerGuiSettings parsed = LicenseManagerGuiSettings.Parse(settings.ToString());

        TabSettings tab = parsed.TabSettings.Single();
        Assert.Equal("Cylarel.Licensing.LicenseManager.Views.EMailTabView", tab.Type);
        Assert.Equal("<Docking/>", tab.DockingSettings);
    }

    [Fact]
    public void SynchronizationFindsWhatDiffersInASale()
    {
        var local = new Purchase { PurchaseID = 7, Comments = "local" };
        var remoteCustomer = new Customer();
        remoteCustomer.Purchase.Add(new Purchase { PurchaseID = 7, Comments = "remote" });

        ComparisonResult result = ComparisonResult.CompareSale(local, remoteCustomer);

        Assert.Equal(CompareStatus.Different, result.CompareStatus);
        Assert.Contains(result.DifferenceList, d => d.Contains("Comments"));
        Assert.Equal(CompareStatus.DontExist, ComparisonResult.CompareSale(new Purchase { PurchaseID = 8 }, remoteCustomer).CompareStatus);
    }

    [Fact]
    public void CopiedCustomValuePastesWithoutItsLicense()
    {
        // LicenseTypeView copies custom values as XML without LicenseID; paste sets them on a new value.
        var value = new CustomValues { LicenseID = 3, Name = "Key", CustomValue = "42", CopyWhenUpgrade = true };
        var element = new System.Xml.Linq.XElement("CustomValue");
        // The list holds the properties to leave out, so LicenseID is not written. The paste
        // therefore keeps the target's own LicenseID of 9, while Name, CustomValue and
        // CopyWhenUpgrade come from the element.
        Cylarel.Licensing.LicenseManager.XElementExtension.CopyFromObject(element, value, null, new System.Collections.Generic.List<string> { "LicenseID" }, null, false, false);

        var pasted = new CustomValues { LicenseID = 9 };
        Cylarel.Licensing.LicenseManager.XElementExtension.CopyFromXml(element, pasted, null, null, null, false);

        Assert.Null(element.Attribute("LicenseID"));
        Assert.Equal(new object[] { 9, "Key", "42", true }, new object[] { pasted.LicenseID, pasted.Name, pasted.CustomValue, pasted.CopyWhenUpgrade });
    }
}
