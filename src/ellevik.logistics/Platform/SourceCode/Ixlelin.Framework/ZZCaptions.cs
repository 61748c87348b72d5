using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Captions of ZZCAPTION by screen and label; a label without one is its own caption
	/// </summary>
	public class ZZCaptions
	{
		public string DbName = "";
		private VContexts _Captions = new VContexts();

		public void LoadCaption()
		{
			_Captions = new VContexts();
			foreach (VContexts objRow in VContexts.Rows(new StreamContext(DbName), "SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
				_Captions[objRow["UID_CODE"] + "." + objRow["LABEL_ID"]] = objRow["CAPTION"];
		}

		public string Caption(string cUID_CODE, string cLABEL_ID)
		{
			string cCaption = _Captions[cUID_CODE + "." + cLABEL_ID];
			return cCaption == "" ? cLABEL_ID : cCaption;
		}
	}
}
