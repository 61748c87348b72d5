using System;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A field the page keeps but does not show
	/// </summary>
	public class WebHideBox : AComponent
	{
		public WebHideBox()
		{
			InputType = "hidden";
		}
	}
}
