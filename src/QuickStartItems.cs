using System;
using System.Collections.Generic;

namespace QuickStart
{
	/// <summary>
	/// The whole list, as it is kept in "QuickStart 3.dat".
	/// </summary>
	[Serializable]
	public class QuickStartItems
	{
		public List<QuickStartItem> Items = new List<QuickStartItem>();
	}
}
