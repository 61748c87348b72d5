/*
 * Base HTTP handler for a screen. Each request sets an HTML UTF-8 response, then calls OnInit,
 * Process and Render in that order, so a subclass reads its request fields in OnInit before
 * Process dispatches on ZZEventArgs. Every hook is an empty virtual method, and IsReusable is
 * false, so the instance is not kept for another request.
 */
using System;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.UserPanel.Framework
{
	/// <summary>
	/// A screen's page: OnInit, Process (dispatches ZZEventArgs "ACTION;CODE" to its handler), Render
	/// </summary>
	public class BaseAction : IHttpHandler
	{
		public StreamContext Trans = null;
		public string DbName = "";
		public string ZZEventArgs = "";
		public string ZZVIEW_STATUS_CODE = "";

		public bool IsReusable
		{
			get { return false; }
		}

		public void ProcessRequest(HttpContext objHttpContext)
		{
			objHttpContext.Response.ContentType = "text/html";
			objHttpContext.Response.Charset = "utf-8";
			OnInit(objHttpContext);
			Process();
			HtmlTextWriter objWriter = new HtmlTextWriter(objHttpContext.Response.Output);
			Render(objWriter);
			objWriter.Flush();
		}

		public virtual void Process()
		{
			// The split keeps at most two parts, so "UPDATE;A;B" gives the code "A;B". With no ';'
			// the code is "", and a null or empty ZZEventArgs is handled as a plain retrieve;
			// unknown actions go to OnUserDef.
			string[] cArgs = (ZZEventArgs ?? "").Split(new char[] { ';' }, 2);
			string cCode = cArgs.Length > 1 ? cArgs[1] : "";
			switch (cArgs[0])
			{
				case "RETRIEVE":
					OnRetrieve(cCode);
					break;
				case "DEFAULT":
					OnDefault();
					break;
				case "ADDNEW":
					OnAddNew();
					break;
				case "UPDATE":
					OnUpdate();
					break;
				case "DELETE":
					OnDelete();
					break;
				case "":
					OnRetrieve("");
					break;
				default:
					OnUserDef(cArgs[0], cCode);
					break;
			}
		}

		public virtual void OnInit(HttpContext objHttpContext) { }
		public virtual void Render(HtmlTextWriter objTextWriter) { }
		public virtual void OnRetrieve(string cDefined_Code) { }
		public virtual void OnDefault() { }
		public virtual void OnAddNew() { }
		public virtual void OnUpdate() { }
		public virtual void OnDelete() { }
		public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }
	}
}
