/*
 * Checks that ExtensionList.GetExts splits the type text at spaces and line breaks and drops the
 * dots. It also checks that NoExt puts the empty type first.
 */
using Xunit;

namespace XDF.Tests
{
	public class ExtensionListTests
	{
		[Fact]
		public void GetExtsSplitsTheTypesAndAddsTheEmptyTypeForFilesWithoutExtension()
		{
			var list = new ExtensionList("Pictures") { ExtText = ".jpg .png" + System.Environment.NewLine + ".gif" };
			Assert.Equal(new[] { "jpg", "png", "gif" }, list.GetExts());

			list.NoExt = true;
			Assert.Equal(new[] { "", "jpg", "png", "gif" }, list.GetExts());
		}
	}
}
