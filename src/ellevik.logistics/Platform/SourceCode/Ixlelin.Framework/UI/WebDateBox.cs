using System;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A date field
	/// </summary>
	public class WebDateBox : AComponent
	{
		public WebDateBox()
		{
			InputType = "date";
		}
	}
}
