using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Live (logon) blocks of ZZLIVEBLOCK: who is logged on under a block, and in which language
	/// </summary>
	public class XLiveManagement
	{
		private static XLiveManagement _Instance = new XLiveManagement();
		public string DbName = "";

		public static XLiveManagement getInstance()
		{
			return _Instance;
		}

		public VContexts this[string cLIVE_BLOCK]
		{
			get
			{
				List<VContexts> objRows = VContexts.Rows(new StreamContext(DbName), "SELECT LOGON_ID, LOGON_LANG FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = @p0", cLIVE_BLOCK);
				return objRows.Count > 0 ? objRows[0] : new VContexts();
			}
		}
	}
}
