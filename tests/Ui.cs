using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the data file and the registry, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickStart.Tests
{
	/// <summary>
	/// Drives the program as a user does: clicks its buttons and answers the dialogs they open.
	/// </summary>
	internal static class Ui
	{
		public static string ListFile { get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "QuickStart 3.dat"); } }

		/// <summary>
		/// Runs a test on an STA thread of its own, with no list file left from another test.
		/// </summary>
		public static void Run(Action body)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { body(); }
				catch (Exception ex) { failure = ex; }
				finally { if (File.Exists(ListFile)) File.Delete(ListFile); }
			});
			thread.SetApartmentState(ApartmentState.STA);
			if (File.Exists(ListFile)) File.Delete(ListFile);
			thread.Start();
			thread.Join();
			if (failure != null) throw new Exception(failure.Message, failure);
		}

		/// <summary>
		/// Starts the program as Program.Main does.
		/// </summary>
		public static GUI Start(params string[] args)
		{
			Program.Arguments.Clear();
			Program.Arguments.AddRange(args);
			GUI gui = new GUI();
			gui.Show();
			Application.DoEvents();
			return gui;
		}

		/// <summary>
		/// Writes a list file for the next start.
		/// </summary>
		public static void Save(params QuickStartItem[] items)
		{
			QuickStartItems list = new QuickStartItems();
			list.Items.AddRange(items);
			DataFile.Save(ListFile, list);
		}
		public static QuickStartItem Item(string text, string command = "/bin/true")
		{
			return new QuickStartItem { Text = text, Command = command };
		}

		public static ListView Table(GUI gui)
		{
			return (ListView) Find(gui, "Table");
		}
		public static string Texts(GUI gui)
		{
			return string.Join(",", Table(gui).Items.Cast<ListViewItem>().Select(i => i.Text));
		}
		public static ContextMenuStrip Menu(GUI gui)
		{
			return Field<NotifyIcon>(gui, "TrayIcon").ContextMenuStrip;
		}

		/// <summary>
		/// Whether the form's X window is mapped. Mono can show a window whose Visible is false.
		/// </summary>
		public static bool OnScreen(Form form)
		{
			Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
			return (bool) hwnd.GetProperty("Mapped").GetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { form.Handle }));
		}

		public static T Field<T>(object owner, string name)
		{
			return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}
		public static void Raise(object owner, string method, EventArgs e)
		{
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(owner, new object[] { e });
		}
		public static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		public static void Click(Form form, string button, params Action<Form>[] answers)
		{
			Do(() => ((Button) Find(form, button)).PerformClick(), answers);
		}

		/// <summary>
		/// Runs act and hands each dialog that it opens, in turn, to the next answer.
		/// </summary>
		public static void Do(Action act, params Action<Form>[] answers)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			Exception failure = null;
			Form answered = null;
			int waited = 0;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (dialog == null) return;
					// A dialog that stays open after its answer, or that no answer was meant for,
					// fails the test instead of hanging it.
					if (dialog == answered || queue.Count == 0)
					{
						if (++waited < 40) return;
						failure = failure ?? new Exception("Dialog blieb offen: " + dialog.Text);
						dialog.Close();
						return;
					}
					waited = 0;
					answered = dialog;
					try { queue.Dequeue()(dialog); }
					catch (Exception ex) { failure = failure ?? ex; dialog.Close(); }
				};
				timer.Start();
				act();
			}
			Application.DoEvents();
			if (failure != null) throw new Exception(failure.Message, failure);
			Assert.Empty(queue);
		}

		/// <summary>
		/// Answers a message box, after checking its caption.
		/// </summary>
		public static Action<Form> Answer(string caption, DialogResult result)
		{
			return f => { Assert.Equal(caption, f.Text); f.DialogResult = result; };
		}
		/// <summary>
		/// Fills the editor and closes it with the given button.
		/// </summary>
		public static Action<Form> Fill(string text, string command, string arguments, string path, string button)
		{
			return f =>
			{
				Find(f, "iText").Text = text;
				Find(f, "iCommand").Text = command;
				Find(f, "iArguments").Text = arguments;
				Find(f, "iPath").Text = path;
				Press(button)(f);
			};
		}
		public static void Add(GUI gui, string text, string command, string arguments = "", string path = "")
		{
			Click(gui, "bNew", Fill(text, command, arguments, path, "bSave"));
		}
		public static Action<Form> Press(string button)
		{
			return f => ((Button) Find(f, button)).PerformClick();
		}
	}
}
