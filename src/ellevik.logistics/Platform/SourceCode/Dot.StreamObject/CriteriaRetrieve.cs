using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
	/// <summary>
	/// What to retrieve of one entity type: its conditions, order and how many rows (Top 0 = all)
	/// </summary>
	public class CriteriaRetrieve : Condition
	{
		public int Top = 0;
		private List<string> _OrderBy = new List<string>();

		public CriteriaRetrieve(Type objType) : base(objType)
		{
		}

		public Type Type
		{
			get { return EntityType; }
		}

		public void OrderBy(string cColumn, bool bAscending)
		{
			_OrderBy.Add(AttributeMapping.Column(EntityType, cColumn) + (bAscending ? " ASC" : " DESC"));
		}

		internal string Order
		{
			get { return _OrderBy.Count == 0 ? "" : " ORDER BY " + string.Join(", ", _OrderBy); }
		}
	}
}
