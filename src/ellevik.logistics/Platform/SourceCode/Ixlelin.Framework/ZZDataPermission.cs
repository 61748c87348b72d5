using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// A user's data right on a table (ZZDATARIGHT): the security codes a row must carry to be seen
	/// </summary>
	public class ZZDataPermission
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans = null;
		public string TABLE_NAME = "";
		public string ZZLOGON_ID = "";
		public VContexts ACCESS_AUTH = new VContexts();

		public void DataAccessRight()
		{
			List<VContexts> objRows = VContexts.Rows(Trans, "SELECT * FROM ZZDATARIGHT WHERE LOGON_ID = @p0 AND TABLE_NAME = @p1", ZZLOGON_ID, TABLE_NAME);
			ACCESS_AUTH = objRows.Count > 0 ? objRows[0] : new VContexts();
		}

		/// <summary>
		/// Each security code the user has, with the column a row must hold it in: { ZSECURITY_CODEn, code }
		/// </summary>
		public List<string[]> SecurityCodes()
		{
			List<string[]> cCodes = new List<string[]>();
			for (int i = 1; i <= 6; i++)
			{
				string cCode = ACCESS_AUTH.getValue("SECURITY_CODE" + i);
				if (cCode != "") cCodes.Add(new string[] { "ZSECURITY_CODE" + i, cCode });
			}
			return cCodes;
		}

		public void AccessCondition(Condition objCondition)
		{
			foreach (string[] cCode in SecurityCodes()) objCondition.Equals(cCode[0], cCode[1]);
		}

		public void UpdateCondition(Condition objCondition)
		{
			AccessCondition(objCondition);
		}

		public void DeleteCondition(Condition objCondition)
		{
			AccessCondition(objCondition);
		}
	}
}
