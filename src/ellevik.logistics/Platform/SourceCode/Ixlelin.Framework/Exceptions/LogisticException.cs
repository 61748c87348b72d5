using System;

namespace Ixlelin.Framework.Exceptions
{
	/// <summary>
	/// A business rule broken: the field (Name), the message code (Logistic) and what it concerns (Refx)
	/// </summary>
	public class LogisticException : Exception
	{
		public string Name = "";
		public string Logistic = "";
		public string Refx = "";

		public LogisticException(string cName, string cLogistic, string cRefx) : base(cName + " " + cLogistic + " " + cRefx)
		{
			Name = cName;
			Logistic = cLogistic;
			Refx = cRefx;
		}
	}
}
