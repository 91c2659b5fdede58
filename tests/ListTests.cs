/*
 * Checks the list's round trip through the list file and the message boxes shown when that file
 * can't be read or written. Also covers the bLine, bUp, bDown and bDelete buttons, and running
 * entries from the tray menu, comparing row texts, selection, button states and menu items.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuickStart.Tests
{
	/// <summary>
	/// The list file, the list's buttons and the tray menu.
	/// </summary>
	public class ListTests
	{
		[Fact]
		public void ListSurvivesARestart()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				Ui.Add(gui, "Shell", "/bin/sh", "-c true", "/tmp");
				Ui.Click(gui, "bLine");
				Ui.Add(gui, "Leer", "");
				// Beenden writes the file that the second start reads. Leer has an empty command.
				Ui.Click(gui, "bExit");

				gui = Ui.Start();
				Assert.Equal("Shell,-,Leer", Ui.Texts(gui));
				Assert.Equal("Kommando: /bin/sh\nParameter: -c true\nArbeitsverzeichnis: /tmp", Ui.Table(gui).Items[0].ToolTipText);
				// The icon taken from /bin/sh comes back from the file, and the separator row
				// becomes a ToolStripSeparator.
				Assert.NotNull(Ui.Menu(gui).Items[0].Image);
				Assert.IsType<ToolStripSeparator>(Ui.Menu(gui).Items[1]);
				gui.Dispose();
			});
		}

		[Fact]
		public void UnreadableListFileAsksAndStartsEmpty()
		{
			Ui.Run(() =>
			{
				byte[] noise = new byte[200];
				// A fixed seed writes the same bytes on each run.
				new Random(1).NextBytes(noise);
				File.WriteAllBytes(Ui.ListFile, noise);
				GUI gui = null;
				// Retry reads the file again and fails again.
				Ui.Do(() => gui = Ui.Start(),
					Ui.Answer("Problem beim Laden der Einstellungen", DialogResult.Retry),
					Ui.Answer("Problem beim Laden der Einstellungen", DialogResult.Cancel));
				Assert.Empty(Ui.Table(gui).Items);
				// Ending with the list still empty leaves the file as it was.
				Ui.Click(gui, "bExit");
				Assert.Equal(noise, File.ReadAllBytes(Ui.ListFile));
			});
		}

		[Fact]
		public void UnsavableListAsksBeforeEnding()
		{
			Ui.Run(() =>
			{
				Directory.CreateDirectory(Ui.ListFile);
				// Ui.Run deletes ListFile only when File.Exists is true, which it is not for a
				// directory. This directory must be removed here, or later tests could not save.
				try
				{
					GUI gui = Ui.Start();
					// Abort cancels ending and keeps the window open.
					Ui.Click(gui, "bExit", Ui.Answer("Problem beim Speichern der Einstellungen", DialogResult.Abort));
					Assert.False(gui.IsDisposed);
					// Retry fails again on the directory, and Ignore then ends the program
					// unsaved.
					Ui.Click(gui, "bExit",
						Ui.Answer("Problem beim Speichern der Einstellungen", DialogResult.Retry),
						Ui.Answer("Problem beim Speichern der Einstellungen", DialogResult.Ignore));
					Assert.True(gui.IsDisposed);
				}
				finally { Directory.Delete(Ui.ListFile); }
			});
		}

		[Fact]
		public void LineAppendsASeparator()
		{
			Ui.Run(() =>
			{
				// A "-" with a command stays a menu item.
				Ui.Save(Ui.Item("-"));
				GUI gui = Ui.Start();
				Ui.Click(gui, "bLine");
				Assert.Equal("-,-", Ui.Texts(gui));
				Assert.IsType<ToolStripMenuItem>(Ui.Menu(gui).Items[0]);
				Assert.IsType<ToolStripSeparator>(Ui.Menu(gui).Items[1]);
				gui.Dispose();
			});
		}

		[Fact]
		public void UpAndDownSwapWithTheNeighbour()
		{
			Ui.Run(() =>
			{
				Ui.Save(Ui.Item("A"), Ui.Item("B"), Ui.Item("C"));
				GUI gui = Ui.Start();
				Ui.Table(gui).Items[1].Selected = true;
				Ui.Click(gui, "bUp");
				Assert.Equal("B,A,C", Ui.Texts(gui));
				Assert.True(Ui.Table(gui).Items[0].Selected);
				// The selection follows the moved entry, and bUp is off at the top row.
				Assert.False(Ui.Find(gui, "bUp").Enabled);

				Ui.Click(gui, "bDown");
				// Starting from row 0, B,A,C becomes A,B,C and then A,C,B, and bDown is off on the
				// last row.
				Ui.Click(gui, "bDown");
				Assert.Equal("A,C,B", Ui.Texts(gui));
				Assert.True(Ui.Table(gui).Items[2].Selected);
				Assert.False(Ui.Find(gui, "bDown").Enabled);
				gui.Dispose();
			});
		}

		[Fact]
		public void DeleteAsksFirst()
		{
			Ui.Run(() =>
			{
				Ui.Save(Ui.Item("A"), Ui.Item("B"));
				GUI gui = Ui.Start();
				Ui.Table(gui).Items[0].Selected = true;
				// No keeps the list. Yes removes the selected A.
				Ui.Click(gui, "bDelete", Ui.Answer("Löschen", DialogResult.No));
				Assert.Equal("A,B", Ui.Texts(gui));
				Ui.Click(gui, "bDelete", Ui.Answer("Löschen", DialogResult.Yes));
				Assert.Equal("B", Ui.Texts(gui));
				gui.Dispose();
			});
		}

		[Fact]
		public void TrayMenuStartsTheCommand()
		{
			Ui.Run(() =>
			{
				string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
				Directory.CreateDirectory(folder);
				try
				{
					// touch runs in the working directory folder, so the relative argument made
					// creates folder/made.
					QuickStartItem touch = Ui.Item("Touch", "/usr/bin/touch");
					touch.Arguments = "made";
					touch.Path = folder;
					Ui.Save(touch, Ui.Item("Fehlt", "/nicht/da"), Ui.Item("Leer", ""));
					GUI gui = Ui.Start();
					ContextMenuStrip menu = Ui.Menu(gui);

					Ui.Do(() => menu.Items[0].PerformClick());
					// The click returns without waiting for the process, so the test polls up to
					// 50 times at 100 ms, which is five seconds.
					for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "made")); ++i) Thread.Sleep(100);
					Assert.True(File.Exists(Path.Combine(folder, "made")));

					// A command that can't be started shows an error box. An empty command gives a
					// disabled menu item.
					Ui.Do(() => menu.Items[1].PerformClick(), Ui.Answer("Problem beim Ausführen des Kommandos", DialogResult.OK));
					Assert.False(menu.Items[2].Enabled);
					gui.Dispose();
				}
				finally { Directory.Delete(folder, true); }
			});
		}
	}
}
