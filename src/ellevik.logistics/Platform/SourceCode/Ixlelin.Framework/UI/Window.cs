/*
 * Assembles a whole screen. Forms, lookup, grids, tabs and toolbar are attached through the Add
 * methods, OnInit loads posted values into them, and Render writes one HTML form that posts back
 * to UID_CODE.aspx. Render carries WindowsStatus forward as hidden inputs, writes empty event
 * fields for the next post, and serializes the panels' state into ZZPanels. The script's ev
 * function fills the event fields and submits; tab and pg reuse it to switch screen or grid page.
 * OnInit must run after the forms and the lookup are added, because Components is built from them
 * at call time.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Exceptions;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The page: one form posting the status, the tabs, the toolbar, the lookup, the messages,
	/// the form and its security block, and the grid
	/// </summary>
	public class Window
	{
		public StreamContext Trans = null;
		public string ZZLiveBlock = "";
		public string LOGON_LANG = "";
		public string DbName = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public string UID_CODE = "";
		public string Template = "";
		public XStatus WindowsStatus = new XStatus();
		public List<LogisticException> Exceptions = new List<LogisticException>();
		private WebPanels _Panels = new WebPanels();
		private WebLookup _Lookup = null;
		private List<XForm> _Forms = new List<XForm>();
		private List<WebCellsPanel> _WxfPanels = new List<WebCellsPanel>();
		private WebBTNS _ToolBar = new WebBTNS();

		/// <summary>
		/// ev('DEFAULT',...) blanks the text, number and date inputs inside #xform before posting;
		/// a missing o is sent as an empty string.
		/// </summary>
		private const string SCRIPT = "<script>function ev(a,s,o){var f=document.forms[0];"
			+ "if(a=='DEFAULT')document.querySelectorAll('#xform input[type=text],#xform input[type=number],#xform input[type=date]').forEach(function(e){e.value='';});"
			+ "f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;f.ZZEventOpts.value=o||'';f.submit();}"
			+ "function tab(u){document.forms[0].action=u+'.aspx';ev('RETRIEVE;ACTIVETAB','');}"
			+ "function pg(n){document.forms[0].Wxf_PAGE.value=n;ev('','');}</script>";

		public void AddPanels(WebPanels objPanels)
		{
			_Panels = objPanels;
		}

		public void AddLookUp(WebLookup objLookup)
		{
			_Lookup = objLookup;
		}

		public void AddWebForm(XForm objForm)
		{
			_Forms.Add(objForm);
		}

		public void AddWxfPanel(WebCellsPanel objPanel)
		{
			_WxfPanels.Add(objPanel);
		}

		public void AddToolBar(WebBTNS objBTNS)
		{
			_ToolBar = objBTNS;
		}

		private List<AComponent> Components
		{
			get
			{
				List<AComponent> objList = new List<AComponent>();
				foreach (XForm objForm in _Forms)
				{
					objList.AddRange(objForm.Objects);
					// Security block fields are included, so they are filled and given the view
					// status just like the form's own fields.
					objList.AddRange(objForm.AuthObjects);
				}
				if (_Lookup != null)
				{
					objList.Add(_Lookup);
					objList.Add(_Lookup.XWebOption);
				}
				return objList;
			}
		}

		/// <summary>
		/// Puts each posted field into its component and loads the panels' state
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			foreach (AComponent objComponent in Components)
			{
				// A form value wins over the query string; a field posted in neither keeps its
				// current Text.
				string cValue = objHttpContext.Request.Form[objComponent.Name] ?? objHttpContext.Request.QueryString[objComponent.Name];
				if (cValue != null) objComponent.Text = cValue;
			}
			_Panels.Load(ZZGeneral.XRequest("ZZPanels"));
		}

		public void Render(HtmlTextWriter objWriter)
		{
			ZZCaptions objCaptions = new ZZCaptions();
			objCaptions.DbName = DbName;
			objCaptions.LoadCaption();
			objWriter.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, UID_CODE))
				+ "</title>" + SCRIPT + "</head><body><form method=\"post\" action=\"" + AComponent.Encode(UID_CODE) + ".aspx\">");
			foreach (string cKey in WindowsStatus.Keys)
			{
				// Event fields, ZZPanels and IsPostBack are skipped here because they are written
				// fresh below, so each name appears only once.
				if (!cKey.StartsWith("ZZEvent") && cKey != "ZZPanels" && cKey != "IsPostBack") objWriter.Write(AComponent.HiddenInput(cKey, WindowsStatus[cKey]));
			}
			// The event fields are posted empty unless the script fills them; IsPostBack "1" marks
			// the next request as a post back.
			objWriter.Write(AComponent.HiddenInput("ZZEventArgs", "") + AComponent.HiddenInput("ZZEventStatus", "") + AComponent.HiddenInput("ZZEventStage", "") + AComponent.HiddenInput("ZZEventOpts", "")
				+ AComponent.HiddenInput("IsPostBack", "1") + AComponent.HiddenInput("ZZPanels", _Panels.ToString()));

			objWriter.Write("<div class=\"tabs\">");
			foreach (VContexts objTab in _Panels.Tabs)
				objWriter.Write("<button type=\"button\" onclick=\"tab('" + AComponent.Encode(objTab["TAB_UID_CODE"]) + "')\">" + HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, objTab["LABEL_ID"])) + "</button>");
			objWriter.Write("</div><div class=\"toolbar\">");
			foreach (VContexts objButton in _ToolBar.Buttons)
				objWriter.Write("<button type=\"button\" onclick=\"ev('" + AComponent.Encode(objButton["EVENT_ARGS"]) + "','" + AComponent.Encode(objButton["EVENT_STATUS"]) + "')\">"
					+ HttpUtility.HtmlEncode(objCaptions.Caption(UID_CODE, objButton["LABEL_ID"])) + "</button>");
			objWriter.Write("</div>");

			// The page's view status is pushed into every component just before rendering, so
			// Editable tests against it.
			foreach (AComponent objComponent in Components) objComponent.VIEW_STATUS_CODE = VIEW_STATUS_CODE;
			if (_Lookup != null) _Lookup.Render(objWriter);

			foreach (LogisticException objException in Exceptions)
			{
				string cField = objCaptions.Caption(UID_CODE, "lbl_" + objException.Name);
				// A caption equal to its own lookup key is treated as missing, and the raw field
				// name is shown instead.
				if (cField == "lbl_" + objException.Name) cField = objException.Name;
				objWriter.Write("<p class=\"message\">" + HttpUtility.HtmlEncode(cField + ": " + objCaptions.Caption("MSG", objException.Logistic) + " " + objException.Refx) + "</p>");
			}
			// Every form is rendered before any security block, and every grid comes after both.
			foreach (XForm objForm in _Forms) objForm.Render(objWriter);
			foreach (XForm objForm in _Forms) objForm.RenderAuth(objWriter);
			foreach (WebCellsPanel objPanel in _WxfPanels) objPanel.Render(objWriter, objCaptions);
			objWriter.Write("</form></body></html>");
		}
	}
}
