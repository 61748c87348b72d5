using System;
using Dot.StreamObject;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The tabs of a screen (ZZTAB) as its panels
	/// </summary>
	public class dbTab
	{
		public string UID_CODE = "";
		public StreamContext Trans = null;
		public WebPanels Panels = new WebPanels();

		public void Create()
		{
			Panels = new WebPanels();
			Panels.Tabs = VContexts.Rows(Trans, "SELECT TAB_UID_CODE, LABEL_ID FROM ZZTAB WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}
}
