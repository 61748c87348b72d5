/*
 * Reads one page of a grid from the statement named by USQL_CODE and renders it as an HTML table
 * with paging buttons. OnInit takes the page number and ZZLiveBlock from the request. Process must
 * come next, with Trans set: it builds and runs the query, loads the rows into Wxf and sets
 * HasNext. Render then writes Wxf, but only when IsRender is set. Each row carries PK_DATA, made
 * from its key columns, which the pickup button posts and which is compared with Pointer_Value to
 * mark the current row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Dot.StreamObject.Database;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The grid: PageSize rows of page Wxf_PAGE of its statement (USQL_CODE), each a button that picks it
	/// (RETRIEVE;PICKUP with its PK_DATA) when WxfLook_Up, the row of Pointer_Value marked
	/// </summary>
	public class WebCellsPanel
	{
		public string ZZMUKI_EDITION = "";
		public string Name = "";
		public string UID_CODE = "";
		public string USQL_CODE = "";
		public string STATUS_CODE = "";
		public bool IsRender = false;
		public string DbName = "";
		public int PageSize = 15;
		public bool WxfLook_Up = false;
		public VContexts VIEW_STATUS = new VContexts();
		public StreamContext Trans = null;
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string ZZEventArgs = "";
		public string Pointer_Value = "";
		public Wxf Wxf = new Wxf();
		public bool HasNext = false;
		private List<string[]> _Where = new List<string[]>();
		private string _ZZLiveBlock = "";

		public void OnInit(HttpContext objHttpContext)
		{
			VIEW_STATUS["PAGE"] = ZZGeneral.XRequest("Wxf_PAGE");
			_ZZLiveBlock = ZZGeneral.XRequest("ZZLiveBlock");
		}

		public void AddXWhereClause(string cOption, string cColumns, string cValue)
		{
			_Where.Add(new string[] { cOption, cColumns, cValue });
		}

		public int Page
		{
			// A negative page number counts as page 0.
			get { return Math.Max(0, VIEW_STATUS.getInteger("PAGE")); }
		}

		public void Process()
		{
			ZZSQLStatement ssql = new ZZSQLStatement();
			ssql.Trans = Trans;
			ssql.UID_CODE = UID_CODE;
			ssql.ZZLiveBlock = _ZZLiveBlock;
			// Asks for every row up to the end of this page plus one, so the extra row shows
			// whether a next page exists: page 2 with PageSize 15 restricts the query to
			// (2+1)*15+1 = 46 rows.
			ssql.Restrict = (Page + 1) * PageSize + 1;
			ssql.Process(USQL_CODE);
			ZZQLite sb = ssql.oZZQLite;
			// Extra where clauses are added after Process and before Make, so they are part of the
			// SQL that runs.
			foreach (string[] cWhere in _Where) sb.AddXWhereClause(cWhere[0], cWhere[1], cWhere[2]);
			sb.Make();
			QueryRows rows = new QueryRows(Trans);
			rows.CommandText = sb.SQLStatement;
			rows.Open();
			Wxf = new Wxf();
			Wxf.XDeclareStart();
			foreach (AttributeMapping am in sb.AttributeMappings) Wxf.XDeclare(am);
			Wxf.XDeclareFinal();
			ZZCOLUMN zcolumn = new ZZCOLUMN();
			zcolumn.Trans = Trans;
			HasNext = false;
			for (int n = 0; !rows.EOF; rows.MoveNext(), n++)
			{
				// The query has no offset, so rows before this page are read and skipped: on page
				// 2 with PageSize 15, rows 0 to 29 are passed over.
				if (n < Page * PageSize) continue;
				// Reaching the first row after the page proves there is more, so HasNext is set
				// and reading stops.
				if (n >= (Page + 1) * PageSize)
				{
					HasNext = true;
					break;
				}
				string PK_DATA = "";
				Wxf.AddNew();
				for (int count = 0; count < sb.AttributeMappings.Count; count++)
				{
					AttributeMapping am = sb.AttributeMappings[count];
					// Values are matched to mappings by position, so rows[count] must be the
					// statement's count-th column.
					Wxf[am.Name] = rows[count];
					zcolumn.getDefault(am.TableName, am.ColumnName);
					// Each key column is passed through ZZGeneral.Base64Encoder as "COLUMN=value",
					// and the results are joined with "|".
					if (zcolumn.PK_COLUMN_BIT)
						PK_DATA += (PK_DATA != "" ? "|" : "") + ZZGeneral.Base64Encoder(am.ColumnName + "=" + Wxf[am.Name]);
				}
				Wxf.PK_DATA = PK_DATA;
				Wxf.Update();
			}
			rows.Close();
		}

		public void Render(HtmlTextWriter objWriter, ZZCaptions objCaptions)
		{
			if (!IsRender) return;
			objWriter.Write("<input type=\"hidden\" name=\"Wxf_PAGE\" value=\"" + Page + "\"><table id=\"" + HttpUtility.HtmlAttributeEncode(Name) + "\"><tr><th></th>");
			foreach (AttributeMapping am in Wxf.Columns)
				objWriter.Write("<th>" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_" + am.Name)) + "</th>");
			objWriter.Write("</tr>");
			foreach (VContexts objRow in Wxf.Rows)
			{
				// A row is current only when its PK_DATA equals Pointer_Value exactly.
				bool bCurrent = objRow["PK_DATA"] == Pointer_Value;
				objWriter.Write("<tr" + (bCurrent ? " class=\"current\"" : "") + "><td>" + (bCurrent ? "&#9654;" : ""));
				if (WxfLook_Up)
					objWriter.Write("<button type=\"button\" onclick=\"ev('RETRIEVE;PICKUP','','" + HttpUtility.HtmlAttributeEncode(objRow["PK_DATA"]) + "')\">"
						+ HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_PICKUP")) + "</button>");
				objWriter.Write("</td>");
				foreach (AttributeMapping am in Wxf.Columns)
					objWriter.Write("<td>" + HttpUtility.HtmlEncode(objRow[am.Name]) + "</td>");
				objWriter.Write("</tr>");
			}
			objWriter.Write("</table>");
			// The paging buttons call pg from the page script, which sets Wxf_PAGE and posts the
			// form.
			if (Page > 0)
				objWriter.Write("<button type=\"button\" onclick=\"pg(" + (Page - 1) + ")\">" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_PREV_PAGE")) + "</button>");
			if (HasNext)
				objWriter.Write("<button type=\"button\" onclick=\"pg(" + (Page + 1) + ")\">" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, "lbl_NEXT_PAGE")) + "</button>");
		}
	}
}
