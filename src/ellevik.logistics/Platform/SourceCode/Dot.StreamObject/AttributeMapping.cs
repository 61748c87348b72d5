using System;
using System.Collections.Generic;
using System.Reflection;

namespace Dot.StreamObject
{
	/// <summary>
	/// Maps a field of an entity to a column of a table
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		public string TableName = "";
		public string ColumnName = "";
		public bool PrimaryKey = false;
		internal FieldInfo Field = null;
		private static Dictionary<Type, List<AttributeMapping>> _Mappings = new Dictionary<Type, List<AttributeMapping>>();

		public string Name
		{
			get { return ColumnName; }
		}

		public static List<AttributeMapping> Of(Type objType)
		{
			lock (_Mappings)
			{
				List<AttributeMapping> objList;
				if (!_Mappings.TryGetValue(objType, out objList))
				{
					objList = new List<AttributeMapping>();
					foreach (FieldInfo objField in objType.GetFields())
					{
						foreach (AttributeMapping am in objField.GetCustomAttributes(typeof(AttributeMapping), true))
						{
							am.Field = objField;
							objList.Add(am);
						}
					}
					_Mappings[objType] = objList;
				}
				return objList;
			}
		}

		/// <summary>
		/// The column of the entity named COLUMN or TABLE.COLUMN; a column it does not map is refused
		/// </summary>
		public static string Column(Type objType, string cColumn)
		{
			foreach (AttributeMapping am in Of(objType))
			{
				if (cColumn == am.ColumnName || cColumn == am.TableName + "." + am.ColumnName)
					return am.ColumnName;
			}
			throw new ArgumentException("Column not mapped: " + cColumn);
		}
	}
}
