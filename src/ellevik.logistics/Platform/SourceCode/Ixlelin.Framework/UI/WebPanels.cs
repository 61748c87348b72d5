using System;
using System.Collections.Generic;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The tabs of a screen and the state each keeps, carried from page to page in the ZZPanels field
	/// </summary>
	public class WebPanels
	{
		public List<VContexts> Tabs = new List<VContexts>();
		private VContexts _Data = new VContexts();

		public string this[string cUID_CODE, string cKey]
		{
			get { return _Data[cUID_CODE + "." + cKey]; }
			set { _Data[cUID_CODE + "." + cKey] = value; }
		}

		public void setValue(string cUID_CODE, string cKey, VContexts objValue)
		{
			this[cUID_CODE, cKey] = objValue.ToString();
		}

		public VContexts getVContexts(string cUID_CODE, string cKey)
		{
			return VContexts.Parse(this[cUID_CODE, cKey]);
		}

		public void Load(string cText)
		{
			_Data = VContexts.Parse(cText);
		}

		public override string ToString()
		{
			return _Data.ToString();
		}
	}
}
