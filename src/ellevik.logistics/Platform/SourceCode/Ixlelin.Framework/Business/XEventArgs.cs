/*
 * Carries one event to business logic: its codes, sender, row limit Top (10 unless set) and data.
 */
using System;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
	public class XEventArgs
	{
		public string UDEF_CODE = "";
		public string Events = "";
		public string STATUS_CODE = "";
		public string Sender = "";
		public int Top = 10;
		public VContexts Data = new VContexts();
	}
}
