using System;
using System.Text;

namespace Ixlelin.Framework.Util
{
	/// <summary>
	/// Parses "K=V" pairs joined by Separator (each base64 when DecodeBase64); split at the first Separatorb
	/// </summary>
	public class Spliter : VContexts
	{
		public char Separator = '|';
		public char Separatorb = '=';
		public bool DecodeBase64 = false;
		private string _Text;

		public Spliter(string cText)
		{
			_Text = cText ?? "";
		}

		public void Split()
		{
			foreach (string cPart in _Text.Split(Separator))
			{
				if (cPart == "") continue;
				string cPair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPart)) : cPart;
				int n = cPair.IndexOf(Separatorb);
				if (n < 0) this[cPair] = "";
				else this[cPair.Substring(0, n)] = cPair.Substring(n + 1);
			}
		}
	}
}
