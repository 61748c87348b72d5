/*
 * Turns a stored ZZUSQL row into a ZZQLite that is ready for Make. FROM_LIST, ORDER_LIST and the
 * caller's Restrict are copied, and SELECT_LIST is split into table and column mappings. When a
 * live block is given, the user's ZZDATARIGHT security codes on the FROM_LIST table become
 * equality filters.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Loads a statement of ZZUSQL into a ZZQLite
	/// </summary>
	public class ZZSQLStatement
	{
		public StreamContext Trans = null;
		public string UID_CODE = "";
		public string ZZLiveBlock = "";
		public int Restrict = 0;
		public ZZQLite oZZQLite = new ZZQLite();

		public void Process(string cUSQL_CODE)
		{
			List<VContexts> objRows = VContexts.Rows(Trans, "SELECT SELECT_LIST, FROM_LIST, ORDER_LIST FROM ZZUSQL WHERE USQL_CODE = @p0", cUSQL_CODE);
			// An unknown code throws before oZZQLite is replaced, so the previous statement object
			// stays as it was.
			if (objRows.Count == 0) throw new ArgumentException("No statement " + cUSQL_CODE);
			oZZQLite = new ZZQLite();
			oZZQLite.FROM_LIST = objRows[0]["FROM_LIST"];
			oZZQLite.ORDER_LIST = objRows[0]["ORDER_LIST"];
			oZZQLite.Restrict = Restrict;
			foreach (string cColumn in objRows[0]["SELECT_LIST"].Split(','))
			{
				string[] cParts = cColumn.Trim().Split('.');
				AttributeMapping am = new AttributeMapping();
				am.TableName = cParts[0];
				// The first and last dot-separated parts are taken: "T.C" gives table T and column
				// C, while a bare "C" gives C for both.
				am.ColumnName = cParts[cParts.Length - 1];
				oZZQLite.AttributeMappings.Add(am);
			}
			if (ZZLiveBlock == "") return;
			//----the rows the user's data right lets him see, as for retrieve
			List<VContexts> objLive = VContexts.Rows(Trans, "SELECT LOGON_ID FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", ZZLiveBlock);
			ZZDataPermission objPermission = new ZZDataPermission();
			objPermission.Trans = Trans;
			objPermission.TABLE_NAME = oZZQLite.FROM_LIST;
			// A block with no ZZLIVEBLOCK row looks up rights for an empty logon id.
			objPermission.ZZLOGON_ID = objLive.Count > 0 ? objLive[0]["LOGON_ID"] : "";
			objPermission.DataAccessRight();
			foreach (string[] cCode in objPermission.SecurityCodes())
				oZZQLite.AddWhere(oZZQLite.FROM_LIST + "." + cCode[0] + " = '" + cCode[1].Replace("'", "''") + "'");
		}
	}
}
