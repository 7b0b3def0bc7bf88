using LinkExtraction;
using Xunit;

namespace PageScanning.Tests
{
	public class LinkTests
	{
		[Fact]
		public void ParseLinksReadsHrefAndTextWithoutInnerTags()
		{
			var links = LinkParser.ParseLinks("<p><a href=\"/go?id=1\"> <b>Go</b> </a> and <a name=\"x\">Plain</a></p>");

			Assert.Equal(2, links.Count);
			Assert.Equal("/go?id=1", links[0].Href);
			Assert.Equal("Go", links[0].Text);
			Assert.Null(links[1].Href);
			Assert.Equal("Plain", links[1].Text);
		}

		[Fact]
		public void RepeatedKeyIsAppendedNotReplaced()
		{
			var list = new ListWithDuplicates();
			list.Add("id", "1");
			list.Add("id", "2");

			Assert.Equal(2, list.Count);
			Assert.Equal("1", list[0].Value);
			Assert.Equal("2", list[1].Value);
		}
	}
}
