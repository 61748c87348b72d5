using System;
using Xunit;

namespace Ixlelin.Tests
{
	public class OpenAndBrowseTests : IDisposable
	{
		private Site _Site = new Site();

		public void Dispose()
		{
			_Site.Dispose();
		}

		[Fact]
		public void OpenShowsTheFirstItemWithEveryPartOfThePage()
		{
			string cHtml = _Site.Page("ZZLiveBlock=DEMO");
			Assert.Equal("A001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("Hex bolt M8", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NAME01"));
			Assert.Contains("<th>Item no. *</th>", cHtml);
			Assert.Contains("<option value=\"B\">B - regular</option>", cHtml);
			Assert.Contains("onclick=\"ev('RETRIEVE;NEXT','')\">Next</button>", cHtml);
			Assert.Contains("name=\"Txt_Quick_Lookup\"", cHtml);
			Assert.Contains("<span id=\"Txt_PARTBLM_USECURITY_CODE1\">HQ</span>", cHtml);
			Assert.Contains("<td>D001</td>", cHtml);
		}
	}
}
