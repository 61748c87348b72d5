/*
 * Builds grid data one row at a time. AddNew starts a fresh current row, the indexer and PK_DATA
 * set its cells as invariant strings, and Update appends it to Rows. XDeclareStart clears the
 * column list and XDeclareFinal clears Rows, so declaration comes before rows are added.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Dot.StreamObject.Database;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// A grid's data: declared columns and rows, each row a VContexts with its PK_DATA
	/// </summary>
	public class Wxf
	{
		public List<AttributeMapping> Columns = new List<AttributeMapping>();
		public List<VContexts> Rows = new List<VContexts>();
		private VContexts _Row = new VContexts();
		private XConvert _Convert = new XConvert();

		public void XDeclareStart()
		{
			Columns = new List<AttributeMapping>();
		}

		public void XDeclare(AttributeMapping objMapping)
		{
			Columns.Add(objMapping);
		}

		public void XDeclareFinal()
		{
			Rows = new List<VContexts>();
		}

		public void AddNew()
		{
			_Row = new VContexts();
		}

		public object this[string cName]
		{
			get { return _Row[cName]; }
			set { _Row[cName] = _Convert.ToString(value); }
		}

		public string PK_DATA
		{
			get { return _Row["PK_DATA"]; }
			set { _Row["PK_DATA"] = value; }
		}

		public void Update()
		{
			Rows.Add(_Row);
		}
	}
}
