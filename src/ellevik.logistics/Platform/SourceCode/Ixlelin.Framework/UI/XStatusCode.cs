/*
 * The two status values a screen object can take: viewed or hidden.
 */
using System;

namespace Ixlelin.Framework.UI
{
	public enum XStatusCode
	{
		VIEW,
		HIDDEN
	}
}
