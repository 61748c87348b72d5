using System;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Key numbering of documents; the item master keys its items by hand, so only the transaction is held
	/// </summary>
	public class ZZHDKeyLib
	{
		/// <summary>
		/// Null until the caller assigns a transaction; nothing here opens one.
		/// </summary>
		public StreamContext Trans = null;
	}
}
