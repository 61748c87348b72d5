using System;

namespace Dot.StreamObject
{
	/// <summary>
	/// A row of a table; Verified once it is read from or stored in the database
	/// </summary>
	public class EntityObject
	{
		public bool Verified = false;
	}
}
