using System;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A text field
	/// </summary>
	public class WebTextBox : AComponent
	{
		/// <summary>
		/// The only setting this class adds to AComponent is the input type.
		/// </summary>
		public WebTextBox()
		{
			InputType = "text";
		}
	}
}
