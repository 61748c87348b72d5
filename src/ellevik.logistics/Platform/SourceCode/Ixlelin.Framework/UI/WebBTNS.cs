using System;
using System.Collections.Generic;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// Buttons, each a ZZBTN row (BTN_CODE, LABEL_ID, EVENT_ARGS, EVENT_STATUS)
	/// </summary>
	public class WebBTNS
	{
		public List<VContexts> Buttons = new List<VContexts>();
	}
}
