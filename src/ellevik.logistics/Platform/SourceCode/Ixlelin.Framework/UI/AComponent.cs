/*
 * Renders one form field as an HTML input and decides from STATUS_CODE and the page's view status
 * whether it is hidden, editable or read-only. Window copies the posted value into Text and its
 * view status into VIEW_STATUS_CODE before Render runs. Subclasses change InputType or override
 * Render while reusing Hidden, Editable and Encode.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A field of a form, rendered as an input named Name. STATUS_CODE HIDDEN: hidden; empty: editable;
	/// else editable only when the page's view status (VIEW_STATUS_CODE, empty = VIEW) is in its comma list
	/// </summary>
	public class AComponent
	{
		public string Name = "";
		public string Text = "";
		public string Caption = "";
		public string OnBlurEvents = "";
		public int Length = 0;
		public int Height = 0;
		public int Decimal_Point = 0;
		public string STATUS_CODE = "";
		public string VIEW_STATUS_CODE = "";
		public string VIEW_STAGEU_CODE = "";
		public bool Compulsory = false;
		public int COLSPAN = 1;
		public int ROWSPAN = 1;
		public int Index = 0;
		public bool NEW_LINE = false;
		public bool NEW_CELL = false;
		public bool LINE_REVEAL = false;
		/// <summary>
		/// Written into the type attribute without encoding, so subclasses can add attributes
		/// through it, as in "number\" step=\"1".
		/// </summary>
		protected string InputType = "text";

		public bool Hidden
		{
			get { return STATUS_CODE == XStatusCode.HIDDEN.ToString(); }
		}

		public bool Editable
		{
			get
			{
				string cView = VIEW_STATUS_CODE == "" ? XStatusCode.VIEW.ToString() : VIEW_STATUS_CODE;
				// Commas around both sides make the test match whole items only: with STATUS_CODE
				// "NEW,EDIT" and view "EDIT", ",NEW,EDIT," contains ",EDIT,", but the view "ED"
				// does not match.
				return STATUS_CODE == "" || ("," + STATUS_CODE + ",").Contains("," + cView + ",");
			}
		}

		public static string Encode(string cText)
		{
			// Null becomes an empty string, so unset values render as empty attributes.
			return HttpUtility.HtmlAttributeEncode(cText ?? "");
		}

		public static string HiddenInput(string cName, string cValue)
		{
			return "<input type=\"hidden\" name=\"" + Encode(cName) + "\" value=\"" + Encode(cValue) + "\">";
		}

		public virtual void Render(HtmlTextWriter objWriter)
		{
			if (Hidden)
			{
				objWriter.Write(HiddenInput(Name, Text));
				return;
			}
			objWriter.Write("<input type=\"" + InputType + "\" name=\"" + Encode(Name) + "\" id=\"" + Encode(Name) + "\" value=\"" + Encode(Text) + "\""
				+ (Length > 0 ? " size=\"" + Math.Min(Length, 40) + "\"" : "")
				+ (Editable ? "" : " readonly") + (OnBlurEvents != "" ? " onblur=\"" + Encode(OnBlurEvents) + "\"" : "") + ">");
		}
	}
}
