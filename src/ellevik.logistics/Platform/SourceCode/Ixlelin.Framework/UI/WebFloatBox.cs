using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A number field with Decimal_Point decimals (any when 0)
	/// </summary>
	public class WebFloatBox : AComponent
	{
		public WebFloatBox()
		{
			InputType = "number\" step=\"any";
		}
	}
}
