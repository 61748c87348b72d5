/*
 * Drives the item master page through Site, posting form fields and checking both the rendered
 * HTML and the PARTBLM rows left behind. New, add, save and delete are each tried when they
 * succeed and when they are refused, including posts made as VIEW, which the page refuses for lack
 * of the right. xUnit creates a new EditTests for each test, so each test has its own Site, which
 * Dispose releases. The last two tests go below the page, to a user event that fails and to
 * StreamContext itself.
 */
using System;
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework.Exceptions;
using Ixlelin.UserPanel;
using Xunit;

namespace Ixlelin.Tests
{
	public class EditTests : IDisposable
	{
		private Site _Site = new Site();

		public void Dispose()
		{
			_Site.Dispose();
		}

		/// <summary>
		/// Reads the given columns of one item by concatenating its number into the SQL; the tests
		/// take a null result to mean there is no such item.
		/// </summary>
		private object Row(string cColumns, string cITEM_NO)
		{
			return _Site.Sql("SELECT " + cColumns + " FROM PARTBLM WHERE ITEM_NO = '" + cITEM_NO + "'");
		}

		[Fact]
		public void NewFillsTheEmptyFieldsWithDefaultsAndOpensForAdding()
		{
			string cHtml = _Site.Post("ZZEventArgs=DEFAULT&ZZEventStatus=ADDNEW&Txt_PARTBLM_UOM_CODE=BOX&Txt_PARTBLM_LEAD_TM=3");
			Assert.Equal("BOX", Site.Value(cHtml, "Txt_PARTBLM_UOM_CODE"));
			Assert.Equal("3", Site.Value(cHtml, "Txt_PARTBLM_LEAD_TM"));
			Assert.Equal("ADDNEW", Site.Value(cHtml, "ZZVIEW_STATUS_CODE"));
			// PKG_ORD was not posted, so its value 1 comes from the defaults.
			Assert.Contains("name=\"Txt_PARTBLM_PKG_ORD\" id=\"Txt_PARTBLM_PKG_ORD\" value=\"1\" size=\"15\">", cHtml);
		}

