/*
 * Lenient, culture-invariant conversions. Null or DBNull becomes "", and unparsable text becomes
 * 0; for example, "1,5" gives 0 from ToInt. DateTime.MinValue becomes "", and any other date is
 * formatted as yyyy/MM/dd HH:mm:ss.
 */
using System;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
	public class XConvert
	{
		public string ZZLiveBlock = "";
		public StreamContext Trans = null;

		public string ToString(object objValue)
		{
			if (objValue == null || objValue is DBNull) return "";
			return Convert.ToString(objValue, CultureInfo.InvariantCulture);
		}

		public decimal ToDecimal(string cValue)
		{
			decimal nValue;
			return decimal.TryParse(cValue, NumberStyles.Number, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
		}

		public int ToInt(string cValue)
		{
			int nValue;
			return int.TryParse(cValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
		}

		public string ToDateTimeString(DateTime dValue)
		{
			return dValue == DateTime.MinValue ? "" : dValue.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}
}
