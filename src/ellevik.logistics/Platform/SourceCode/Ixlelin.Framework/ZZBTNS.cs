using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Buttons of ZZBTN of the ';'-listed sets, of one class (all when BTN_CLASS_CODE is empty),
	/// whose DATA_STATUS_CODE is empty or the data's; BTNS null when none
	/// </summary>
	public class ZZBTNS
	{
		public string BTNS_CODE = "";
		public string UID_CODE = "";
		public string BTN_CLASS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string DATA_STATUS_CODE = "";
		public StreamContext Trans = null;
		public WebBTNS BTNS = null;

		public void Process()
		{
			BTNS = null;
			foreach (string cBTNS_CODE in BTNS_CODE.Split(';'))
			{
				if (cBTNS_CODE == "") continue;
				List<VContexts> objRows = VContexts.Rows(Trans, "SELECT * FROM ZZBTN WHERE BTNS_CODE = @p0 AND (@p1 = '' OR BTN_CLASS_CODE = @p1)"
					+ " AND (IFNULL(DATA_STATUS_CODE, '') = '' OR DATA_STATUS_CODE = @p2) ORDER BY ORDINAL", cBTNS_CODE, BTN_CLASS_CODE, DATA_STATUS_CODE);
				if (objRows.Count == 0) continue;
				if (BTNS == null) BTNS = new WebBTNS();
				BTNS.Buttons.AddRange(objRows);
			}
		}
	}
}
