using System;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	/// <summary>
	/// Whether a column is a key column of its table (ZZCOLUMN); a table's rows are read once
	/// </summary>
	public class ZZCOLUMN
	{
		public StreamContext Trans = null;
		public bool PK_COLUMN_BIT = false;
		private VContexts _Columns = new VContexts();

		public void getDefault(string cTABLE_NAME, string cCOLUMN_NAME)
		{
			if (_Columns[cTABLE_NAME] == "")
			{
				_Columns[cTABLE_NAME] = "READ";
				foreach (VContexts objRow in VContexts.Rows(Trans, "SELECT COLUMN_NAME, PK_COLUMN_BIT FROM ZZCOLUMN WHERE TABLE_NAME = @p0", cTABLE_NAME))
					_Columns[cTABLE_NAME + "." + objRow["COLUMN_NAME"]] = objRow["PK_COLUMN_BIT"];
			}
			PK_COLUMN_BIT = _Columns.getBoolean(cTABLE_NAME + "." + cCOLUMN_NAME);
		}
	}
}
