/*
 * Declares a PARTBLM row as public fields, each tagged with AttributeMapping so that StreamContext
 * can read and write it through reflection. The mapped fields form the column lists of its SELECT,
 * INSERT and UPDATE statements. ITEM_NO is the only primary key column, so every update, delete
 * and key retrieve matches on it alone. The field types drive conversion on read: PKG_ORD is
 * converted to decimal, LEAD_TM and ZSECURITY_RIGHT to int, and the two date columns to DateTime.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// A row of PARTBLM, the item master
	/// </summary>
	public class PARTBLMEntity : EntityObject
	{
		/// <summary>
		/// The only key: KeyWhere builds the WHERE of every update, delete and key retrieve from
		/// this field, and an update never writes it.
		/// </summary>
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO", PrimaryKey = true)]
		public string ITEM_NO = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
		public string ITEM_NAME01 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
		public string ITEM_NAME02 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME05")]
		public string ITEM_NAME05 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ABBR_NAME")]
		public string ITEM_ABBR_NAME = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ALIAS_NAME")]
		public string ITEM_ALIAS_NAME = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
		public string UOM_CODE = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "MBC_CODE")]
		public string MBC_CODE = "";
		/// <summary>
		/// Read through Convert.ChangeType with the invariant culture into a decimal.
		/// </summary>
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "PKG_ORD")]
		public decimal PKG_ORD = 0;
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "LEAD_TM")]
		public int LEAD_TM = 0;
		/// <summary>
		/// Stays DateTime.MinValue when the column is null on read; on write, StreamContext sends
		/// DateTime values as invariant text.
		/// </summary>
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZADD_DATE")]
		public DateTime ZADD_DATE = DateTime.MinValue;
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZADD_USER")]
		public string ZADD_USER = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZCHG_DATE")]
		public DateTime ZCHG_DATE = DateTime.MinValue;
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZCHG_USER")]
		public string ZCHG_USER = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE1")]
		public string ZSECURITY_CODE1 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE2")]
		public string ZSECURITY_CODE2 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE3")]
		public string ZSECURITY_CODE3 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE4")]
		public string ZSECURITY_CODE4 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE5")]
		public string ZSECURITY_CODE5 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_CODE6")]
		public string ZSECURITY_CODE6 = "";
		[AttributeMapping(TableName = "PARTBLM", ColumnName = "ZSECURITY_RIGHT")]
		public int ZSECURITY_RIGHT = 0;
	}
}
