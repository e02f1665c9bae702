using System.IO;
using System.Resources;
using System.Xml;
using Cylarel.Chart;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// Only what loads without WPF: Mono has no WPF, so the layout model (built on WPF types)
	// cannot be loaded here.
	public class ResourceLoaderTests
	{
		[Theory]
		[InlineData("Resources/Area.png")]
		[InlineData("Column3D.png")]
		public void GetFileStream_FindsAnEmbeddedImageByPathOrName(string asName)
		{
			using (Stream loStream = ResourceLoader.GetFileStream(asName))
			{
				Assert.NotNull(loStream);
				Assert.Equal(0x89, loStream.ReadByte());
			}
			Assert.Null(ResourceLoader.GetFileStream("Resources/NoSuchImage.png"));
		}

		[Fact]
		public void Messages_AreEmbeddedUnderTheNameTheirClassReads()
		{
			ResourceManager loMessages = new ResourceManager("Cylarel.Chart.Resources.Messages", typeof(ResourceLoader).Assembly);
			Assert.Equal("Legend Placement", loMessages.GetString("LegendPlacement"));
		}

		[Fact]
		public void SetFont_WritesTheFontGetFontReads()
		{
			XmlDocument loDocument = new XmlDocument();
			XmlElement loStyle = (XmlElement)loDocument.AppendChild(loDocument.CreateElement("Style"));
			ResourceLoader.SetFont(loStyle, new System.Drawing.Font("Arial", 12.5f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));

			System.Drawing.Font loFont = ResourceLoader.GetFont((XmlElement)loStyle.SelectSingleNode("Font"));

			Assert.Equal(12.5f, loFont.Size);
			Assert.True(loFont.Bold && loFont.Underline && !loFont.Italic);
			Assert.Null(ResourceLoader.GetFont(null));
		}
	}
}
