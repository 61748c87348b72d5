using System;
using System.Configuration;
using System.Text;
using System.Web;

namespace Ixlelin.Framework.Util
{
	public class ZZGeneral
	{
		public static string Base64Encoder(string cText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText));
		}

		/// <summary>
		/// A field of the current request, form or query string; "" if absent
		/// </summary>
		public static string XRequest(string cName)
		{
			HttpContext objContext = HttpContext.Current;
			if (objContext == null) return "";
			return objContext.Request.Form[cName] ?? objContext.Request.QueryString[cName] ?? "";
		}

		public static string DbName()
		{
			return ConfigurationManager.AppSettings["DbName"] ?? "";
		}
	}
}
