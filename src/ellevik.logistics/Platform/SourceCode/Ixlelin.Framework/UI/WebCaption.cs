using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A value shown, not edited
	/// </summary>
	public class WebCaption : AComponent
	{
		public override void Render(HtmlTextWriter objWriter)
		{
			objWriter.Write("<span id=\"" + Encode(Name) + "\">" + Encode(Text) + "</span>");
		}
	}
}
