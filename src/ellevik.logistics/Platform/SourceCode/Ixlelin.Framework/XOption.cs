using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// An option list of ZZOPTION: value and name, in ORDINAL order
	/// </summary>
	public class XOption
	{
		public string UID_CODE = "";
		public StreamContext Trans = null;
		public string OPT_CODE = "";
		public List<string[]> Option = new List<string[]>();

		public void Process()
		{
			Option = new List<string[]>();
			foreach (VContexts objRow in VContexts.Rows(Trans, "SELECT OPT_VALUE, OPT_NAME FROM ZZOPTION WHERE OPT_CODE = @p0 ORDER BY ORDINAL", OPT_CODE))
				Option.Add(new string[] { objRow["OPT_VALUE"], objRow["OPT_NAME"] });
		}
	}
}
