using System;
using System.Windows.Forms;

namespace QuickStart
{
	/// <summary>
	/// Minimizes a form before it hides to the tray and restores it before it is shown again.
	/// Works through WinForms, since user32 can't be called under Mono.
	/// </summary>
	public static class Minimizer
	{
		public static void Minimize(IntPtr handle)
		{
			((Form) Control.FromHandle(handle)).WindowState = FormWindowState.Minimized;
		}
		public static void Maximize(IntPtr handle)
		{
			((Form) Control.FromHandle(handle)).WindowState = FormWindowState.Normal;
		}
	}
}
