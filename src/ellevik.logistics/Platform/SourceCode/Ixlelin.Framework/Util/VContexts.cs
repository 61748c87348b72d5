/*
 * A string-keyed store of strings that never returns null: a missing key reads as "" and a null
 * write stores "". ToString encodes each pair as base64 of "K=V" and joins them with '|'. Parse
 * reverses this through Spliter, which splits each decoded pair at its first '=', so a value may
 * hold '='. Rows runs a query and turns each result row into one VContexts keyed by column name.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Dot.StreamObject.Database;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Key to string; serialises as base64("K=V") pairs joined by '|'
	/// </summary>
	public class VContexts
	{
		private Dictionary<string, string> _Data = new Dictionary<string, string>();

		public string this[string cKey]
		{
			get
			{
				string cValue;
				return _Data.TryGetValue(cKey, out cValue) ? cValue : "";
			}
			set { _Data[cKey] = value ?? ""; }
		}

		public int Count
		{
			get { return _Data.Count; }
		}

		public IEnumerable<string> Keys
		{
			get { return _Data.Keys; }
		}

		public string getValue(string cKey)
		{
			return this[cKey];
		}

		public int getInteger(string cKey)
		{
			return new XConvert().ToInt(this[cKey]);
		}

		public bool getBoolean(string cKey)
		{
			string cValue = this[cKey].Trim().ToUpperInvariant();
			// Case and surrounding spaces are ignored, so " yes " and "True" give true; anything
			// else, including "" for a missing key, gives false.
			return cValue == "1" || cValue == "Y" || cValue == "YES" || cValue == "TRUE";
		}

		public override string ToString()
		{
			List<string> cPairs = new List<string>();
			foreach (KeyValuePair<string, string> objPair in _Data)
				cPairs.Add(ZZGeneral.Base64Encoder(objPair.Key + "=" + objPair.Value));
			return string.Join("|", cPairs);
		}

		public static VContexts Parse(string cText)
		{
			Spliter objSplit = new Spliter(cText);
			objSplit.Separator = '|';
			objSplit.Separatorb = '=';
			objSplit.DecodeBase64 = true;
			objSplit.Split();
			return objSplit;
		}

		/// <summary>
		/// The rows of a query, each a VContexts by column name: how the framework reads its tables
		/// </summary>
		public static List<VContexts> Rows(StreamContext objTrans, string cSQL, params object[] objArgs)
		{
			QueryRows objRows = new QueryRows(objTrans);
			objRows.CommandText = cSQL;
			objRows.Parameters.AddRange(objArgs);
			objRows.Open();
			XConvert objConvert = new XConvert();
			List<VContexts> objList = new List<VContexts>();
			for (; !objRows.EOF; objRows.MoveNext())
			{
				VContexts objRow = new VContexts();
				// Each value goes through XConvert.ToString, so database nulls become "" and
				// numbers are written in invariant culture.
				for (int i = 0; i < objRows.Columns.Length; i++) objRow[objRows.Columns[i]] = objConvert.ToString(objRows[i]);
				objList.Add(objRow);
			}
			objRows.Close();
			return objList;
		}
	}
}
