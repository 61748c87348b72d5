using System;
using System.Web;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The page's status: the ZZ* fields, LOGON_LANG and IsPostBack of the request
	/// </summary>
	public class XStatus : VContexts
	{
		public void OnInit(HttpContext objHttpContext)
		{
			foreach (System.Collections.Specialized.NameValueCollection objFields in new[] { objHttpContext.Request.QueryString, objHttpContext.Request.Form })
			{
				foreach (string cKey in objFields.AllKeys)
				{
					if (cKey != null && (cKey.StartsWith("ZZ") || cKey == "LOGON_LANG" || cKey == "IsPostBack"))
						this[cKey] = objFields[cKey];
				}
			}
		}
	}
}
