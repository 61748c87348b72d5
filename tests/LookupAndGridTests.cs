/*
 * Checks the lookup, the paged grid, tab state and custom fields through the rendered page, then
 * calls the business search and the select builder directly. Page tests post through Site; the
 * search tests build their logic with a fresh StreamContext. Several tests first add rows or
 * change ZZSETTING, ZZCDF or ZZXDEPEND, and each has its own Site.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace Ixlelin.Tests
{
	public class LookupAndGridTests : IDisposable
	{
		private Site _Site = new Site();

		public void Dispose()
		{
			_Site.Dispose();
		}

		private void AddItems(int nCount)
		{
			// A recursive count from 1 to nCount inserts one row per number, named with printf: I
			// = 1 gives X001 and I = 20 gives X020.
			_Site.Sql("WITH RECURSIVE N(I) AS (SELECT 1 UNION ALL SELECT I + 1 FROM N WHERE I < " + nCount + ")"
				+ " INSERT INTO PARTBLM (ITEM_NO, ITEM_NAME01, ZSECURITY_CODE1) SELECT printf('X%03d', I), 'Extra', 'HQ' FROM N");
		}

		[Fact]
		public void FindShowsTheFirstItemThatAnyColumnContainsTheTextAndFiltersTheGrid()
		{
			// Searching every column for M8 replaces the posted D001 with the first match A001 and
			// limits the grid to matches; the column choice comes back as a hidden input.
			string cHtml = _Site.Post("ZZEventArgs=RETRIEVE;LOOKUP&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&Txt_Quick_Lookup=M8&Txt_PARTBLM_ITEM_NO=D001");
			Assert.Equal("A001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.Contains("<input type=\"hidden\" name=\"Txt_Quick_Field\" value=\"ZZLOOKUP_ANY_COLUMN\">", cHtml);
			Assert.Contains("<td>A002</td>", cHtml);
			Assert.DoesNotContain("<td>B001</td>", cHtml);
		}

		[Fact]
		public void WithLookupAnyColumnOffTheChosenColumnIsSearched()
		{
			// With the setting off, the column choice renders as a select and only ITEM_ABBR_NAME
			// is searched.
			_Site.Sql("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZLOOKUP_ANY_COLUMN'");
			string cHtml = _Site.Post("ZZEventArgs=RETRIEVE;LOOKUP&Txt_Quick_Field=PARTBLM.ITEM_ABBR_NAME&Txt_Quick_Lookup=NUT");
			Assert.Equal("A002", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.Contains("<select name=\"Txt_Quick_Field\"", cHtml);
			Assert.DoesNotContain("<td>A001</td>", cHtml);
		}

		[Fact]
		public void FindWithoutAMatchLeavesTheFormAsItWas()
		{
			string cHtml = _Site.Post("ZZEventArgs=RETRIEVE;LOOKUP&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&Txt_Quick_Lookup=zzz&Txt_PARTBLM_ITEM_NO=A001&Txt_PARTBLM_ITEM_NAME01=Typed");
			Assert.Equal("Typed", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NAME01"));
		}

		[Fact]
		public void TheGridShowsFifteenRowsAPageAndMarksTheCurrentItem()
		{
			// ZZEventOpts carries ITEM_NO=C001 base64-encoded. Split yields one more piece than
			// there are pick buttons, so the count of 15 means 15 rows on the first page.
			AddItems(20);
			string cHtml = _Site.Post("ZZEventArgs=RETRIEVE;PICKUP&ZZEventOpts=" + ZZGeneral.Base64Encoder("ITEM_NO=C001"));
			Assert.Equal("C001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.Contains("<tr class=\"current\"><td>&#9654;<button type=\"button\" onclick=\"ev('RETRIEVE;PICKUP','','" + ZZGeneral.Base64Encoder("ITEM_NO=C001") + "')\">", cHtml);
			Assert.Equal(15, cHtml.Split(new[] { "RETRIEVE;PICKUP" }, StringSplitOptions.None).Length - 1);
			Assert.Contains("onclick=\"pg(1)\">Next page", cHtml);
			Assert.DoesNotContain("Previous page", cHtml);
			cHtml = _Site.Post("Wxf_PAGE=1&Txt_PARTBLM_ITEM_NO=C001");
			Assert.Equal(10, cHtml.Split(new[] { "RETRIEVE;PICKUP" }, StringSplitOptions.None).Length - 1);
			Assert.Contains("<td>X020</td>", cHtml);
			Assert.Contains("onclick=\"pg(0)\">Previous page", cHtml);
			Assert.DoesNotContain("Next page", cHtml);
		}

		[Fact]
		public void ReturningToTheTabRestoresTheLookupStageAndItem()
		{
			// ZZPanels from the lookup page, posted back with ACTIVETAB, restores the item, the
			// lookup text and the CHECKED stage.
			string cHtml = _Site.Post("ZZEventArgs=RETRIEVE;LOOKUP&ZZEventStage=CHECKED&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&Txt_Quick_Lookup=washer");
			Assert.Equal("B001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			cHtml = _Site.Post("ZZEventArgs=RETRIEVE;ACTIVETAB&ZZPanels=" + Uri.EscapeDataString(Site.Value(cHtml, "ZZPanels")));
			Assert.Equal("B001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
			Assert.Equal("washer", Site.Value(cHtml, "Txt_Quick_Lookup"));
			Assert.Equal("CHECKED", Site.Value(cHtml, "ZZVIEW_STAGEU_CODE"));
			// A lookup with an empty column choice comes back as ZZLOOKUP_ANY_COLUMN when the tab
			// is reopened.
			cHtml = _Site.Post("ZZEventArgs=RETRIEVE;LOOKUP&Txt_Quick_Field=&Txt_Quick_Lookup=B001");
			cHtml = _Site.Post("ZZEventArgs=RETRIEVE;ACTIVETAB&ZZPanels=" + Uri.EscapeDataString(Site.Value(cHtml, "ZZPanels")));
			Assert.Equal("ZZLOOKUP_ANY_COLUMN", Site.Value(cHtml, "Txt_Quick_Field"));
		}

		[Fact]
		public void CustomFieldsAndDependsShapeTheForm()
		{
			// Each custom field's type letter picks its input (T text, D date, L checkbox, N
			// number with any step); ordinal 105000 places COLOR between ITEM_NAME02 and
			// ITEM_NAME05.
			_Site.Sql("INSERT INTO ZZCDF VALUES ('UID02135A', 'COLOR', 'Colour', 'T', 10, 0, '', 'N', '', 105000),"
				+ " ('UID02135A', 'DUE', 'Due', 'D', 10, 0, '', 'Y', 'lbl_ITEM_NAME05', 118000),"
				+ " ('UID02135A', 'QC', 'Checked', 'L', 1, 0, '', 'Y', '', 119000), ('UID02135A', 'WT', 'Weight', 'N', 8, 2, '', 'Y', '', 120000)");
			// A HIDDEN depend turns UOM_CODE into a hidden input that still carries its value PCS.
			_Site.Sql("INSERT INTO ZZXDEPEND VALUES ('UID02135A', 'Txt_PARTBLM_UOM_CODE', 'HIDDEN')");
			string cHtml = _Site.Page("ZZLiveBlock=DEMO");
			Assert.Contains("<th>Colour *</th><td colspan=\"1\"><input type=\"text\" name=\"Txt_CDF_COLOR\"", cHtml);
			Assert.Contains("<th>Remark</th><td colspan=\"1\"><input type=\"date\" name=\"Txt_CDF_DUE\"", cHtml);
			Assert.Contains("<input type=\"checkbox\" name=\"Txt_CDF_QC\"", cHtml);
			Assert.Contains("<input type=\"number\" step=\"any\" name=\"Txt_CDF_WT\"", cHtml);
			int nColor = cHtml.IndexOf("Txt_CDF_COLOR");
			Assert.InRange(nColor, cHtml.IndexOf("Txt_PARTBLM_ITEM_NAME02"), cHtml.IndexOf("Txt_PARTBLM_ITEM_NAME05"));
			Assert.True(cHtml.IndexOf("Txt_CDF_DUE") > cHtml.IndexOf("Txt_PARTBLM_LEAD_TM"));
			Assert.Contains("<input type=\"hidden\" name=\"Txt_PARTBLM_UOM_CODE\" value=\"PCS\">", cHtml);
		}

		/// <summary>
		/// Builds the search logic with its own StreamContext, live block and logon, initializes
		/// it, and passes Data and Top in an XEventArgs.
		/// </summary>
		private UID02135AE Search(string cLiveBlock, string cLOGON_ID, VContexts objData, int nTop = 10)
		{
			UID02135AM objLogic = new UID02135AM();
			objLogic.Trans = new StreamContext("ixlelin");
			objLogic.ZZLiveBlock = cLiveBlock;
			objLogic.ZZLOGON_ID = cLOGON_ID;
			objLogic.Initialize();
			XEventArgs objArgs = new XEventArgs();
			objArgs.Data = objData;
			objArgs.Top = nTop;
			return objLogic.Search(objArgs, new UID02135AE());
		}

		[Fact]
		public void SearchReturnsTheMatchingRowsWithTheirKeys()
		{
			// T1/V1 and T2/V2 pair ';'-listed columns with a text; only A001 has Zinc in
			// ITEM_NAME02 and an A in ITEM_NO or UOM_CODE, and its key returns in PK_DATA.
			_Site.Sql("UPDATE PARTBLM SET ZSECURITY_CODE1 = 'BRANCH' WHERE ITEM_NO = 'A002'");
			VContexts objData = new VContexts();
			objData["T1"] = "PARTBLM.ITEM_NAME02";
			objData["V1"] = "Zinc";
			objData["T2"] = "PARTBLM.ITEM_NO;PARTBLM.UOM_CODE";
			objData["V2"] = "A";
			List<VContexts> objRows = Search("DEMO", "ADMIN", objData).Wxf.Rows;
			Assert.Single(objRows);
			Assert.Equal("Hex bolt M8", objRows[0]["ITEM_NAME01"]);
			Assert.Equal("A001", VContexts.Parse(objRows[0]["PK_DATA"])["ITEM_NO"]);
			AddItems(20);
			// Once more rows than Top are visible, Top 10 yields 11 rows and Top 20 yields 21, one
			// past Top each time.
			Assert.Equal(11, Search("DEMO", "ADMIN", new VContexts()).Wxf.Rows.Count);
			Assert.Equal(21, Search("DEMO", "ADMIN", new VContexts(), 20).Wxf.Rows.Count);
			Assert.Equal("NotAccessRight", Search("", "NOBODY", objData).Exceptions[0].Logistic);
		}

		[Fact]
		public void WhereClausesSearchOnlyTheColumnsTheStatementSelects()
		{
			ZZSQLStatement objStatement = new ZZSQLStatement();
			objStatement.Trans = new StreamContext("ixlelin");
			objStatement.Restrict = 5;
			objStatement.Process("QID02135A");
			ZZQLite objQuery = objStatement.oZZQLite;
			// PARTBLM.ITEM_NO matches by full name and ITEM_NAME01 by column name, ZSECURITY_CODE1
			// adds nothing, and O'1 has its quote doubled; the two following calls add nothing.
			objQuery.AddXWhereClause("", "PARTBLM.ITEM_NO;ZSECURITY_CODE1;ITEM_NAME01", "O'1");
			objQuery.AddXWhereClause("", "", "X");
			objQuery.AddXWhereClause("", "ITEM_NO", "");
			objQuery.Make();
			Assert.EndsWith(" FROM PARTBLM WHERE (PARTBLM.ITEM_NO LIKE '%O''1%' OR PARTBLM.ITEM_NAME01 LIKE '%O''1%') ORDER BY PARTBLM.ITEM_NO LIMIT 5", objQuery.SQLStatement);
		}
	}
}
