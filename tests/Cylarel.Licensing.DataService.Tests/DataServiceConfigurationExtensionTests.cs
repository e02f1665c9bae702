/*
 * Checks that the data service's configuration extension reads its five log settings from a
 * name–value collection, and falls back to defaults when the collection is empty. The flags are
 * given as "false" and "True", so both spellings must be accepted. With no entries, the expected
 * defaults are an Info level, text logging on, XML logging off and no text log path.
 */
using System.Collections.Specialized;
using Xunit;

namespace Cylarel.Licensing.DataService.Tests
{
	public class DataServiceConfigurationExtensionTests
	{
		[Fact]
		public void FromConfiguration_ReadsTheLogSettingsAndDefaultsToATextLog()
		{
			NameValueCollection settings = new NameValueCollection();
			settings.Add("LogLevel", "Debug");
			settings.Add("TextLoggerEnabled", "false");
			settings.Add("TextLogFilePath", "/var/log/a");
			settings.Add("XmlLoggerEnabled", "True");
			settings.Add("XmlLogFilePath", "/var/log/b");

			DataServiceConfigurationExtension read = DataServiceConfigurationExtension.FromConfiguration(settings);
			DataServiceConfigurationExtension defaults = DataServiceConfigurationExtension.FromConfiguration(new NameValueCollection());

			Assert.Equal("Debug", read.LogLevel);
			Assert.False(read.TextLoggerEnabled);
			Assert.Equal("/var/log/a", read.TextLogFilePath);
			Assert.True(read.XmlLoggerEnabled);
			Assert.Equal("/var/log/b", read.XmlLogFilePath);
			Assert.Equal("Info", defaults.LogLevel);
			Assert.True(defaults.TextLoggerEnabled);
			Assert.False(defaults.XmlLoggerEnabled);
			Assert.Null(defaults.TextLogFilePath);
		}
	}
}
