using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The custom fields of a screen (ZZCDF), in ORDINAL order
	/// </summary>
	public class ZZCDF
	{
		public string UID_CODE = "";
		public StreamContext Trans = null;
		public List<VContexts> ZZCDFS = new List<VContexts>();

		public void Process()
		{
			ZZCDFS = VContexts.Rows(Trans, "SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
		}
	}
}
