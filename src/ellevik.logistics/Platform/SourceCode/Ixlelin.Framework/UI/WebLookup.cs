using System;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The lookup: its column option, its text and a Find button (RETRIEVE;LOOKUP)
	/// </summary>
	public class WebLookup : AComponent
	{
		public string UGET_CODE = "";
		public StreamContext Trans = null;
		public string DbName = "";
		public WebOption XWebOption = new WebOption();

		public WebLookup()
		{
			Name = "Txt_Quick_Lookup";
		}

		public override void Render(HtmlTextWriter objWriter)
		{
			objWriter.Write("<div class=\"lookup\">");
			XWebOption.Render(objWriter);
			base.Render(objWriter);
			objWriter.Write("<button type=\"button\" onclick=\"ev('RETRIEVE;LOOKUP','')\">" + Encode(Caption == "" ? "Find" : Caption) + "</button></div>");
		}
	}
}
