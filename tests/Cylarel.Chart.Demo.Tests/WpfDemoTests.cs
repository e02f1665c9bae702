using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;
using Xunit;

namespace Cylarel.Chart.Demo.Tests
{
	// The WPF demo's members that touch no WPF type. Its assembly has the WinForms demo's name, so it
	// is loaded by path from its own build (copied to WpfDemo/) in a domain of its own, where the
	// name is only the WPF demo's.
	public class WpfDemoTests
	{
		public class WpfDemo : MarshalByRefObject
		{
			private readonly Assembly m_oAssembly = Assembly.LoadFile(
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WpfDemo", "Cylarel.Chart.Demo.exe"));

			public int DataViewRows(string asCulture)
			{
				XmlDocument xDefinition = new XmlDocument();
				xDefinition.LoadXml("<Chart DataType='DataView' CategoryCount='60' SeriesCount='2' />");
				MethodInfo oCreate = m_oAssembly.GetType("Cylarel.Chart.Demo.Views.DemoViewHelper")
					.GetMethod("CreateDataSource", BindingFlags.NonPublic | BindingFlags.Static);
				CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo(asCulture);
				try
				{
					IChartDataSource oSource = (IChartDataSource)oCreate.Invoke(null, new object[] { 0, xDefinition.DocumentElement });
					return oSource.GetLength(DimensionDirection.Category);
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = oCulture;
				}
			}

			public bool SettingsLockFreeAfterTwoReaders()
			{
				Type oSettings = m_oAssembly.GetType("Cylarel.Chart.Demo.Properties.Settings");
				PropertyInfo oValue = oSettings.GetProperty("Value");
				object oSync = oSettings.GetField("m_SyncObject", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				Thread oReader = new Thread(() => oValue.GetValue(null));
				lock (oSync)
				{
					// The reader finds no instance and waits for the lock while this thread makes it.
					oReader.Start();
					while ((oReader.ThreadState & ThreadState.WaitSleepJoin) == 0)
						Thread.Sleep(10);
					oValue.GetValue(null);
				}
				oReader.Join();
				return Monitor.TryEnter(oSync, 1000);
			}
		}

		private static T InWpfDemoDomain<T>(Func<WpfDemo, T> aoCall)
		{
			AppDomain oDomain = AppDomain.CreateDomain("WpfDemo", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				return aoCall((WpfDemo)oDomain.CreateInstanceAndUnwrap(typeof(WpfDemo).Assembly.FullName, typeof(WpfDemo).FullName));
			}
			finally
			{
				AppDomain.Unload(oDomain);
			}
		}

		[Fact]
		public void DataViewChartShowsItsFiftyRowsUnderAnyCulture()
		{
			Assert.Equal(50, InWpfDemoDomain(oDemo => oDemo.DataViewRows("de-DE")));
		}

		[Fact]
		public void SettingsValueFreesItsLockWhenAnotherThreadMadeTheInstance()
		{
			Assert.True(InWpfDemoDomain(oDemo => oDemo.SettingsLockFreeAfterTwoReaders()));
		}
	}
}
