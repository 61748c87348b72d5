/*
 * Builds a WHERE clause for one entity type as a tree. Each Condition holds terms that are ANDed,
 * plus child Conditions made by NewCondition whose clauses are ORed together and added as one more
 * AND term. Each column is checked against the entity's mappings when its term is added, so an
 * unmapped column throws while the condition is built, not when the query runs. Where walks the
 * tree depth first and appends every value to one shared list, so placeholder numbers stay unique
 * across the whole clause.
 */
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
	/// <summary>
	/// Terms ANDed; the conditions made by NewCondition are ORed together as one more term
	/// </summary>
	public class Condition
	{
		protected Type EntityType;
		private List<object[]> _Terms = new List<object[]>();
		private List<Condition> _Conditions = new List<Condition>();

		public Condition(Type objType)
		{
			EntityType = objType;
		}

		public Condition NewCondition()
		{
			Condition objCondition = new Condition(EntityType);
			_Conditions.Add(objCondition);
			return objCondition;
		}

		public void Equals(string cColumn, string cValue)
		{
			AddTerm(cColumn, "=", cValue);
		}

		public void GreaterThan(string cColumn, string cValue)
		{
			AddTerm(cColumn, ">", cValue);
		}

		public void LessThan(string cColumn, string cValue)
		{
			AddTerm(cColumn, "<", cValue);
		}

		public void Expression(string cColumn, string cValue)
		{
			AddTerm(cColumn, "LIKE", "%" + cValue + "%");
		}

		private void AddTerm(string cColumn, string cOperator, string cValue)
		{
			// A null or blank column drops the term silently, leaving the condition unchanged.
			if (Util.IsNullOrEmpty(cColumn)) return;
			_Terms.Add(new object[] { AttributeMapping.Column(EntityType, cColumn.Trim()), cOperator, cValue });
		}

		/// <summary>
		/// The condition as SQL, its values added to objArgs; "" when it holds nothing
		/// </summary>
		internal string Where(List<object> objArgs)
		{
			List<string> objParts = new List<string>();
			foreach (object[] objTerm in _Terms)
			{
				objArgs.Add(objTerm[2]);
				// The placeholder number is the value's index in objArgs: with two values already
				// added, the next term reads like "QTY > @p2".
				objParts.Add(objTerm[0] + " " + objTerm[1] + " @p" + (objArgs.Count - 1));
			}
			List<string> objOrs = new List<string>();
			foreach (Condition objCondition in _Conditions)
			{
				string cWhere = objCondition.Where(objArgs);
				// A child condition that holds nothing is skipped, so an unused NewCondition adds
				// no empty "()" term.
				if (cWhere != "") objOrs.Add(cWhere);
			}
			if (objOrs.Count > 0) objParts.Add("(" + string.Join(" OR ", objOrs) + ")");
			return objParts.Count == 0 ? "" : "(" + string.Join(" AND ", objParts) + ")";
		}
	}
}
