using System;
using System.Drawing;

namespace QuickStart
{
	/// <summary>
	/// One entry of the list. A "-" entry without a command is a separator line.
	/// </summary>
	[Serializable]
	public class QuickStartItem
	{
		public string Text;
		public string Command;
		public string Arguments;
		public string Path;
		// Taken from the command's file by the editor; null when it has none.
		public Image Icon;
	}
}
