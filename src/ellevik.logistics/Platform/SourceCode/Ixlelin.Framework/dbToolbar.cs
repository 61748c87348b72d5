using System;
using Ixlelin.Framework.UI;

namespace Ixlelin.Framework
{
	/// <summary>
	/// The toolbar: the buttons of every class of its sets
	/// </summary>
	public class dbToolbar : ZZBTNS
	{
		public WebBTNS XWebBTNS
		{
			get { return BTNS ?? new WebBTNS(); }
		}
	}
}
