using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A select of its options (value, name); hidden, it holds its Text or else its first option, as a select would post
	/// </summary>
	public class WebOption : AComponent
	{
		public List<string[]> Option = new List<string[]>();

		public void Add(string cValue, string cName)
		{
			Option.Add(new string[] { cValue, cName });
		}

		public override void Render(HtmlTextWriter objWriter)
		{
			string cValue = Text == "" && Option.Count > 0 ? Option[0][0] : Text;
			if (Hidden)
			{
				objWriter.Write(HiddenInput(Name, cValue));
				return;
			}
			objWriter.Write("<select name=\"" + Encode(Name) + "\" id=\"" + Encode(Name) + "\">");
			foreach (string[] cOption in Option)
			{
				if (!Editable && cOption[0] != cValue) continue;
				objWriter.Write("<option value=\"" + Encode(cOption[0]) + "\"" + (cOption[0] == cValue ? " selected" : "") + ">" + Encode(cOption[1]) + "</option>");
			}
			objWriter.Write("</select>");
		}
	}
}
