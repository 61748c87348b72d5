/*
 * Maintains PARTBLM records keyed by ITEM_NO: Search fills a grid from query QID02135A, Retrieves
 * steps through single records, and AddNew, Update and Delete write through the shared transaction
 * Trans. Initialize must run first, because it copies ZZLiveBlock, Trans and ZZLOGON_ID into the
 * helper objects that every other method relies on. Failures are not thrown; each method adds a
 * LogisticException to the entity's Exceptions list and returns the entity, so callers must
 * inspect that list. The objCondition and objRetrieveEntity fields are overwritten by each call
 * that uses them and carry nothing between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime;
using System.Web;
using Dot.StreamObject;
using Dot.StreamObject.Database;
using Ixlelin.Framework.Business;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Exceptions;
using Ixlelin.Entity;

namespace  Ixlelin.UserPanel
{
	/// <summary>
	/// 元件
	/// </summary>
	public class UID02135AM : BLogic
	{
		/// <summary>
		/// Used as the tag for ZZTrace.Debug output in Retrieves.
		/// </summary>
		private const string ZFILE_NAME = "UID02135AM";
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// Set fresh in Update and Delete before it is read, so it holds only the last key lookup.
		/// </summary>
		private CriteriaRetrieve objRetrieveEntity;
		private List<EntityObject> objEntityContainer;
		/// <summary>
		/// Shared condition: Retrieves, Update and Delete each replace it with a new one from their
		/// own criteria before adding filters.
		/// </summary>
		private Condition objCondition;
		private ZZDefault objDefault = new ZZDefault();
		/// <summary>
		/// The UID_CODE set here tells objDefault which screen's defaults Default reads.
		/// </summary>
		public UID02135AM()
		{
			objDefault.UID_CODE = "UID02135A";
		}
		ZZDataPermission _DataPermission = new ZZDataPermission();
		ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		ZZSetting _Setting = new ZZSetting();
		XConvert _Convert = new XConvert();

		/// <summary>
		/// Permission and setting checks in the other methods use Trans and ZZLOGON_ID, so those
		/// must be assigned here before any other method is called.
		/// </summary>
		public void Initialize()
		{
			objDefault.ZZLiveBlock = ZZLiveBlock;
			objDefault.Trans = Trans;
			objDefault.ZZLOGON_ID = ZZLOGON_ID;
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			_DataPermission.ZZLiveBlock = ZZLiveBlock;
			_DataPermission.Trans = Trans;
			_DataPermission.TABLE_NAME = "PARTBLM";
			_DataPermission.ZZLOGON_ID = ZZLOGON_ID;
			// Loads the data access rights for PARTBLM once; AddNew calls it again before reading
			// ACCESS_AUTH.
			_DataPermission.DataAccessRight();
			_DocsPermission.ZZLiveBlock = ZZLiveBlock;
			_DocsPermission.Trans = Trans;
			_Setting.ZZLOGON_ID = ZZLOGON_ID;
			_Setting.Trans = Trans;
		}
		/// <summary>
		/// ITEM_NO is trimmed in place before the emptiness check, so "  " counts as missing and "
		/// A1 " is saved as "A1".
		/// </summary>
		public UID02135AE Verify(UID02135AE _Entity)
		{
			_Entity.ITEM_NO = _Entity.ITEM_NO.Trim();
			if (Util.IsNullOrEmpty(_Entity.ITEM_NO))
			{
				_Entity.Exceptions.Add(
					new LogisticException("ITEM_NO", "DataMiss", ""));
			}

			return _Entity;
		}
		/// <summary>
		/// Verify returns the same instance it was given, so the new list holds the caller's own
		/// objects, already updated.
		/// </summary>
		public List<UID02135AE> Verify(List<UID02135AE> _Entitys)
		{
			List<UID02135AE> objData = new List<UID02135AE>();
			foreach (UID02135AE _Entity in _Entitys)
			{
				objData.Add(Verify(_Entity));
			}
			return objData;
		}
		/// <summary>
		/// Each field is passed with its current value to getDefault, which returns the value to
		/// store for that field.
		/// </summary>
		public UID02135AE Default(UID02135AE _Entity)
		{
			_Entity.ITEM_NO = objDefault.getDefault("ITEM_NO", _Entity.ITEM_NO);
			_Entity.ITEM_NAME01 = objDefault.getDefault("ITEM_NAME01", _Entity.ITEM_NAME01);
			_Entity.ITEM_NAME02 = objDefault.getDefault("ITEM_NAME02", _Entity.ITEM_NAME02);
			_Entity.ITEM_NAME05 = objDefault.getDefault("ITEM_NAME05", _Entity.ITEM_NAME05);
			_Entity.ITEM_ABBR_NAME = objDefault.getDefault("ITEM_ABBR_NAME", _Entity.ITEM_ABBR_NAME);
			_Entity.ITEM_ALIAS_NAME = objDefault.getDefault("ITEM_ALIAS_NAME", _Entity.ITEM_ALIAS_NAME);
			_Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
			_Entity.MBC_CODE = objDefault.getDefault("MBC_CODE", _Entity.MBC_CODE);
			_Entity.PKG_ORD = objDefault.getDefault("PKG_ORD", _Entity.PKG_ORD);
			_Entity.LEAD_TM = objDefault.getDefault("LEAD_TM", _Entity.LEAD_TM);
			return _Entity;
		}
		public List<UID02135AE> Default(List<UID02135AE> _Entitys)
		{
			List<UID02135AE> objData = new List<UID02135AE>();
			foreach (UID02135AE _Entity in _Entitys)
			{
				objData.Add(Default(_Entity));
			}
			return objData;
		}
		/// <summary>
		/// Returns one grid of rows in _Entity.Wxf rather than a single record; Retrieves is the
		/// single-record path.
		/// </summary>
		public UID02135AE Search(XEventArgs objEventArgs, UID02135AE _Entity)
		{
			if (_DocsPermission.AccessRight("UID02135A", ZZLOGON_ID, "ACCESS") == false)
			{
				_Entity.Exceptions.Add(new LogisticException("UID02135A", "NotAccessRight", ""));
				return _Entity;
			}
			ZZSQLStatement ssql = new ZZSQLStatement();
			ssql.Trans = Trans;
			ssql.UID_CODE = "UID02135A";
			ssql.ZZLiveBlock = ZZLiveBlock;
			// Asks for one row more than objEventArgs.Top, and the same limit is passed to
			// QueryRows below.
			ssql.Restrict = (objEventArgs.Top + 1);
			ssql.Process("QID02135A");
			ZZQLite sb = ssql.oZZQLite;

			// Up to three filters come from the event data, as type and value pairs T1/V1 through
			// T3/V3.
			sb.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
			sb.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
			sb.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
			sb.Make();
			QueryRows rows = new QueryRows(Trans);
			rows.CommandText = sb.SQLStatement;
			rows.Top = ssql.Restrict;
			rows.Open();

			// Every column in AttributeMappings is declared before any row is added, and rows are
			// then filled in that same order.
			Wxf wxf = new Wxf();
			wxf.XDeclareStart();
			foreach (AttributeMapping am in sb.AttributeMappings)
			{
				wxf.XDeclare(am);
			}
			wxf.XDeclareFinal();
			string PK_DATA;
			object obj;
			ZZCOLUMN zcolumn = new ZZCOLUMN();
			zcolumn.Trans = this.Trans;
			while (rows.EOF == false)
			{
				PK_DATA = "";
				wxf.AddNew();
				int count = 0;
				// Values are read by position, so the order of AttributeMappings must match the
				// column order of the generated SQL.
				foreach (AttributeMapping am in sb.AttributeMappings)
				{
					obj = rows[count];

				  wxf [am.Name] = obj;


				 zcolumn.getDefault(am.TableName , am.ColumnName );

				 // zcolumn is looked up again for each column of each row; only columns it flags
				 // as primary key go into PK_DATA.
				 if(zcolumn.PK_COLUMN_BIT) 
				  {
						if(PK_DATA != "")
								PK_DATA += "|";
		
						// Each key part is the Base64 of "COLUMN=value", and parts are joined with
						// "|"; two key columns give "enc(A=1)|enc(B=2)".
						PK_DATA += ZZGeneral.Base64Encoder(am.ColumnName + "=" + obj);
		
				  }
				  count++;
				}
				wxf.PK_DATA = PK_DATA;
				wxf.Update();
				rows.MoveNext();
			}
			rows.Close();
			_Entity.Wxf = wxf;
			return _Entity;
		}
		/// <summary>
		/// Loads one PARTBLM record into _Entity for the navigation action named in
		/// objEventArgs.UDEF_CODE; only the first row of the result is used.
		/// </summary>
		public UID02135AE Retrieves(XEventArgs objEventArgs, UID02135AE _Entity)
		{
			if (_DocsPermission.AccessRight("UID02135A", ZZLOGON_ID, "ACCESS") == false)
			{
				_Entity.Exceptions.Add(new LogisticException("UID02135A", "NotAccessRight", ""));
				return _Entity;
			}
			List<PARTBLMEntity> Entitys;
			CriteriaRetrieve _CriteriaRetrieve = new CriteriaRetrieve(typeof(PARTBLMEntity));
			_CriteriaRetrieve.Top = objEventArgs.Top;

			objCondition = _CriteriaRetrieve.NewCondition();

           

		   // The setting defaults to "YES" and decides the base sort; LAST and PREV reverse it so
		   // that their wanted row comes back first.
		   bool ordersbyASC = _Setting.getBoolean("ZZOrderByAsc", "YES");

			
            
			switch (objEventArgs.UDEF_CODE)
			{
				case "FIRST":
					// FIRST and LAST share the same unfiltered query; they differ only in sort
					// direction.
					_CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
					break;
				case "LAST":
					_CriteriaRetrieve.OrderBy("ITEM_NO", !ordersbyASC);
					break;
				case "NEXT":
					 
                   
                    // P_DATA, when not empty, takes the place of ITEM_NO as the cursor; with keys
                    // A, B, C ascending and cursor B, the filter is "> B" and C comes first.
                    if (_Entity.P_DATA=="")
					    if (ordersbyASC)
							objCondition.GreaterThan("ITEM_NO", _Entity.ITEM_NO);
						else
						{
							objCondition.LessThan("ITEM_NO", _Entity.ITEM_NO);
						}
					else
						if (ordersbyASC)
							objCondition.GreaterThan("ITEM_NO", _Entity.P_DATA);
						else
						{
							objCondition.LessThan("ITEM_NO", _Entity.P_DATA);
						}

                    _CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
					break;
				case "PREV":
					// With keys A, B, C ascending and current B, the filter is "< B" and the sort
					// is reversed, so A, the nearest previous key, is returned.
					if (ordersbyASC)
						objCondition.LessThan("ITEM_NO", _Entity.ITEM_NO);
					else
					{
						objCondition.GreaterThan("ITEM_NO", _Entity.ITEM_NO);
					}
					_CriteriaRetrieve.OrderBy("ITEM_NO", !ordersbyASC);
					break;
				case "CANCEL":
					_CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
					break;
				
				case "LOOKUP":
					ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME..." + "[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
					ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA..." + "[" + objEventArgs.Data["LOOKUP_DATA"]);

					string LOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
					string LOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];
					// The trailing ";" makes the split yield one entry more than the names given:
					// "A;B" becomes A, B and an empty string, and each entry is passed to
					// Expression.
					LOOKUP_COLUMN_NAME += ";";
					string[] LOOKUP_COLUMN_NAME_ARRAY = LOOKUP_COLUMN_NAME.Split(";".ToCharArray());
					string LOOKUP_COLUMN_NAME_ARRAY_USED;
					Condition _objCondition;
					for (int i = 0; i < LOOKUP_COLUMN_NAME_ARRAY.Length; i++)
					{
						LOOKUP_COLUMN_NAME_ARRAY_USED = LOOKUP_COLUMN_NAME_ARRAY[i];

						// When the event data has more than one entry, each column gets its own
						// nested condition; otherwise the expressions go straight on objCondition.
						if (objEventArgs.Data.Count > 1){
							_objCondition = objCondition.NewCondition();
							_objCondition.Expression(LOOKUP_COLUMN_NAME_ARRAY_USED , LOOKUP_DATA);

						}
						else
							objCondition.Expression(LOOKUP_COLUMN_NAME_ARRAY_USED, LOOKUP_DATA);
					}
					_CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
					break;
				case "ACTIVETAB":
                    // An empty ITEM_NO adds no filter, so the first record in sort order is
                    // returned.
                    if (_Entity.ITEM_NO != "")
						objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                    _CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
                    break;
				default:
					if (_Entity.ITEM_NO != "")
						objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
					_CriteriaRetrieve.OrderBy("ITEM_NO", ordersbyASC);
					break;
			}
			// Data permission filters are added after every case, so all navigation modes see only
			// the rows the user may access.
			_DataPermission.AccessCondition(objCondition);
			Entitys = Trans.RetrieveEntitys<PARTBLMEntity>(_CriteriaRetrieve);
            ZZTrace.Debug(ZFILE_NAME, "...123456..." + "[" + Entitys.Count);

            // Empty results give DataEOF for NEXT, DataBOF for PREV and DataBlank for FIRST or
            // LAST; LOOKUP and ACTIVETAB return the entity unchanged.
            if (Entitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT")
            {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else
                  if (Entitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV")
                  {
                      _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBOF", "DataBOF"));
                      return _Entity;
                  }
				  else 
                  if (Entitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
                  {
                      _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBlank", "DataBlank"));
                      return _Entity;

                  }
                  else { 
            if (Entitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP"){
            }
			else
			{
            if (Entitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
			{
			}
			else
			   if (Entitys.Count == 0)
			    {
					// CANCEL with no rows still marks the entity Verified; other modes with no
					// rows leave DATA_STATUS_CODE as it was.
					if (objEventArgs.UDEF_CODE == "CANCEL" ){
							_Entity.DATA_STATUS_CODE = "Verified" ;
					}
			    }
			    else
			    {
					// Audit dates are turned into strings through _Convert, and the Z-prefixed
					// audit and security columns go to the U-prefixed entity fields.
					PARTBLMEntity Entity  = Entitys[0];
                    ZZTrace.IXLELIN_DEBUG_LOG = true;

				_Entity.ITEM_NO = Entity.ITEM_NO;
				_Entity.ITEM_NAME01 = Entity.ITEM_NAME01;
				_Entity.ITEM_NAME02 = Entity.ITEM_NAME02;
				_Entity.ITEM_NAME05 = Entity.ITEM_NAME05;
				_Entity.ITEM_ABBR_NAME = Entity.ITEM_ABBR_NAME;
				_Entity.ITEM_ALIAS_NAME = Entity.ITEM_ALIAS_NAME;
				_Entity.UOM_CODE = Entity.UOM_CODE;
				_Entity.MBC_CODE = Entity.MBC_CODE;
				_Entity.PKG_ORD = Entity.PKG_ORD;
				_Entity.LEAD_TM = Entity.LEAD_TM;




				_Entity.UZADD_DATE = _Convert.ToDateTimeString(Entity.ZADD_DATE);
				_Entity.UZADD_USER = Entity.ZADD_USER;
				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(Entity.ZCHG_DATE);
				_Entity.UZCHG_USER = Entity.ZCHG_USER;
				_Entity.USECURITY_CODE1 = Entity.ZSECURITY_CODE1;
				_Entity.USECURITY_CODE2 = Entity.ZSECURITY_CODE2;
				_Entity.USECURITY_CODE3 = Entity.ZSECURITY_CODE3;
				_Entity.USECURITY_CODE4 = Entity.ZSECURITY_CODE4;
				_Entity.USECURITY_CODE5 = Entity.ZSECURITY_CODE5;
				_Entity.USECURITY_CODE6 = Entity.ZSECURITY_CODE6;
				_Entity.DATA_STATUS_CODE = "Verified";

			    }
			}
			return _Entity;
			}
		}
		/// <summary>
		/// Creates a new record only after the ADDNEW right, Verify and a duplicate-key check all
		/// pass; each failure returns at once with one exception.
		/// </summary>
		public UID02135AE AddNew(UID02135AE _Entity)
		{
			if (_DocsPermission.AccessRight("UID02135A", ZZLOGON_ID, "ADDNEW") == false)
			{
				_Entity.Exceptions.Add(new LogisticException("UID02135A", "NotAddnewRight", ""));
				return _Entity;
			}
			// ATVT_CODE is set before Verify so the entity carries the current action even when
			// validation fails.
			_Entity.ATVT_CODE = "ADDNEW";
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0) return _Entity;
			PARTBLMEntity _PARTBLMEntity = new PARTBLMEntity();
			
			ZZHDKeyLib zzHDKeyLib = new ZZHDKeyLib();
			zzHDKeyLib.Trans = Trans;
			
			_PARTBLMEntity.ITEM_NO = _Entity.ITEM_NO;
			// Loads by primary key into the same object; Verified being true means a row with this
			// ITEM_NO already exists.
			Trans.RetrieveEntity(_PARTBLMEntity);
			if (_PARTBLMEntity.Verified)
			{
				_Entity.Exceptions.Add(
             		new LogisticException("ITEM_NO", "DataExist",_Entity.ITEM_NO ));
				return _Entity;
			}
			_PARTBLMEntity.ZADD_DATE = DateTime.Now;
			_PARTBLMEntity.ZADD_USER = ZZLOGON_ID;
			// Security codes and rights for the new row are taken from the current user's access
			// profile for PARTBLM.
			_DataPermission.TABLE_NAME = "PARTBLM";
			_DataPermission.DataAccessRight();
			_PARTBLMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
			_PARTBLMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
			_PARTBLMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
			_PARTBLMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
			_PARTBLMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
			_PARTBLMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
			_PARTBLMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
			_Entity.UZADD_DATE = _Convert.ToDateTimeString(_PARTBLMEntity.ZADD_DATE);
			_Entity.UZADD_USER = _PARTBLMEntity.ZADD_USER;
			_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_PARTBLMEntity.ZCHG_DATE);
			_Entity.UZCHG_USER = _PARTBLMEntity.ZCHG_USER;
			_Entity.USECURITY_CODE1 = _PARTBLMEntity.ZSECURITY_CODE1;
			_Entity.USECURITY_CODE2 = _PARTBLMEntity.ZSECURITY_CODE2;
			_Entity.USECURITY_CODE3 = _PARTBLMEntity.ZSECURITY_CODE3;
			_Entity.USECURITY_CODE4 = _PARTBLMEntity.ZSECURITY_CODE4;
			_Entity.USECURITY_CODE5 = _PARTBLMEntity.ZSECURITY_CODE5;
			_Entity.USECURITY_CODE6 = _PARTBLMEntity.ZSECURITY_CODE6;

			_PARTBLMEntity.ITEM_NO = _Entity.ITEM_NO ;
			_PARTBLMEntity.ITEM_NAME01 = _Entity.ITEM_NAME01 ;
			_PARTBLMEntity.ITEM_NAME02 = _Entity.ITEM_NAME02 ;
			_PARTBLMEntity.ITEM_NAME05 = _Entity.ITEM_NAME05 ;
			_PARTBLMEntity.ITEM_ABBR_NAME = _Entity.ITEM_ABBR_NAME ;
			_PARTBLMEntity.ITEM_ALIAS_NAME = _Entity.ITEM_ALIAS_NAME ;
			_PARTBLMEntity.UOM_CODE = _Entity.UOM_CODE ;
			_PARTBLMEntity.MBC_CODE = _Entity.MBC_CODE ;
			_PARTBLMEntity.PKG_ORD = _Entity.PKG_ORD ;
			_PARTBLMEntity.LEAD_TM = _Entity.LEAD_TM ;


			// The record is written only after every field is copied; the U-prefixed fields on
			// _Entity were filled from the same object above.
			Trans.SaveChanges(_PARTBLMEntity);
			_Entity.DATA_STATUS_CODE = "Verified";
			return _Entity;
		}
		/// <summary>
		/// Changes an existing record found by ITEM_NO under the update permission filter, then
		/// copies the saved audit and security fields back.
		/// </summary>
		public UID02135AE Update(UID02135AE _Entity)
		{
			if (_DocsPermission.AccessRight("UID02135A", ZZLOGON_ID, "UPDATE") == false)
			{
				_Entity.Exceptions.Add(new LogisticException("UID02135A", "NotUpdateRight", ""));
				return _Entity;
			}
			_Entity.ATVT_CODE = "UPDATE";
			// An empty key is then also checked in Verify, so it gets two DataMiss entries before
			// the early return.
			if (_Entity.ITEM_NO == "")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
			}
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0) return _Entity;
			objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);



			// With the update permission filter added, a row the user may not change is reported
			// as DataNotFd, the same as a missing one.
			_DataPermission.UpdateCondition(objCondition);
			EntityObject _EntityObject = Trans.RetrieveEntity(objRetrieveEntity);
			if (_EntityObject != null)
			{
				PARTBLMEntity _Data = (PARTBLMEntity)_EntityObject;
				// A null result and an unverified entity are both reported as DataNotFd.
				if (_Data.Verified)
				{
					_Data.ZCHG_DATE = DateTime.Now;
					_Data.ZCHG_USER = ZZLOGON_ID;

					_Data.ITEM_NO = _Entity.ITEM_NO ;
					_Data.ITEM_NAME01 = _Entity.ITEM_NAME01 ;
					_Data.ITEM_NAME02 = _Entity.ITEM_NAME02 ;
					_Data.ITEM_NAME05 = _Entity.ITEM_NAME05 ;
					_Data.ITEM_ABBR_NAME = _Entity.ITEM_ABBR_NAME ;
					_Data.ITEM_ALIAS_NAME = _Entity.ITEM_ALIAS_NAME ;
					_Data.UOM_CODE = _Entity.UOM_CODE ;
					_Data.MBC_CODE = _Entity.MBC_CODE ;
					_Data.PKG_ORD = _Entity.PKG_ORD ;
					_Data.LEAD_TM = _Entity.LEAD_TM ;

					Trans.SaveChanges(_Data);
					_Entity.UZADD_DATE = _Convert.ToDateTimeString(_Data.ZADD_DATE);
					_Entity.UZADD_USER = _Data.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_Data.ZCHG_DATE);
					_Entity.UZCHG_USER = _Data.ZCHG_USER;
					_Entity.USECURITY_CODE1 = _Data.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = _Data.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = _Data.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = _Data.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = _Data.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = _Data.ZSECURITY_CODE6;
					_Entity.DATA_STATUS_CODE = "Verified";
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
			}
			return _Entity;
		}
		/// <summary>
		/// Removes the record found by ITEM_NO under the delete permission filter; Verify is not
		/// called, so the key is matched untrimmed.
		/// </summary>
		public UID02135AE Delete(UID02135AE _Entity)
		{
			if (_DocsPermission.AccessRight("UID02135A", ZZLOGON_ID, "DELETE") == false)
			{
				_Entity.Exceptions.Add(new LogisticException("UID02135A", "NotDeleteRight", ""));
				return _Entity;
			}
			_Entity.ATVT_CODE = "DELETE";
			// An empty key stops here, before any query is built.
			if (_Entity.ITEM_NO == "")
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
				return _Entity;
			}
			objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
			objCondition = objRetrieveEntity.NewCondition();
			objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);



			// With the delete permission filter added, a row outside the user's rights is not
			// found and gets DataNotFd.
			_DataPermission.DeleteCondition(objCondition);
			EntityObject _EntityObject = Trans.RetrieveEntity(objRetrieveEntity);
			if (_EntityObject != null)
			{
				if (_EntityObject.Verified)
				{
					// On success the entity comes back with no exceptions and DATA_STATUS_CODE
					// unchanged.
					Trans.DeleteEntity(_EntityObject);
				}
				else
				{
					_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
					return _Entity;
				}
			}
			else
			{
				_Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
			}
			return _Entity;
		}
		/// <summary>
		/// Returns the entity unchanged and ignores objEventArgs.
		/// </summary>
		public UID02135AE UserDefine(XEventArgs objEventArgs, UID02135AE _Entity)
		{

			return _Entity;
		}
	}
}
