/*
 * Drives FilePublisher through SimpleLogger. Records go only to the publisher registered under the
 * name given to Write, and only when their level is at or above the publisher's level. They are
 * formatted by DefaultFormatter, which takes message templates from a ResourceManager. The
 * publisher writes to a daily file named after its base name plus the date. A second test runs
 * from a temporary current directory and checks two things: that a relative folder is created, and
 * that the publisher rotates to an indexed file once MaxFileSize is exceeded.
 */
using System;
using System.Globalization;
using System.IO;
using System.Resources;
using Cylarel.Logger;
using Xunit;

public class LoggerTests
{
    /// <summary>Resources holding one message template under the key "Saved".</summary>
    private class Messages : ResourceManager
    {
        public override string GetString(string name, CultureInfo culture)
        {
            // Only the key "Saved" has a template; any other key gives null.
            return name == "Saved" ? "saved {0}" : null;
        }
    }

    [Fact]
    public void WritesRecordsAtOrAboveItsLevelToTheFile()
    {
        // The Logs folder sits inside a fresh GUID folder, so deleting that parent at the end
        // removes everything the test wrote.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Logs");
        FilePublisher publisher = new FilePublisher(folder, "test.log", new DefaultFormatter(new Messages()), LogLevel.Info);
        SimpleLogger logger = new SimpleLogger();
        logger.RegisterPublisher("Test", publisher);

        // The "Saved" template with the argument "customer 7" formats to "saved customer 7".
        logger.Write("Test", LogLevel.Warning, "Saved", "customer 7");
        logger.Write("Test", LogLevel.Debug, "dropped below the level");
        // No publisher is registered as "Other", so this record is written nowhere.
        logger.Write("Other", LogLevel.Error, "no publisher of this name");
        publisher.Dispose();

        // With the base name "test.log", the date is inserted before the extension: for example,
        // test_20200101.log.
        string text = File.ReadAllText(Path.Combine(folder, "test_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
        Assert.Contains("Warning", text);
        Assert.Contains("saved customer 7", text);
        Assert.DoesNotContain("dropped", text);
        Assert.DoesNotContain("no publisher", text);
        Directory.Delete(Path.GetDirectoryName(folder), true);
    }

    [Fact]
    public void CreatesARelativeFolderAndRotatesToTheNextIndexAfterListingTheFiles()
    {
        string previous = Environment.CurrentDirectory;
        string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        // The relative folder "Logs" is resolved against the current directory, which is pointed
        // at the temporary root until the finally block restores it.
        Environment.CurrentDirectory = root;
        try
        {
            FilePublisher publisher = new FilePublisher("Logs", "test.log", new DefaultFormatter(new Messages()), LogLevel.Info);
            Assert.True(Directory.Exists(Path.Combine(root, "Logs")));

            SimpleLogger logger = new SimpleLogger();
            logger.RegisterPublisher("Test", publisher);
            // With a one-byte limit, the first record already exceeds the size, so the next write
            // must go to a new file.
            publisher.MaxFileSize = 1;
            logger.Write("Test", LogLevel.Warning, "first");
            Assert.Single(publisher.GetLogFileList(DateTime.Today, DateTime.Today));
            logger.Write("Test", LogLevel.Warning, "second");
            publisher.Dispose();
            // The rotated file gets the next index, _01, after the date.
            Assert.True(File.Exists(Path.Combine(root, "Logs", "test_" + DateTime.Now.ToString("yyyyMMdd") + "_01.log")));
        }
        finally
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(root, true);
        }
    }
}
