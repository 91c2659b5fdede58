using System;

namespace Cosmetics
{
	/// <summary>
	/// Keeps the tray program small while it waits: called after the handlers that drop objects.
	/// </summary>
	public static class MemoryManagement
	{
		public static void FlushMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
