/*
 * Exercises the part screen end to end through Site, which gives each test its own database built
 * from the schema and serves the page from a query string. Field values are read back out of the
 * returned HTML. Browse posts a RETRIEVE event together with the item number currently shown. The
 * later tests call the action, criteria, VContexts and XConvert classes directly, without the
 * page. Dispose deletes the database, so no data change carries into the next test.
 */
using System;
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel.Framework;
using Xunit;

namespace Ixlelin.Tests
{
	public class OpenAndBrowseTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of this class for each test, so every test starts from a
		/// freshly built database.
		/// </summary>
		private Site _Site = new Site();

		public void Dispose()
		{
			_Site.Dispose();
		}

		private string Browse(string cEvent, string cITEM_NO)
		{
			// Post adds ZZLiveBlock=DEMO and IsPostBack=1, so Browse("NEXT", "A002") sends
			// ZZLiveBlock=DEMO&IsPostBack=1&ZZEventArgs=RETRIEVE;NEXT&Txt_PARTBLM_ITEM_NO=A002.
			return _Site.Post("ZZEventArgs=RETRIEVE;" + cEvent + "&Txt_PARTBLM_ITEM_NO=" + cITEM_NO);
		}

		[Fact]
		public void OpenShowsTheFirstItemWithEveryPartOfThePage()
		{
			// A first load, without IsPostBack; the checks after it cover the fields, labels,
			// option list, buttons, lookup box, security span and a list row.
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

		[Fact]
		public void AnUnknownLiveBlockGetsTheNotAccessRightMessage()
		{
			string cHtml = _Site.Page("ZZLiveBlock=NOBODY");
			Assert.Contains("UID02135A: You have no right to open this screen", cHtml);
			// Value returns null when the name is absent, so an empty string means the field is
			// drawn but left blank.
			Assert.Equal("", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
		}

		[Fact]
		public void ALinkOnTheFirstLoadOpensThatItem()
		{
			Assert.Equal("C001", Site.Value(_Site.Page("ZZLiveBlock=DEMO&lnk_PARTBLM_ITEM_NO=C001"), "Txt_PARTBLM_ITEM_NO"));
		}

		[Fact]
		public void BrowsingMovesThroughTheItemsInItemOrder()
		{
			// FIRST and LAST land on A001 and D001 whatever item number is passed, and NEXT from
			// A002 skips straight to B001.
			Assert.Equal("A001", Site.Value(Browse("FIRST", "C001"), "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("D001", Site.Value(Browse("LAST", "A001"), "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("B001", Site.Value(Browse("NEXT", "A002"), "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("A002", Site.Value(Browse("PREV", "B001"), "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("A001", Site.Value(Browse("CANCEL", "C001"), "Txt_PARTBLM_ITEM_NO"));
		}

		[Fact]
		public void BrowsingPastEitherEndOrOverNoItemsShowsWhy()
		{
			// Each message joins the field label with a DataEOF, DataBOF or DataBlank code.
			Assert.Contains("Item no.: is the last one DataEOF", Browse("NEXT", "D001"));
			Assert.Contains("Item no.: is the first one DataBOF", Browse("PREV", "A001"));
			// Emptying PARTBLM affects only this test, because the next test gets a newly built
			// database.
			_Site.Sql("DELETE FROM PARTBLM");
			Assert.Contains("Item no.: no data DataBlank", Browse("LAST", ""));
		}

		[Fact]
		public void OrderByAscNoReversesTheOrder()
		{
			// With ZZOrderByAsc set to NO, FIRST returns D001 and NEXT moves downward, from C001
			// to B001.
			_Site.Sql("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZOrderByAsc'");
			Assert.Equal("D001", Site.Value(Browse("FIRST", ""), "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("B001", Site.Value(Browse("NEXT", "C001"), "Txt_PARTBLM_ITEM_NO"));
		}

		[Fact]
		public void TheDataRightLimitsTheItemsSeen()
		{
			// A001 and A002 sort below 'B' and get the BRANCH code, so browsing starts at B001 and
			// neither item appears in the list.
			_Site.Sql("UPDATE PARTBLM SET ZSECURITY_CODE1 = 'BRANCH' WHERE ITEM_NO < 'B'");
			string cHtml = Browse("FIRST", "");
			Assert.Equal("B001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.DoesNotContain("<td>A001</td>", cHtml);
		}

		/// <summary>
		/// Records which handler Process chose, so the theory can check how ZZEventArgs is split
		/// without a page or a database.
		/// </summary>
		private class Recorder : BaseAction
		{
			public string Called = "";
			public override void OnRetrieve(string cCode) { Called = "Retrieve " + cCode; }
			public override void OnDefault() { Called = "Default"; }
			public override void OnAddNew() { Called = "AddNew"; }
			public override void OnUpdate() { Called = "Update"; }
			public override void OnDelete() { Called = "Delete"; }
			public override void OnUserDef(string cAction, string cCode) { Called = "UserDef " + cAction + " " + cCode; }
		}

		/// <summary>
		/// The text before the first ';' picks the handler and the rest is passed on whole:
		/// "MYACT;A;B" gives action MYACT and code "A;B", and an empty string counts as a retrieve
		/// with an empty code.
		/// </summary>
		[Theory]
		[InlineData("RETRIEVE;NEXT", "Retrieve NEXT")]
		[InlineData("", "Retrieve ")]
		[InlineData("DEFAULT", "Default")]
		[InlineData("ADDNEW", "AddNew")]
		[InlineData("UPDATE", "Update")]
		[InlineData("DELETE", "Delete")]
		[InlineData("MYACT;A;B", "UserDef MYACT A;B")]
		public void EventsReachTheirHandlers(string cEventArgs, string cCalled)
		{
			Recorder objAction = new Recorder();
			objAction.ZZEventArgs = cEventArgs;
			objAction.Process();
			Assert.Equal(cCalled, objAction.Called);
		}

		[Fact]
		public void ConditionTermsAreAndedAndTheirConditionsOred()
		{
			// The query asks for UOM_CODE PCS together with any one of three name terms, the last
			// with an empty column name, and sorts ITEM_NO descending.
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(PARTBLMEntity));
			objCriteria.OrderBy("ITEM_NO", false);
			Condition objCondition = objCriteria.NewCondition();
			objCondition.Equals("PARTBLM.UOM_CODE", "PCS");
			objCondition.NewCondition().Expression("ITEM_NAME01", "nut");
			objCondition.NewCondition().Expression("ITEM_NAME02", "Steel");
			objCondition.NewCondition().Expression("", "bolt");
			StreamContext objTrans = new StreamContext("ixlelin");
			Assert.Equal(new[] { "B001", "A002" }, objTrans.RetrieveEntitys<PARTBLMEntity>(objCriteria).ConvertAll(e => e.ITEM_NO));
			// Top = 1 limits the same query to one row.
			objCriteria.Top = 1;
			Assert.Single(objTrans.RetrieveEntitys<PARTBLMEntity>(objCriteria));
			// Equals rejects a column name that contains SQL text, throwing ArgumentException.
			Assert.Throws<ArgumentException>(() => objCondition.Equals("ITEM_NO = '' OR 1", "1"));
		}

		[Fact]
		public void VContextsRoundTripThroughSpliter()
		{
			VContexts objData = new VContexts();
			// This value holds both '=' and '|', and the next value an accented letter, so the
			// round trip checks that these survive ToString and Parse.
			objData["PK"] = "a=b|c";
			objData["NAME"] = "Pièce";
			objData["FLAG"] = "yes";
			VContexts objBack = VContexts.Parse(objData.ToString());
			Assert.Equal(3, objBack.Count);
			Assert.Equal("a=b|c", objBack["PK"]);
			Assert.Equal("Pièce", objBack.getValue("NAME"));
			Assert.True(objBack.getBoolean("FLAG"));
			// A missing key reads as an empty string.
			Assert.Equal("", objBack["MISSING"]);
		}

		[Fact]
		public void XConvertReadsWhatThePagePosts()
		{
			XConvert objConvert = new XConvert();
			// ToInt gives 0 both for an empty string and for text such as "7x" that is not wholly
			// a number.
			Assert.Equal(0, objConvert.ToInt(""));
			Assert.Equal(0, objConvert.ToInt("7x"));
			Assert.Equal(2.5m, objConvert.ToDecimal("2.5"));
			Assert.Equal("2.5", objConvert.ToString(2.5m));
			// DateTime.MinValue is written as an empty string; any other date is written in the
			// form yyyy/MM/dd HH:mm:ss.
			Assert.Equal("", objConvert.ToDateTimeString(DateTime.MinValue));
			Assert.Equal("2026/01/02 03:04:05", objConvert.ToDateTimeString(new DateTime(2026, 1, 2, 3, 4, 5)));
		}
	}
}
