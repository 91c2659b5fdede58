using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickStart.Tests
{
	/// <summary>
	/// Start, tray, Info, Options and Beenden.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void StartShowsTheListFromTheListFile()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				Assert.True(gui.Visible);
				Assert.Equal(1, gui.Opacity);
				Assert.Empty(Ui.Table(gui).Items);
				gui.Dispose();

				Ui.Save(Ui.Item("Shell"));
				gui = Ui.Start();
				Assert.Equal("Shell", Ui.Texts(gui));
				gui.Dispose();
			});
		}

		[Fact]
		public void SystrayStartStaysHidden()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start("/systray");
				// Show ends with the form visible, as on Windows: Opacity 0 keeps it unseen.
				Assert.Equal(0, gui.Opacity);
				Assert.False(gui.ShowInTaskbar);
				Assert.True(Ui.Field<NotifyIcon>(gui, "TrayIcon").Visible);
				gui.Dispose();
			});
		}

		[Fact]
		public void InfoShowsTheAboutText()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				Ui.Click(gui, "bInfo", f =>
				{
					Assert.Contains("QuickStart", Ui.Find(f, "iInfo").Text);
					Assert.Equal(Properties.Resources.Info, Ui.Find(f, "iInfo").Text);
					Ui.Press("bClose")(f);
				});
				gui.Dispose();
			});
		}

		[Fact]
		public void OptionsSwitchesTheRunValue()
		{
			object before = RunValue();
			try
			{
				SetRunValue(null);
				Ui.Run(() =>
				{
					GUI gui = Ui.Start();
					Func<Form, CheckBox> box = f => (CheckBox) Ui.Find(f, "iAutostart");

					Ui.Click(gui, "bOptions", f => { Assert.False(box(f).Checked); box(f).Checked = true; Ui.Press("bSave")(f); });
					Assert.Equal("\"" + Application.ExecutablePath + "\" /systray", RunValue());

					Ui.Click(gui, "bOptions", f => { Assert.True(box(f).Checked); box(f).Checked = false; Ui.Press("bCancel")(f); });
					Assert.NotNull(RunValue());

					Ui.Click(gui, "bOptions", f => { box(f).Checked = false; Ui.Press("bSave")(f); });
					Assert.Null(RunValue());
					gui.Dispose();
				});
			}
			finally { SetRunValue(before); }
		}

		private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
		// Each look opens a key of its own, as Options does, so it sees what Options wrote.
		private static object RunValue()
		{
			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey)) return run.GetValue("QuickStart 3");
		}
		private static void SetRunValue(object value)
		{
			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey, true))
			{
				if (value != null) run.SetValue("QuickStart 3", value);
				else run.DeleteValue("QuickStart 3", false);
				// Mono writes its registry file later, which a test host that exits may not wait for.
				run.Flush();
			}
		}

		[Fact]
		public void SystrayHidesAndTheTrayBringsTheWindowBack()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				NotifyIcon tray = Ui.Field<NotifyIcon>(gui, "TrayIcon");
				Ui.Click(gui, "bSystray");
				Assert.False(Ui.OnScreen(gui));
				Assert.True(tray.Visible);
				Assert.False(File.Exists(Ui.ListFile));

				Ui.Raise(tray, "OnDoubleClick", EventArgs.Empty);
				Assert.True(Ui.OnScreen(gui));
				Assert.False(tray.Visible);

				// Closing the window hides it too, and the empty menu opens it again.
				gui.Close();
				Assert.False(Ui.OnScreen(gui));
				Ui.Menu(gui).Show(0, 0);
				Assert.True(Ui.OnScreen(gui));
				gui.Dispose();
			});
		}

		[Fact]
		public void BeendenSavesAndEnds()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				Ui.Click(gui, "bExit");
				Assert.True(File.Exists(Ui.ListFile));
				Assert.True(gui.IsDisposed);

				// Windows shutting down ends the program too, and saves the list.
				File.Delete(Ui.ListFile);
				gui = Ui.Start();
				FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
				Ui.Raise(gui, "OnFormClosing", shutdown);
				Assert.False(shutdown.Cancel);
				Assert.True(File.Exists(Ui.ListFile));
				gui.Dispose();
			});
		}
	}
}
