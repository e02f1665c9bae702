using System.IO;
using System.Resources;
using Cylarel.Chart;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// Only what loads without WPF: Mono has no WPF, so the layout model (built on WPF types)
	// cannot be loaded here.
	public class ResourceLoaderTests
	{
		[Fact]
		public void GetFileStream_FindsAnEmbeddedImageByPathOrName()
		{
			using (Stream loStream = ResourceLoader.GetFileStream("Resources/Area.png"))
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
	}
}
