/*
 * Checks two round trips through text: a customer search condition through its request string, and
 * encryption settings through the project file they write. Quotes, ampersands and angle brackets
 * must come back unchanged, and unset fields must stay unset. Settings that were never written
 * must read back as their defaults.
 */
using System;
using System.IO;
using Cylarel.Licensing.Common;
using Xunit;

public class CommonTests
{
    [Fact]
    public void CustomerSearchConditionSurvivesTheRequestString()
    {
        CustomerSearchCondition condition = new CustomerSearchCondition(10) { Name = "O'Brien & Sons <Ltd>", Country = 3, StartDate = new DateTime(2020, 1, 2, 3, 4, 5), OrderBy = "Purchase.PurchaseDate DESC" };
        condition.LicenseRules.Add(new LicenseRuleDefinition() { Attribute = "CPUs", DefaultValue = "4;8" });

        string request = condition.ToRequestString();
        CustomerSearchCondition restored = CustomerSearchCondition.FromRequestString(request);

        // The request string is sent as a quoted literal in a query string, so it must hold no
        // apostrophe or ampersand even though the name contains both.
        Assert.DoesNotContain("'", request);
        Assert.DoesNotContain("&", request);
        Assert.Equal(condition.Name, restored.Name);
        Assert.Equal(3, restored.Country);
        Assert.Equal(condition.StartDate, restored.StartDate);
        Assert.Equal(condition.OrderBy, restored.OrderBy);
        Assert.Null(restored.ProductID);
        Assert.Equal("CPUs", Assert.Single(restored.LicenseRules).Attribute);
        Assert.Equal("4;8", restored.LicenseRules[0].DefaultValue);
    }

    [Fact]
    public void EncryptionSettingsReadBackTheProjectFile()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string projectFile = Path.Combine(folder, "app.mlw");
        EncryptionSettings settings = new EncryptionSettings() { ProjectFile = projectFile, EncryptionType = EncryptionType.SourceCode, OriginalSourceFile = "src\\Code.cs", CreateLoaderAndWrapper = true, CompilerVersion = 2, References = "<References><Reference Name=\"System\" /></References>" };
        settings.Write();

        EncryptionSettings read = new EncryptionSettings() { ProjectFile = projectFile };
        read.Read();

        Assert.Equal(EncryptionType.SourceCode, read.EncryptionType);
        Assert.Equal("src\\Code.cs", read.OriginalSourceFile);
        Assert.True(read.CreateLoaderAndWrapper);
        Assert.Equal(2, read.CompilerVersion);
        // CryptoProvider was never set, so -1 is the value read for a missing entry.
        Assert.Equal(-1, read.CryptoProvider);
        Assert.Equal(settings.References, read.References);
        Assert.Null(read.LoaderFile);
        Directory.Delete(folder, true);
    }
}
