using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Cylarel.Licensing.Common;
using Xunit;

// EncryptionCommand and StringTable are internal to the program, so they are reached by
// reflection. The option names and the usage text come from the program's own StringTable.
public class EncryptionCommandTests
{
    private static readonly Assembly Program = typeof(Cylarel.Licensing.Operations.DomainProcessor).Assembly;

    private static string Text(string name)
    {
        return (string)Program.GetType("StringTable").GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    private static object Run(StringWriter output, params string[] args)
    {
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            return Program.GetType("EncryptionCommand").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void BadCommandLinesPrintTheUsageAndReturnOne()
    {
        string logFolder = Text("EncodedText117") + Text("EncodedText127");
        List<string[]> commandLines = new List<string[]>()
        {
            new string[0],
            new string[] { "project.xml", Text("EncodedText117") + "unknown" },
            new string[] { "project.xml", logFolder, "a", logFolder.ToUpper(), "b" }
        };
        foreach (string[] args in commandLines)
        {
            StringWriter output = new StringWriter();
            Assert.Equal(1, Run(output, args));
            Assert.StartsWith(Text("EncodedText154"), output.ToString());
        }
    }

    [Fact]
    public void ASplitProjectPathIsJoinedAndTheRunStopsAtTheLicenceCheck()
    {
        // The relative log folder is found beside the project only if the split path is joined
        // back. Then the licence can't be built (no engine, no key): Main's catch reports it
        // through the messenger with no operation named yet, and that report needs the message
        // resources, which are absent (hidden), so the run ends in their exception.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + " project");
        Directory.CreateDirectory(Path.Combine(folder, "logs"));
        string projectFile = Path.Combine(folder, "Encrypt.xml");
        new EncryptionSettings() { ProjectFile = projectFile, EncryptionType = EncryptionType.Assembly }.Write();
        int space = projectFile.LastIndexOf(' ');
        try
        {
            TargetInvocationException ex = Assert.Throws<TargetInvocationException>(() => Run(new StringWriter(), projectFile.Substring(0, space), projectFile.Substring(space + 1), Text("EncodedText117") + Text("EncodedText127"), "logs"));
            Assert.IsType<MissingManifestResourceException>(ex.InnerException);
            Assert.Contains("ExceptionMessenger.HandleException", ex.InnerException.StackTrace);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
