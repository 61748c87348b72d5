/*
 * Writes trace lines to standard error: debug lines only when the static IXLELIN_DEBUG_LOG switch
 * is on, error lines always.
 */
using System;

namespace Ixlelin.Framework.Util
{
	public class ZZTrace
	{
		public static bool IXLELIN_DEBUG_LOG = false;

		public static void Debug(string cFile, string cMessage)
		{
			if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine("DEBUG " + cFile + ": " + cMessage);
		}

		public static void Error(string cFile, object objError)
		{
			Console.Error.WriteLine("ERROR " + cFile + ": " + objError);
		}
	}
}
