using Res = BriveZo.Resources.Properties.Resources;
using Xunit;

namespace BriveZo.Resources.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void StringAndBitmapComeFromTheEmbeddedSet()
		{
			Assert.Equal("New Server", Res.AddServer);
			var bitmap = Res._as;
			Assert.NotNull(bitmap);
			Assert.Equal(32, bitmap.Width);
		}
	}
}
