/*
 * Supplies a screen column's default from ZZDEFAULT when the caller's value is empty or zero. Each
 * getDefault overload returns a set value at once; otherwise it runs one query per call through
 * Lookup and takes the first row's DEFAULT_VALUE. The numeric overloads pass "0" as the fallback
 * and parse the result, so a missing or unparsable default yields 0.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Default values of a screen's columns (ZZDEFAULT): a non-empty, non-zero value is kept, else the default
	/// </summary>
	public class ZZDefault
	{
		public string UID_CODE = "";
		public string ZZLiveBlock = "";
		public StreamContext Trans = null;
		public string ZZLOGON_ID = "";
		private XConvert _Convert = new XConvert();

		private string Lookup(string cCOLUMN_NAME, string cValue)
		{
			List<VContexts> objRows = VContexts.Rows(Trans, "SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, cCOLUMN_NAME);
			return objRows.Count > 0 ? objRows[0]["DEFAULT_VALUE"] : cValue;
		}

		public string getDefault(string cCOLUMN_NAME, string cValue)
		{
			return cValue != "" ? cValue : Lookup(cCOLUMN_NAME, cValue);
		}

		public decimal getDefault(string cCOLUMN_NAME, decimal nValue)
		{
			return nValue != 0 ? nValue : _Convert.ToDecimal(Lookup(cCOLUMN_NAME, "0"));
		}

		public int getDefault(string cCOLUMN_NAME, int nValue)
		{
			return nValue != 0 ? nValue : _Convert.ToInt(Lookup(cCOLUMN_NAME, "0"));
		}
	}
}
