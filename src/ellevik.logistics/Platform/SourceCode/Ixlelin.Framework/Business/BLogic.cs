using System;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
	/// <summary>
	/// Business logic of a screen: the transaction it works in and who works
	/// </summary>
	public class BLogic
	{
		public StreamContext Trans = null;
		public string ZZLiveBlock = "";
		public string ZZLOGON_ID = "";
	}
}