		[Fact]
		public void AddStoresTheItemWithWhoAddedItAndTheUsersSecurityCodes()
		{
			string cHtml = _Site.Post("ZZEventArgs=ADDNEW&Txt_PARTBLM_ITEM_NO=E001&Txt_PARTBLM_ITEM_NAME01=Gear&Txt_PARTBLM_PKG_ORD=2.5");
			// SQLite's || joins the columns, so one string checks the name, quantity, adding user,
			// first security code and ZSECURITY_RIGHT.
			Assert.Equal("Gear|2.5|ADMIN|HQ|50", Row("ITEM_NAME01 || '|' || PKG_ORD || '|' || ZADD_USER || '|' || ZSECURITY_CODE1 || '|' || ZSECURITY_RIGHT", "E001"));
			Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), (string)Row("ZADD_DATE", "E001"));
			Assert.Contains("<span id=\"Txt_PARTBLM_UZADD_USER\">ADMIN</span>", cHtml);
			Assert.Contains("<td>E001</td>", cHtml);
		}

		[Fact]
		public void AddRefusesAMissingOrStoredItemAndAUserWithoutTheRight()
		{
			Assert.Contains("Item no.: must be filled in", _Site.Post("ZZEventArgs=ADDNEW&Txt_PARTBLM_ITEM_NAME01=Gear"));
			Assert.Contains("Item no.: already exists A001", _Site.Post("ZZEventArgs=ADDNEW&Txt_PARTBLM_ITEM_NO=A001"));
			Assert.Contains("no right to add", _Site.Post("ZZEventArgs=ADDNEW&Txt_PARTBLM_ITEM_NO=E001", "VIEW"));
			// This trigger aborts every insert, so the next add fails inside the database and the
			// count stays at five.
			_Site.Sql("CREATE TRIGGER FAIL_ADD BEFORE INSERT ON PARTBLM BEGIN SELECT RAISE(ABORT, 'disk is full'); END");
			Assert.Contains("UID02135A: could not be done, nothing was changed:", _Site.Post("ZZEventArgs=ADDNEW&Txt_PARTBLM_ITEM_NO=E001"));
			Assert.Equal(5L, _Site.Sql("SELECT COUNT(*) FROM PARTBLM"));
		}

		[Fact]
		public void EditThenSaveStoresTheChangesWithWhoChangedThem()
		{
			// An empty ZZEventArgs with ZZEventStatus UPDATE only opens A002 for editing; the
			// later post with UPDATE is what saves.
			string cHtml = _Site.Post("ZZEventArgs=&ZZEventStatus=UPDATE&Txt_PARTBLM_ITEM_NO=A002");
			Assert.Equal("UPDATE", Site.Value(cHtml, "ZZVIEW_STATUS_CODE"));
			Assert.Contains("name=\"Txt_PARTBLM_LEAD_TM\" id=\"Txt_PARTBLM_LEAD_TM\" value=\"5\" size=\"10\">", cHtml);
			_Site.Post("ZZEventArgs=UPDATE&Txt_PARTBLM_ITEM_NO=A002&Txt_PARTBLM_ITEM_NAME01=Lock%20nut&Txt_PARTBLM_LEAD_TM=9");
			Assert.Equal("Lock nut|9|ADMIN", Row("ITEM_NAME01 || '|' || LEAD_TM || '|' || ZCHG_USER", "A002"));
			Assert.NotNull(Row("ZCHG_DATE", "A002"));
		}

		[Fact]
		public void SaveRefusesAnItemNotStoredAndAUserWithoutTheRight()
		{
			Assert.Contains("Item no.: not found", _Site.Post("ZZEventArgs=UPDATE&Txt_PARTBLM_ITEM_NO=Z999"));
			Assert.Contains("no right to update", _Site.Post("ZZEventArgs=UPDATE&Txt_PARTBLM_ITEM_NO=A002&Txt_PARTBLM_ITEM_NAME01=X", "VIEW"));
			Assert.Equal("Hex nut M8", Row("ITEM_NAME01", "A002"));
			Assert.Null(Row("ITEM_NO", "Z999"));
		}

		[Fact]
		public void DeleteRemovesTheItemAndShowsTheNext()
		{
			string cHtml = _Site.Post("ZZEventArgs=DELETE&Txt_PARTBLM_ITEM_NO=B001");
			Assert.Null(Row("ITEM_NO", "B001"));
			Assert.Equal("C001", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NO"));
		}

		[Fact]
		public void DeleteRefusesAnItemNotStoredAndAUserWithoutTheRight()
		{
			Assert.Contains("Item no.: not found", _Site.Post("ZZEventArgs=DELETE&Txt_PARTBLM_ITEM_NO=Z999"));
			Assert.Contains("no right to delete", _Site.Post("ZZEventArgs=DELETE&Txt_PARTBLM_ITEM_NO=B001", "VIEW"));
			Assert.Equal(5L, _Site.Sql("SELECT COUNT(*) FROM PARTBLM"));
		}

		/// <summary>
		/// Saves item E001 in the page's transaction and then throws, so the test can see whether
		/// the save is undone and how the message is shown.
		/// </summary>
		private class FailingPage : UID02135AUI
		{
			public override void OnUserDef(string cAction_Code, string cDefined_Code)
			{
				PARTBLMEntity objEntity = new PARTBLMEntity();
				objEntity.ITEM_NO = "E001";
				Trans.SaveChanges(objEntity);
				throw new LogisticException("ITEM_NO", "DataExist", "E001");
			}
		}

		[Fact]
		public void AFailedEventIsRolledBackAndShowsItsMessage()
		{
			// ITEM_NO and DataExist come out as 'Item no.: already exists E001', and E001 is
			// absent afterwards, so the save was rolled back.
			string cHtml = _Site.Page("ZZLiveBlock=DEMO&ZZEventArgs=FAIL", new FailingPage());
			Assert.Contains("Item no.: already exists E001", cHtml);
			Assert.Null(Row("ITEM_NO", "E001"));
		}

		[Fact]
		public void AnotherActionReachesUserDefineWithTheEntityUnchanged()
		{
			// An action other than the standard ones leaves the posted name in place and the view
			// status at UPDATE.
			string cHtml = _Site.Post("ZZEventArgs=MYACT;CODE&ZZEventStatus=UPDATE&Txt_PARTBLM_ITEM_NO=A002&Txt_PARTBLM_ITEM_NAME01=Posted");
			Assert.Equal("Posted", Site.Value(cHtml, "Txt_PARTBLM_ITEM_NAME01"));
			Assert.Equal("UPDATE", Site.Value(cHtml, "ZZVIEW_STATUS_CODE"));
		}

		[Fact]
		public void StreamContextInsertsUpdatesDeletesAndRollsBack()
		{
			// Each step builds on the last: the committed row reads back Verified with the same
			// decimal and date, RollBack undoes the LEAD_TM change, and a delete not committed
			// before Close leaves the row, while the context can still delete and commit
			// afterwards.
			StreamContext objTrans = new StreamContext("ixlelin");
			objTrans.Writeable = true;
			PARTBLMEntity objEntity = new PARTBLMEntity();
			objEntity.ITEM_NO = "E001";
			objEntity.PKG_ORD = 2.5m;
			objEntity.ZADD_DATE = new DateTime(2026, 1, 2, 3, 4, 5);
			objTrans.SaveChanges(objEntity);
			objTrans.Commit();
			PARTBLMEntity objRead = new PARTBLMEntity();
			objRead.ITEM_NO = "E001";
			objTrans.RetrieveEntity(objRead);
			Assert.True(objRead.Verified);
			Assert.Equal(2.5m, objRead.PKG_ORD);
			Assert.Equal(objEntity.ZADD_DATE, objRead.ZADD_DATE);
			objRead.LEAD_TM = 9;
			objTrans.SaveChanges(objRead);
			objTrans.RollBack();
			objTrans.RetrieveEntity(objRead);
			Assert.Equal(0, objRead.LEAD_TM);
			objTrans.DeleteEntity(objRead);
			objTrans.Close();
			Assert.Equal("E001", Row("ITEM_NO", "E001"));
			objTrans.DeleteEntity(objRead);
			objTrans.Commit();
			Assert.Null(Row("ITEM_NO", "E001"));
		}
	}
}
