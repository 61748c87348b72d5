using System;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// A user's rights on a screen (ZZDOCSRIGHT): ACCESS, ADDNEW, UPDATE, DELETE, SECURITY_CODE
	/// </summary>
	public class ZZDocsPermission
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans = null;

		public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
		{
			return VContexts.Rows(Trans, "SELECT RIGHT_CODE FROM ZZDOCSRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
				cUID_CODE, cLOGON_ID, cRIGHT_CODE).Count > 0;
		}
	}
}
