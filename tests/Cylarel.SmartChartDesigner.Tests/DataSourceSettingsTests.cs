/*
 * Tests DataSourceDescription as it comes back from DataSourceSettingsForm. Assigning a
 * description to the form and reading it back returns the same object, with its category and
 * series counts taken from the XML file. The first test also checks XML serialization of
 * ProjectSettings: Changed reads back false, and an external XML source leaves the database fields
 * untouched. The other tests show that a failing XPath, or an internal XML file with nothing in
 * it, yields a count of 1 rather than 0.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Cylarel.SmartChartDesigner.Tests
{
	public class DataSourceSettingsTests
	{
		/// <summary>
		/// Two Month elements and three Region elements, so the XPaths "Month" and "Region" count 2
		/// categories and 3 series.
		/// </summary>
		private const string Sales = "<Sales><Month>Jan</Month><Month>Feb</Month>"
			+ "<Region>North</Region><Region>South</Region><Region>West</Region>"
			+ "<Sale Month='Jan' Region='North'>4</Sale></Sales>";

		/// <summary>
		/// Assigns the description and reads it back without showing the form; the using block
		/// disposes the form.
		/// </summary>
		private static DataSourceDescription EditInDialog(DataSourceDescription aoDescription)
		{
			using (DataSourceSettingsForm loForm = new DataSourceSettingsForm())
			{
				loForm.DataSourceDescription = aoDescription;
				return loForm.DataSourceDescription;
			}
		}

		[Fact]
		public void ExternalXmlSourceIsKeptInTheProjectAndReadBackThroughTheDialog()
		{
			string lsFile = Path.GetTempFileName();
			File.WriteAllText(lsFile, Sales);
			try
			{
				ProjectSettings loProject = new ProjectSettings();
				DataSourceDescription loSource = new DataSourceDescription();
				loSource.ChartDataSourceType = ChartDataSourceType.ExternalXml;
				loSource.DataSourceConnection = lsFile;
				loSource.CategoryXPath = "Month";
				loSource.SeriesXPath = "Region";
				// The placeholders {0} and {1} take the category and the series, in that order.
				loSource.ValueXPath = "Sale[@Month='{0}' and @Region='{1}']";
				loSource.DatabaseType = DatabaseType.MSSQL;
				loSource.Query = "SELECT Month, North FROM Sales";
				loSource.ChartColumns = new string[] { "North" };
				loProject.DataSourceList.Add(loSource);
				// Set before serializing, so the assert after reading shows that Changed does not
				// come back from the XML.
				loProject.Changed = true;

				XmlSerializer loSerializer = new XmlSerializer(typeof(ProjectSettings));
				StringWriter loWriter = new StringWriter();
				loSerializer.Serialize(loWriter, loProject);
				ProjectSettings loRead = (ProjectSettings)loSerializer.Deserialize(new StringReader(loWriter.ToString()));

				Assert.False(loRead.Changed);
				DataSourceDescription loEdited = EditInDialog(loRead.DataSourceList[0]);

				// The form hands back the very object it was given, now carrying the recomputed
				// counts.
				Assert.Same(loRead.DataSourceList[0], loEdited);
				Assert.Equal(ChartDataSourceType.ExternalXml, loEdited.ChartDataSourceType);
				Assert.Equal(lsFile, loEdited.DataSourceConnection);
				Assert.Equal("Month", loEdited.CategoryXPath);
				Assert.Equal("Region", loEdited.SeriesXPath);
				Assert.Equal("Sale[@Month='{0}' and @Region='{1}']", loEdited.ValueXPath);
				// counted in the file through the XPaths
				Assert.Equal(2, loEdited.CategoryCount);
				Assert.Equal(3, loEdited.SeriesCount);
				// the database fields are left as they were for an XML source
				Assert.Equal(DatabaseType.MSSQL, loEdited.DatabaseType);
				Assert.Equal("SELECT Month, North FROM Sales", loEdited.Query);
				Assert.Equal(new string[] { "North" }, loEdited.ChartColumns);
				// the data tab's caption: the kind from Messages, then the file
				Assert.Equal("Other XML file (XPath)\n" + lsFile, loEdited.ToString());
			}
			finally
			{
				File.Delete(lsFile);
			}
		}

		[Fact]
		public void AnXPathThatFailsCountsOne()
		{
			string lsFile = Path.GetTempFileName();
			File.WriteAllText(lsFile, Sales);
			try
			{
				DataSourceDescription loSource = new DataSourceDescription();
				loSource.ChartDataSourceType = ChartDataSourceType.ExternalXml;
				loSource.DataSourceConnection = lsFile;
				// "Month[" is not a valid XPath and "Quarter" matches nothing. Both counts fall
				// back to 1, and the broken XPath text is kept as entered.
				loSource.CategoryXPath = "Month[";
				loSource.SeriesXPath = "Quarter";

				DataSourceDescription loEdited = EditInDialog(loSource);

				Assert.Equal(1, loEdited.CategoryCount);
				Assert.Equal(1, loEdited.SeriesCount);
				Assert.Equal("Month[", loEdited.CategoryXPath);
			}
			finally
			{
				File.Delete(lsFile);
			}
		}

		[Fact]
		public void AnInternalXmlFileWithoutCategoriesOrSeriesCountsOne()
		{
			string lsFile = Path.GetTempFileName();
			// The Categories and SeriesList elements are present but empty, and each count still
			// comes out as 1.
			File.WriteAllText(lsFile, "<Chart><Categories/><SeriesList/></Chart>");
			try
			{
				DataSourceDescription loSource = new DataSourceDescription();
				loSource.ChartDataSourceType = ChartDataSourceType.InternalXml;
				loSource.DataSourceConnection = lsFile;

				DataSourceDescription loEdited = EditInDialog(loSource);

				Assert.Equal(1, loEdited.CategoryCount);
				Assert.Equal(1, loEdited.SeriesCount);
			}
			finally
			{
				File.Delete(lsFile);
			}
		}
	}
}
