using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
	/// <summary>
	/// A select statement: its TABLE.COLUMN list, where clauses, order and LIMIT (Restrict)
	/// </summary>
	public class ZZQLite
	{
		public List<AttributeMapping> AttributeMappings = new List<AttributeMapping>();
		public string FROM_LIST = "";
		public string ORDER_LIST = "";
		public int Restrict = 0;
		public string SQLStatement = "";
		private List<string> _Where = new List<string>();

		/// <summary>
		/// (c1 LIKE '%v%' OR c2 ..) over the ';'-listed columns that the statement selects; nothing when either is empty
		/// </summary>
		public void AddXWhereClause(string cOption, string cColumns, string cValue)
		{
			if (string.IsNullOrEmpty(cColumns) || string.IsNullOrEmpty(cValue)) return;
			List<string> cTerms = new List<string>();
			foreach (string cColumn in cColumns.Split(';'))
			{
				foreach (AttributeMapping am in AttributeMappings)
				{
					string cName = am.TableName + "." + am.ColumnName;
					if (cColumn.Trim() == cName || cColumn.Trim() == am.ColumnName)
						cTerms.Add(cName + " LIKE '%" + cValue.Replace("'", "''") + "%'");
				}
			}
			if (cTerms.Count > 0) AddWhere("(" + string.Join(" OR ", cTerms) + ")");
		}

		internal void AddWhere(string cClause)
		{
			_Where.Add(cClause);
		}

		public void Make()
		{
			List<string> cColumns = AttributeMappings.ConvertAll(am => am.TableName + "." + am.ColumnName);
			SQLStatement = "SELECT " + string.Join(", ", cColumns) + " FROM " + FROM_LIST
				+ (_Where.Count > 0 ? " WHERE " + string.Join(" AND ", _Where) : "")
				+ (ORDER_LIST != "" ? " ORDER BY " + ORDER_LIST : "")
				+ (Restrict > 0 ? " LIMIT " + Restrict : "");
		}
	}
}
