using System;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A whole number field
	/// </summary>
	public class WebDigitBox : AComponent
	{
		public WebDigitBox()
		{
			InputType = "number\" step=\"1";
		}
	}
}
