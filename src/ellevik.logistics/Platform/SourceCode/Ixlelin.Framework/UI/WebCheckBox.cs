/*
 * Renders Text as a checkbox that is ticked for Y, YES, 1 or TRUE in any case and posts Y; a
 * read-only box cancels clicks.
 */
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A yes/no field: posts Y when ticked
	/// </summary>
	public class WebCheckBox : AComponent
	{
		public override void Render(HtmlTextWriter objWriter)
		{
			// A hidden box falls back to the base hidden input, which keeps Text as it is.
			if (Hidden)
			{
				base.Render(objWriter);
				return;
			}
			string cText = Text.Trim().ToUpperInvariant();
			bool bChecked = cText == "Y" || cText == "YES" || cText == "1" || cText == "TRUE";
			objWriter.Write("<input type=\"checkbox\" name=\"" + Encode(Name) + "\" id=\"" + Encode(Name) + "\" value=\"Y\""
				+ (bChecked ? " checked" : "") + (Editable ? "" : " onclick=\"return false\"") + ">");
		}
	}
}
