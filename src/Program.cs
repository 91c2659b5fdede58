/*
 * Entry point: copies the command-line arguments into Arguments, where GUI_Load looks for
 * /systray, and runs the main form. An exception escaping the form ends the program after showing
 * its stack trace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuickStart
{
	internal static class Program
	{
		public static List<string> Arguments = new List<string>();

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                try
                {
                    for (int i = 0; i < args.Length; ++i) Arguments.Add(args[i]);
                    Application.Run(new GUI());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Das Programm musste aufgrund eines Problems beendet werden:\n\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}
	}
}
