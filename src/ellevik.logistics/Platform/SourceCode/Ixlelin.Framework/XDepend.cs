using System;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The STATUS_CODE that ZZXDEPEND gives an object of a screen, by object name
	/// </summary>
	public class XDepend
	{
		public string UID_CODE = "";
		public StreamContext Trans = null;
		public VContexts Depends = new VContexts();

		public void Process()
		{
			Depends = new VContexts();
			foreach (VContexts objRow in VContexts.Rows(Trans, "SELECT OBJECT_NAME, STATUS_CODE FROM ZZXDEPEND WHERE UID_CODE = @p0", UID_CODE))
				Depends[objRow["OBJECT_NAME"]] = objRow["STATUS_CODE"];
		}
	}
}
