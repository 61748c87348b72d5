/*
 * Lays out a form's components as an HTML table and gives them per-object status codes. AddObject
 * and AuthObject fill two separate lists. AddXDepend copies a STATUS_CODE onto any component in
 * either list whose Name is a key of the given VContexts. Render and RenderAuth both go through
 * RenderTable: the main list is sorted by Index, and the security list keeps its insertion order.
 * Hidden components are held back and rendered after the table closes, outside any cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A form: its fields laid out by Index, NEW_LINE starting a row, caption then input; and its security block
	/// </summary>
	public class XForm
	{
		public string UID_CODE = "";
		public string DbName = "";
		public List<AComponent> Objects = new List<AComponent>();
		public List<AComponent> AuthObjects = new List<AComponent>();

		public void AddObject(AComponent objComponent)
		{
			Objects.Add(objComponent);
		}

		public void AuthObject(AComponent objComponent)
		{
			AuthObjects.Add(objComponent);
		}

		/// <summary>
		/// Gives each object that objDepends names the STATUS_CODE it holds for it
		/// </summary>
		public void AddXDepend(VContexts objDepends)
		{
			foreach (AComponent objComponent in Objects.Concat(AuthObjects))
			{
				foreach (string cName in objDepends.Keys)
				{
					if (cName == objComponent.Name) objComponent.STATUS_CODE = objDepends[cName];
				}
			}
		}

		public static void RenderTable(HtmlTextWriter objWriter, string cId, IEnumerable<AComponent> objComponents)
		{
			objWriter.Write("<table id=\"" + cId + "\"><tr>");
			bool bFirst = true;
			List<AComponent> objHidden = new List<AComponent>();
			foreach (AComponent objComponent in objComponents)
			{
				if (objComponent.Hidden)
				{
					objHidden.Add(objComponent);
					continue;
				}
				// A row break is written only before a visible NEW_LINE component that is not the
				// first visible one, so a leading NEW_LINE never opens an empty row.
				if (objComponent.NEW_LINE && !bFirst) objWriter.Write("</tr><tr>");
				bFirst = false;
				objWriter.Write("<th>" + System.Web.HttpUtility.HtmlEncode(objComponent.Caption) + (objComponent.Compulsory ? " *" : "")
					+ "</th><td colspan=\"" + objComponent.COLSPAN + "\">");
				objComponent.Render(objWriter);
				objWriter.Write("</td>");
			}
			objWriter.Write("</tr></table>");
			foreach (AComponent objComponent in objHidden) objComponent.Render(objWriter);
		}

		public void Render(HtmlTextWriter objWriter)
		{
			RenderTable(objWriter, "xform", Objects.OrderBy(c => c.Index));
		}

		public void RenderAuth(HtmlTextWriter objWriter)
		{
			RenderTable(objWriter, "xauth", AuthObjects);
		}
	}
}
