/*
 * Turns entity types described by AttributeMapping into SQLite SELECT, INSERT, UPDATE and DELETE
 * statements and sends each one through Run, the single place where a connection is opened and
 * parameters are bound. The retrieve methods build their SQL from a CriteriaRetrieve or from the
 * entity's key fields, and Fill then copies each row into the entity's fields by column position
 * and sets Verified. SaveChanges chooses between INSERT and UPDATE from Verified, so an entity
 * must have been read or saved through this class before it can be updated. When Writeable is set,
 * the connection and transaction stay open across calls until Commit, RollBack or Close.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
	/// <summary>
	/// The database named by a connection string. Writeable: commands run in a transaction begun lazily
	/// and kept to Commit or RollBack; else each command has a connection of its own, closed after it.
	/// </summary>
	public class StreamContext
	{
		public bool Writeable = false;
		private string _DbName = "";
		/// <summary>
		/// Kept only when Writeable is set; otherwise it stays null and each Run opens and closes a
		/// connection of its own.
		/// </summary>
		private SqliteConnection _Connection = null;
		private SqliteTransaction _Transaction = null;

		public StreamContext(string cDbName)
		{
			_DbName = cDbName;
		}

		public void Commit()
		{
			if (_Transaction != null) _Transaction.Commit();
			// Cleared even when no transaction was open, so the next Run on a writeable context
			// begins a fresh one.
			_Transaction = null;
		}

		public void RollBack()
		{
			if (_Transaction != null) _Transaction.Rollback();
			_Transaction = null;
		}

		public void Close()
		{
			// Anything not yet committed is rolled back before the connection closes.
			RollBack();
			if (_Connection != null) _Connection.Close();
			_Connection = null;
		}

		/// <summary>
		/// Runs cSQL with @p0.. bound to objArgs; returns at most nTop rows (0 = all) and their column names
		/// </summary>
		internal List<object[]> Run(string cSQL, List<object> objArgs, int nTop, out string[] cNames)
		{
			ConnectionStringSettings objSettings = ConfigurationManager.ConnectionStrings[_DbName];
			SqliteConnection objConnection = _Connection;
			if (objConnection == null)
			{
				if (objSettings == null) throw new ConfigurationErrorsException("No connection string " + _DbName);
				objConnection = new SqliteConnection(objSettings.ConnectionString);
				objConnection.Open();
				// Only a writeable context keeps its connection; the finally block closes any
				// other.
				if (Writeable) _Connection = objConnection;
			}
			try
			{
				// A transaction begins with the first command after construction, Commit or
				// RollBack.
				if (Writeable && _Transaction == null) _Transaction = objConnection.BeginTransaction();
				using (SqliteCommand objCommand = objConnection.CreateCommand())
				{
					objCommand.CommandText = cSQL;
					objCommand.Transaction = _Transaction;
					for (int i = 0; i < objArgs.Count; i++)
					{
						object objValue = objArgs[i];
						if (objValue is DateTime) objValue = ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
						objCommand.Parameters.Add(new SqliteParameter("@p" + i, objValue));
					}
					List<object[]> objRows = new List<object[]>();
					using (SqliteDataReader objReader = objCommand.ExecuteReader())
					{
						cNames = new string[objReader.FieldCount];
						for (int i = 0; i < cNames.Length; i++) cNames[i] = objReader.GetName(i);
						// nTop stops reading early: with nTop 1 only the first row is read, and
						// with 0 or less every row is read.
						while ((nTop <= 0 || objRows.Count < nTop) && objReader.Read())
						{
							object[] objRow = new object[cNames.Length];
							objReader.GetValues(objRow);
							objRows.Add(objRow);
						}
					}
					return objRows;
				}
			}
			finally
			{
				// Closes only a connection opened for this call; the one kept by a writeable
				// context stays open.
				if (objConnection != _Connection) objConnection.Close();
			}
		}

		private List<object[]> Run(string cSQL, List<object> objArgs, int nTop)
		{
			string[] cNames;
			return Run(cSQL, objArgs, nTop, out cNames);
		}

		private List<object[]> Select(CriteriaRetrieve objCriteria, List<AttributeMapping> objMappings, int nTop)
		{
			List<object> objArgs = new List<object>();
			string cWhere = objCriteria.Where(objArgs);
			List<string> cColumns = objMappings.ConvertAll(am => am.ColumnName);
			// The table name comes from the first mapping, so every mapping of a type is taken to
			// share that table. Columns are selected in mapping order so that Fill can match
			// values by index.
			return Run("SELECT " + string.Join(", ", cColumns) + " FROM " + objMappings[0].TableName
				+ (cWhere == "" ? "" : " WHERE " + cWhere) + objCriteria.Order
				+ (nTop > 0 ? " LIMIT " + nTop : ""), objArgs, nTop);
		}

		private static void Fill(EntityObject objEntity, List<AttributeMapping> objMappings, object[] objRow)
		{
			for (int i = 0; i < objMappings.Count; i++)
			{
				// Null and DBNull values leave the field as it was, for example at its initializer
				// default.
				if (objRow[i] == null || objRow[i] is DBNull) continue;
				// Convert.ChangeType turns the stored value into the field's type with the
				// invariant culture; a value it cannot convert throws.
				objMappings[i].Field.SetValue(objEntity, Convert.ChangeType(objRow[i], objMappings[i].Field.FieldType, CultureInfo.InvariantCulture));
			}
			objEntity.Verified = true;
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject, new()
		{
			List<AttributeMapping> objMappings = AttributeMapping.Of(typeof(T));
			List<T> objEntitys = new List<T>();
			foreach (object[] objRow in Select(objCriteria, objMappings, objCriteria.Top))
			{
				T objEntity = new T();
				Fill(objEntity, objMappings, objRow);
				objEntitys.Add(objEntity);
			}
			return objEntitys;
		}

		public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
		{
			List<AttributeMapping> objMappings = AttributeMapping.Of(objCriteria.Type);
			// Asks for one row with LIMIT 1, whatever objCriteria.Top holds.
			List<object[]> objRows = Select(objCriteria, objMappings, 1);
			if (objRows.Count == 0) return null;
			// Created from the criteria's type, which therefore needs a public parameterless
			// constructor and must derive from EntityObject.
			EntityObject objEntity = (EntityObject)Activator.CreateInstance(objCriteria.Type);
			Fill(objEntity, objMappings, objRows[0]);
			return objEntity;
		}

		/// <summary>
		/// Fills the entity from the row of its key; Verified if found
		/// </summary>
		public void RetrieveEntity(EntityObject objEntity)
		{
			List<AttributeMapping> objMappings = AttributeMapping.Of(objEntity.GetType());
			List<object> objArgs = new List<object>();
			List<object[]> objRows = Run("SELECT " + string.Join(", ", objMappings.ConvertAll(am => am.ColumnName))
				+ " FROM " + objMappings[0].TableName + " WHERE " + KeyWhere(objEntity, objMappings, objArgs), objArgs, 1);
			// Reset first, so an entity whose key is not found ends up not Verified, with its
			// fields left as they were.
			objEntity.Verified = false;
			if (objRows.Count > 0) Fill(objEntity, objMappings, objRows[0]);
		}

		/// <summary>
		/// Inserts the entity when it is not Verified, else updates its row by key
		/// </summary>
		public void SaveChanges(EntityObject objEntity)
		{
			List<AttributeMapping> objMappings = AttributeMapping.Of(objEntity.GetType());
			List<object> objArgs = new List<object>();
			List<string> cColumns = new List<string>();
			foreach (AttributeMapping am in objMappings)
			{
				// On update the key columns stay out of SET; on insert every mapped column is
				// sent.
				if (objEntity.Verified && am.PrimaryKey) continue;
				objArgs.Add(am.Field.GetValue(objEntity));
				// Insert collects bare placeholders in column-list order; update collects "COLUMN
				// = @pN" pairs.
				cColumns.Add(objEntity.Verified ? am.ColumnName + " = @p" + (objArgs.Count - 1) : "@p" + (objArgs.Count - 1));
			}
			if (objEntity.Verified)
			{
				// KeyWhere appends the key values after the SET values, so their numbers continue
				// on: with three non-key columns, the key is bound to @p3.
				Run("UPDATE " + objMappings[0].TableName + " SET " + string.Join(", ", cColumns)
					+ " WHERE " + KeyWhere(objEntity, objMappings, objArgs), objArgs, 0);
			}
			else
			{
				Run("INSERT INTO " + objMappings[0].TableName + " (" + string.Join(", ", objMappings.ConvertAll(am => am.ColumnName))
					+ ") VALUES (" + string.Join(", ", cColumns) + ")", objArgs, 0);
				// Marked Verified so that saving the same object again updates its row instead of
				// inserting another.
				objEntity.Verified = true;
			}
		}

		public void DeleteEntity(EntityObject objEntity)
		{
			List<AttributeMapping> objMappings = AttributeMapping.Of(objEntity.GetType());
			List<object> objArgs = new List<object>();
			Run("DELETE FROM " + objMappings[0].TableName + " WHERE " + KeyWhere(objEntity, objMappings, objArgs), objArgs, 0);
			// Cleared, so saving the object again would insert it anew.
			objEntity.Verified = false;
		}

		/// <summary>
		/// Joins the key columns with AND and adds their values to objArgs; a type with no key
		/// column yields an empty string.
		/// </summary>
		private static string KeyWhere(EntityObject objEntity, List<AttributeMapping> objMappings, List<object> objArgs)
		{
			List<string> cTerms = new List<string>();
			foreach (AttributeMapping am in objMappings)
			{
				if (!am.PrimaryKey) continue;
				objArgs.Add(am.Field.GetValue(objEntity));
				cTerms.Add(am.ColumnName + " = @p" + (objArgs.Count - 1));
			}
			return string.Join(" AND ", cTerms);
		}
	}
}
