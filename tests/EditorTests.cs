/*
 * Each test writes a list file and starts the window. Ui then answers the editor dialog from a
 * timer. Afterwards the test checks the table rows, the selection, the row tooltip and the tray
 * menu item that mirror the saved entry.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace QuickStart.Tests
{
	/// <summary>
	/// The entry editor, opened by Neu..., Ändern, a double-click and a dropped file.
	/// </summary>
	public class EditorTests
	{
		[Fact]
		public void NewAddsTheEntry()
		{
			Ui.Run(() =>
			{
				Ui.Save(Ui.Item("A"), Ui.Item("B"));
				GUI gui = Ui.Start();
				Ui.Click(gui, "bNew", f =>
				{
					Assert.Equal("", Ui.Find(f, "iText").Text);
					Assert.False(Ui.Find(f, "bDelete").Enabled);
					Ui.Press("bCancel")(f);
				});
				Assert.Equal("A,B", Ui.Texts(gui));

				// Without a selection at the end, with its icon; then before the selected row.
				Ui.Add(gui, "C", "/bin/sh");
				Assert.Equal("A,B,C", Ui.Texts(gui));
				Assert.True(Ui.Table(gui).Items[2].Selected);
				Assert.NotNull(Ui.Menu(gui).Items[2].Image);
				Ui.Add(gui, "D", "/nicht/da");
				// C at index 2 was selected after its add, so D takes index 2, pushes C to 3 and
				// becomes the selected row. /nicht/da fails File.Exists in the editor, so its menu
				// item gets no image.
				Assert.Equal("A,B,D,C", Ui.Texts(gui));
				Assert.True(Ui.Table(gui).Items[2].Selected);
				Assert.Null(Ui.Menu(gui).Items[2].Image);
				gui.Dispose();
			});
		}

		[Fact]
		public void EditChangesTheEntry()
		{
			Ui.Run(() =>
			{
				Ui.Save(Ui.Item("A"));
				GUI gui = Ui.Start();
				ListView table = Ui.Table(gui);
				table.Items[0].Selected = true;
				Ui.Click(gui, "bEdit", f =>
				{
					Assert.Equal("A", Ui.Find(f, "iText").Text);
					Assert.Equal("/bin/true", ((Editor) f).iCommand.Text);
					Ui.Find(f, "iText").Text = "X";
					// The editor copies its boxes into the entry only on Speichern, so the typed X
					// is dropped on Abbrechen.
					Ui.Press("bCancel")(f);
				});
				Assert.Equal("A", Ui.Texts(gui));

				// Row 0 is still selected, so the double-click edits A in place, and Fill sets all
				// four boxes.
				Ui.Do(() => Ui.Raise(table, "OnDoubleClick", EventArgs.Empty), Ui.Fill("B", "/bin/sh", "-x", "/tmp", "bSave"));
				Assert.Equal("B", Ui.Texts(gui));
				Assert.True(table.Items[0].Selected);
				Assert.Equal("Kommando: /bin/sh\nParameter: -x\nArbeitsverzeichnis: /tmp", table.Items[0].ToolTipText);
				Assert.Equal("B", Ui.Menu(gui).Items[0].Text);
				gui.Dispose();
			});
		}

		[Fact]
		public void DeleteInTheEditorRemovesTheEntry()
		{
			Ui.Run(() =>
			{
				Ui.Save(Ui.Item("A"), Ui.Item("B"));
				GUI gui = Ui.Start();
				Ui.Table(gui).Items[0].Selected = true;
				// Löschen in the editor removes the entry with no confirm box. Do would fail on
				// any dialog left over after its one answer.
				Ui.Click(gui, "bEdit", Ui.Press("bDelete"));
				Assert.Equal("B", Ui.Texts(gui));
				gui.Dispose();
			});
		}

		[Fact]
		public void DroppedFileOpensTheEditor()
		{
			Ui.Run(() =>
			{
				GUI gui = Ui.Start();
				DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "/bin/sh" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				Ui.Raise(gui, "OnDragEnter", drop);
				// DragEnter offers a link for a dropped file list.
				Assert.Equal(DragDropEffects.Link, drop.Effect);

				Ui.Do(() => Ui.Raise(gui, "OnDragDrop", drop), f =>
				{
					Assert.Equal("/bin/sh", ((Editor) f).iCommand.Text);
					Ui.Find(f, "iText").Text = "Shell";
					Ui.Press("bSave")(f);
				});
				Assert.Equal("Shell", Ui.Texts(gui));
				gui.Dispose();
			});
		}
	}
}
