using System;
using System.Collections.Generic;

namespace Dot.StreamObject.Database
{
	/// <summary>
	/// The rows of a query (at most Top, 0 = all), read through a StreamContext with @p0.. bound to Parameters
	/// </summary>
	public class QueryRows
	{
		public string CommandText = "";
		public int Top = 0;
		public List<object> Parameters = new List<object>();
		public string[] Columns = new string[0];
		private StreamContext _Trans;
		private List<object[]> _Rows = new List<object[]>();
		private int _Position = 0;

		public QueryRows(StreamContext objTrans)
		{
			_Trans = objTrans;
		}

		public void Open()
		{
			_Rows = _Trans.Run(CommandText, Parameters, Top, out Columns);
			_Position = 0;
		}

		public bool EOF
		{
			get { return _Position >= _Rows.Count; }
		}

		public object this[int nIndex]
		{
			get { return _Rows[_Position][nIndex]; }
		}

		public void MoveNext()
		{
			_Position++;
		}

		public void Close()
		{
			_Rows = new List<object[]>();
			_Position = 0;
		}
	}
}
