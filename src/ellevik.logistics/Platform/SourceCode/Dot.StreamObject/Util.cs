/*
 * True when cValue is null, empty or only whitespace.
 */
using System;

namespace Dot.StreamObject
{
	public class Util
	{
		public static bool IsNullOrEmpty(string cValue)
		{
			return cValue == null || cValue.Trim() == "";
		}
	}
}
