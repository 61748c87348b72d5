/*
 * Reads a YES/NO setting from ZZSETTING by code. Only the first row's value counts, or the given
 * default when no row matches, and it is compared with YES ignoring case and surrounding spaces.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	public class ZZSetting
	{
		public string ZZLOGON_ID = "";
		public StreamContext Trans = null;

		/// <summary>
		/// The setting's value, else the default, is YES
		/// </summary>
		public bool getBoolean(string cSETTING_CODE, string cDefault)
		{
			List<VContexts> objRows = VContexts.Rows(Trans, "SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0", cSETTING_CODE);
			string cValue = objRows.Count > 0 ? objRows[0]["SETTING_VALUE"] : cDefault;
			return cValue.Trim().ToUpperInvariant() == "YES";
		}
	}
}
