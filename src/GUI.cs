/*
 * Keeps an ordered list of launch entries, read from "QuickStart 3.dat" beside the executable,
 * shows it in the Table list for editing, and mirrors it into the tray's StartMenu, whose entries
 * start processes. Every change to Items is followed by LoadTable, which rebuilds both views and
 * names each row and menu entry after the item's list index. CurrentItem and mi_Click turn that
 * name back into an index, so the views must be rebuilt after each change to the list. Closing the
 * window only hides it to the tray; the list is saved and the program ends only through bExit or a
 * Windows shutdown.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace QuickStart
{
    public class GUI : Form
	{
		/// <summary>
		/// Starts empty, so the form works when no data file exists or loading is cancelled.
		/// </summary>
		private QuickStartItems Items = new QuickStartItems();
        
        public GUI()
		{
			InitializeComponent();
            Visible = false;

			// Load Dat File
			if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "QuickStart 3.dat")))
			{
				// Retry reloads the file. Cancel keeps the empty list, which is saved over the
				// file on exit only once the user has put entries in it.
				while (true)
				{
					try { Items = (QuickStartItems) DataFile.Load(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "QuickStart 3.dat"), typeof(QuickStartItems)); break; }
					catch (Exception ex)
                    {
                        if (MessageBox.Show("Die Eintellungen konnten nicht geladen werden:\n\n" + ex.Message, "Problem beim Laden der Einstellungen", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry) continue;
						else { Unread = true; break; }
					}
				}
			}
		}

		/// <summary>
		/// The selected row's Name is its list index as text, set by LoadTable, so Name "2" gives
		/// Items.Items[2]; with MultiSelect off at most one row is selected, and none gives null.
		/// </summary>
		public QuickStartItem CurrentItem { get { return (Table.SelectedItems.Count == 0)? null : Items.Items[Int32.Parse(Table.SelectedItems[0].Name)]; } }

		private void Table_SelectedIndexChanged(object sender, EventArgs e)
		{
			bUp.Enabled = bDown.Enabled = false;
			// The assignment enables Edit and Delete only with a selection, and its value decides
			// whether Up and Down are checked. With three items and index 2 selected, only Up is
			// enabled because 2 is not below Count - 1.
			if (bEdit.Enabled = bDelete.Enabled = (CurrentItem != null))
			{
				bUp.Enabled = (Items.Items.IndexOf(CurrentItem) > 0);
				bDown.Enabled = (Items.Items.IndexOf(CurrentItem) < (Items.Items.Count - 1));
			}
		}
        
		private void bNew_Click(object sender, EventArgs e)
		{
			Add(null);
		}
        /// <summary>
        /// Opens the editor for a new item, its command optionally prefilled with a dropped path.
        /// The item is inserted at the selected row's index, pushing the selected item down, or
        /// appended when nothing is selected.
        /// </summary>
        private void Add(string fileName)
        {
            try
            {
                Editor editor = new Editor(null);
                if (fileName != null) editor.iCommand.Text = fileName;
                editor.ShowDialog();
                if (editor.Cancel) return;
                if (CurrentItem == null) Items.Items.Add(editor.Item);
                else Items.Items.Insert(Int32.Parse(Table.SelectedItems[0].Name), editor.Item);
                LoadTable();

                // LoadTable renamed all rows by index, so the new row is found under the item's
                // new index and then selected.
                ListViewItem i = Table.Items[Items.Items.IndexOf(editor.Item).ToString()];
                i.Selected = true;
                i.EnsureVisible();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
        }

        private void bLine_Click(object sender, EventArgs e)
        {
            try
            {
                QuickStartItem item = new QuickStartItem();
                // Text "-" with no command becomes a separator in the tray menu (see LoadTable);
                // the line is always appended at the end.
                item.Text = "-";
                Items.Items.Add(item);
                LoadTable();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
        }

        private void bUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached only while bUp is enabled, that is, the item is not first, so newIndex
                // is at least 0.
                int oldIndex = Items.Items.IndexOf(CurrentItem);
                int newIndex = oldIndex - 1;
                QuickStartItem temp = Items.Items[oldIndex];

                Items.Items[oldIndex] = Items.Items[newIndex];
                Items.Items[newIndex] = temp;
                LoadTable();

                // Rows are rebuilt in list order, so row newIndex holds the moved item; selecting
                // it again updates the buttons through Table_SelectedIndexChanged.
                Table.Items[newIndex].Selected = true;
                Table.Items[newIndex].EnsureVisible();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
        }

        private void bDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached only while bDown is enabled, so newIndex is at most Count - 1.
                int oldIndex = Items.Items.IndexOf(CurrentItem);
                int newIndex = oldIndex + 1;
                QuickStartItem temp = Items.Items[oldIndex];

                Items.Items[oldIndex] = Items.Items[newIndex];
                Items.Items[newIndex] = temp;
                LoadTable();

                Table.Items[newIndex].Selected = true;
                Table.Items[newIndex].EnsureVisible();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written back to the list here; after the dialog the table is simply
                // rebuilt from Items.
                Editor editor = new Editor(CurrentItem);
                editor.ShowDialog();
                if (editor.Cancel) return;
                // The editor can also ask for deletion, which skips the confirmation question of
                // bDelete_Click.
                if (editor.Delete) { Delete(CurrentItem); return; }
                // The row name, which is the item's index, is taken before LoadTable clears the
                // table, so the same position can be selected again.
                string old = Table.SelectedItems[0].Name;
                LoadTable();
                ListViewItem i = Table.Items[old];
                i.Selected = true;
                i.EnsureVisible();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
        }

        private void Table_DoubleClick(object sender, EventArgs e)
        {
            if (CurrentItem != null) bEdit_Click(null, null);
        }

		private void bDelete_Click(object sender, EventArgs e)
		{
            try
            {
                // Only an explicit No stops here; Yes goes on to delete.
                if (MessageBox.Show("Möchten Sie diese Verknüpfung wirklich löschen?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                Delete(CurrentItem);
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}
        /// <summary>
        /// List.Remove drops the first equal entry; later items move up one index, and LoadTable
        /// renames their rows to match.
        /// </summary>
        private void Delete(QuickStartItem item)
        {
            Items.Items.Remove(item);
            LoadTable();
        }

		private void bOptions_Click(object sender, EventArgs e)
		{
            try { new Options().ShowDialog(); }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}

		private void bInfo_Click(object sender, EventArgs e)
		{
            try { new Info().ShowDialog(); }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}

		private void bSystray_Click(object sender, EventArgs e)
		{
			// Goes through GUI_FormClosing, which turns this into hiding to the tray because
			// UserClose is still false; as CancelButton, Escape does the same.
			Close();
		}
		/// <summary>
		/// Brings the window back from the tray; Opacity is set to 1 because the designer creates
		/// the form with Opacity 0.
		/// </summary>
		private void TrayIcon_DoubleClick(object sender, EventArgs e)
		{
            try
            {
                TrayIcon.Visible = false;
                Minimizer.Maximize(Handle);
                ShowInTaskbar = true;
                Show();
                Opacity = 1;
                Focus();
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}

		/// <summary>
		/// Any close not started by bExit or by Windows shutting down is cancelled and turned into
		/// hiding to the tray. The list is saved only on a real exit.
		/// </summary>
		private void GUI_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The assignment stores the decision in e.Cancel, so closing with the title bar button
			// while UserClose is false only hides the form.
			if (e.Cancel = !UserClose && e.CloseReason != CloseReason.WindowsShutDown)
			{
				try
				{
					Minimizer.Minimize(Handle);
					// On Mono, ShowInTaskbar on a hidden form shows it again, so it goes first.
					ShowInTaskbar = false;
					Hide();
					TrayIcon.Visible = true;
				}
				finally { Cosmetics.MemoryManagement.FlushMemory(); }
				return;
			}
			// An unread list file is not replaced by a list that is still empty.
			while (!Unread || Items.Items.Count > 0)
			{
				try
				{
					DataFile.Save(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "QuickStart 3.dat"), Items);
					break;
				}
				catch (Exception ex)
				{
					// Ignore ends the program without saving, Retry tries the save again, and
					// Abort cancels the close so the program stays open.
					switch (MessageBox.Show("Die Einstellungen konnten nicht gespeichert werden:\n\n" + ex.Message, "Problem beim Speichern der Einstellungen", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
					{
						case DialogResult.Ignore: break;
						case DialogResult.Retry: continue;
						case DialogResult.Abort: e.Cancel = true; return;
					}
					// A break inside the switch only leaves the switch, so this break is what ends
					// the loop after Ignore.
					break;
				}
			}
			Hide();
			ShowInTaskbar = false;
		}
        /// <summary>
        /// Set only by bExit_Click; tells GUI_FormClosing to end the program instead of hiding it.
        /// </summary>
        private bool UserClose;
        // Set when the list file could not be read and the user went on with an empty list.
        private bool Unread;
		private void bExit_Click(object sender, EventArgs e)
		{
			UserClose = true;
			Close();
		}

		private void GUI_Load(object sender, EventArgs e)
		{
			try
			{
				LoadTable();
				// An exact, case-sensitive match of "/systray", as written by the autostart entry
				// in Options, starts hidden with only the tray icon showing.
				if (!Program.Arguments.Contains("/systray"))
				{
					Show();
					Opacity = 1;
					ShowInTaskbar = true;
					Focus();
				}
				else
				{
					Hide();
					TrayIcon.Visible = true;
				}
			}
			finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}
		/// <summary>
		/// Rebuilds the table, its image list and the tray menu from Items in list order. Each row
		/// name, menu entry name and image key is the item's index as text, which CurrentItem,
		/// bEdit_Click and mi_Click parse back.
		/// </summary>
		private void LoadTable()
		{
			string itemIndex;
			
			StartMenu.Items.Clear();
			// Redrawing is held back until EndUpdate, so the table is not repainted once for each
			// added row.
			Table.BeginUpdate();
			Table.Items.Clear();
			TableImages.Images.Clear();

			foreach (QuickStartItem item in Items.Items)
			{
			    // The name is the item's position, for example "0" for the first entry.
			    itemIndex = Items.Items.IndexOf(item).ToString();
				ListViewItem lvi = new ListViewItem();
				ToolStripMenuItem mi = new ToolStripMenuItem();
                if (item.Icon != null)
				{
					TableImages.Images.Add(itemIndex, item.Icon);
					lvi.ImageKey = itemIndex;
					mi.Image = item.Icon;
				}
				mi.Name = lvi.Name = itemIndex;
				mi.Text = lvi.Text = item.Text;
				lvi.ToolTipText = "Kommando: " + item.Command + "\nParameter: " + item.Arguments + "\nArbeitsverzeichnis: " + item.Path;
                // An entry with an empty command is shown greyed out and gets no click handler.
                if (item.Command == "") mi.Enabled = false;
                else mi.Click += new EventHandler(mi_Click);

				Table.Items.Add(lvi);
				// An entry becomes a separator only when its text is exactly "-" and it has no
				// command; "-" with a command stays a normal clickable entry.
				if (mi.Text == "-" && (item.Command == "" || item.Command == null)) StartMenu.Items.Add(new ToolStripSeparator());
				else StartMenu.Items.Add(mi);
			}

			Table.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			Table.EndUpdate();
		}

		private void mi_Click(object sender, EventArgs e)
		{
            try
            {
                try
                {
                    // The clicked entry's Name is the list index that LoadTable gave it.
                    QuickStartItem item = Items.Items[Int32.Parse(((ToolStripMenuItem)sender).Name)];
                    Process process = new Process();

                    process.StartInfo.FileName = item.Command;
                    // Empty arguments or path leave the process defaults in place.
                    if (item.Arguments != null && item.Arguments != "") process.StartInfo.Arguments = item.Arguments;
                    if (item.Path != null && item.Path != "") process.StartInfo.WorkingDirectory = item.Path;

                    process.Start();
                    // The started program runs on; only this process object's handle is released.
                    process.Dispose();
                }
                catch (Exception ex)
                {
                    // A failed start only shows the message; the menu and the list stay as they
                    // were.
                    MessageBox.Show("Das Kommando konnte nicht ausgeführt werden:\n\n" + ex.Message, "Problem beim Ausführen des Kommandos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally { Cosmetics.MemoryManagement.FlushMemory(); }
		}

        private void GUI_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Link;
            else e.Effect = DragDropEffects.None;
        }

        private void GUI_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used, as the prefilled command of a new
            // entry.
            Add(((string[])e.Data.GetData(DataFormats.FileDrop)) [0]);
        }

        private void StartMenu_Opening(object sender, CancelEventArgs e)
        {
            // With an empty list the menu would be blank, so it is cancelled and the main window
            // is restored instead.
            if (e.Cancel = (StartMenu.Items.Count == 0)) TrayIcon_DoubleClick(null, null);
        }

		private IContainer components;
		private ListView Table;
		private Button bNew;
		private Button bLine;
		private Button bUp;
		private Button bDown;
		private Button bDelete;
		private Button bExit;
		private Button bSystray;
		private Button bOptions;
		private GroupBox groupBox1;
		private Button bInfo;
		private ColumnHeader cName;
		private Button bEdit;
		private ImageList TableImages;
		private NotifyIcon TrayIcon;
		private ContextMenuStrip StartMenu;

		protected override void Dispose(bool disposing)
		{
			// TableImages, TrayIcon and StartMenu were created with components, so they are
			// disposed along with it.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opacity 0 and ShowInTaskbar false keep the window unseen until GUI_Load decides how to
		/// start; AllowDrop enables file drops onto the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GUI));
			this.Table = new ListView();
			this.cName = new ColumnHeader();
			this.bNew = new Button();
			this.bLine = new Button();
			this.bUp = new Button();
			this.bDown = new Button();
			this.bDelete = new Button();
			this.bExit = new Button();
			this.bSystray = new Button();
			this.bOptions = new Button();
			this.groupBox1 = new GroupBox();
			this.bEdit = new Button();
			this.bInfo = new Button();
			this.TableImages = new ImageList(this.components);
			this.TrayIcon = new NotifyIcon(this.components);
			this.StartMenu = new ContextMenuStrip(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Table
			// 
			this.Table.Activation = ItemActivation.OneClick;
			this.Table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Table.Columns.AddRange(new ColumnHeader[] { this.cName });
			this.Table.FullRowSelect = true;
			this.Table.HideSelection = false;
			this.Table.HotTracking = true;
			this.Table.HoverSelection = true;
			this.Table.LabelWrap = false;
			this.Table.Location = new Point(6, 19);
			this.Table.MultiSelect = false;
			this.Table.Name = "Table";
			this.Table.ShowItemToolTips = true;
			this.Table.Size = new Size(470, 248);
			this.Table.SmallImageList = this.TableImages;
			this.Table.TabIndex = 0;
			this.Table.UseCompatibleStateImageBehavior = false;
			this.Table.View = View.Details;
			this.Table.DoubleClick += new EventHandler(this.Table_DoubleClick);
			this.Table.SelectedIndexChanged += new EventHandler(this.Table_SelectedIndexChanged);
			// 
			// cName
			// 
			this.cName.Text = "Programmverknüpfung";
			this.cName.Width = 371;
			// 
			// bNew
			// 
			this.bNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bNew.Location = new Point(482, 19);
			this.bNew.Name = "bNew";
			this.bNew.Size = new Size(75, 23);
			this.bNew.TabIndex = 1;
			this.bNew.Text = "Neu...";
			this.bNew.UseVisualStyleBackColor = true;
			this.bNew.Click += new EventHandler(this.bNew_Click);
			// 
			// bLine
			// 
			this.bLine.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bLine.Location = new Point(482, 48);
			this.bLine.Name = "bLine";
			this.bLine.Size = new Size(75, 23);
			this.bLine.TabIndex = 2;
			this.bLine.Text = "Linie einf.";
			this.bLine.UseVisualStyleBackColor = true;
			this.bLine.Click += new EventHandler(this.bLine_Click);
			// 
			// bUp
			// 
			this.bUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bUp.Enabled = false;
			this.bUp.Location = new Point(482, 118);
			this.bUp.Name = "bUp";
			this.bUp.Size = new Size(75, 23);
			this.bUp.TabIndex = 3;
			this.bUp.Text = "Nach oben";
			this.bUp.UseVisualStyleBackColor = true;
			this.bUp.Click += new EventHandler(this.bUp_Click);
			// 
			// bDown
			// 
			this.bDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bDown.Enabled = false;
			this.bDown.Location = new Point(482, 147);
			this.bDown.Name = "bDown";
			this.bDown.Size = new Size(75, 23);
			this.bDown.TabIndex = 4;
			this.bDown.Text = "Nach unten";
			this.bDown.UseVisualStyleBackColor = true;
			this.bDown.Click += new EventHandler(this.bDown_Click);
			// 
			// bDelete
			// 
			this.bDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bDelete.Enabled = false;
			this.bDelete.Location = new Point(482, 244);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new Size(75, 23);
			this.bDelete.TabIndex = 6;
			this.bDelete.Text = "Löschen";
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Click += new EventHandler(this.bDelete_Click);
			// 
			// bExit
			// 
			this.bExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bExit.Location = new Point(419, 291);
			this.bExit.Name = "bExit";
			this.bExit.Size = new Size(75, 23);
			this.bExit.TabIndex = 10;
			this.bExit.Text = "Beenden";
			this.bExit.UseVisualStyleBackColor = true;
			this.bExit.Click += new EventHandler(this.bExit_Click);
			// 
			// bSystray
			// 
			this.bSystray.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bSystray.DialogResult = DialogResult.Cancel;
			this.bSystray.Location = new Point(500, 291);
			this.bSystray.Name = "bSystray";
			this.bSystray.Size = new Size(75, 23);
			this.bSystray.TabIndex = 7;
			this.bSystray.Text = "Systray";
			this.bSystray.UseVisualStyleBackColor = true;
			this.bSystray.Click += new EventHandler(this.bSystray_Click);
			// 
			// bOptions
			// 
			this.bOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bOptions.Location = new Point(12, 291);
			this.bOptions.Name = "bOptions";
			this.bOptions.Size = new Size(75, 23);
			this.bOptions.TabIndex = 8;
			this.bOptions.Text = "Optionen";
			this.bOptions.UseVisualStyleBackColor = true;
			this.bOptions.Click += new EventHandler(this.bOptions_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.bEdit);
			this.groupBox1.Controls.Add(this.Table);
			this.groupBox1.Controls.Add(this.bNew);
			this.groupBox1.Controls.Add(this.bLine);
			this.groupBox1.Controls.Add(this.bUp);
			this.groupBox1.Controls.Add(this.bDelete);
			this.groupBox1.Controls.Add(this.bDown);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(563, 273);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Schnellstart Menü";
			// 
			// bEdit
			// 
			this.bEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.bEdit.Enabled = false;
			this.bEdit.Location = new Point(482, 215);
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new Size(75, 23);
			this.bEdit.TabIndex = 5;
			this.bEdit.Text = "Ändern";
			this.bEdit.UseVisualStyleBackColor = true;
			this.bEdit.Click += new EventHandler(this.bEdit_Click);
			// 
			// bInfo
			// 
			this.bInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.bInfo.Location = new Point(93, 291);
			this.bInfo.Name = "bInfo";
			this.bInfo.Size = new Size(75, 23);
			this.bInfo.TabIndex = 9;
			this.bInfo.Text = "Info";
			this.bInfo.UseVisualStyleBackColor = true;
			this.bInfo.Click += new EventHandler(this.bInfo_Click);
			// 
			// TableImages
			// 
			this.TableImages.ColorDepth = ColorDepth.Depth8Bit;
			this.TableImages.ImageSize = new Size(16, 16);
			this.TableImages.TransparentColor = Color.Transparent;
			// 
			// TrayIcon
			// 
			this.TrayIcon.ContextMenuStrip = this.StartMenu;
			this.TrayIcon.Icon = (Icon)resources.GetObject("TrayIcon.Icon");
			this.TrayIcon.Text = "QuickStart 3";
			this.TrayIcon.DoubleClick += new EventHandler(this.TrayIcon_DoubleClick);
			// 
			// StartMenu
			// 
			this.StartMenu.Name = "StartMenu";
			this.StartMenu.RenderMode = ToolStripRenderMode.System;
			this.StartMenu.Size = new Size(153, 26);
			this.StartMenu.Opening += new CancelEventHandler(this.StartMenu_Opening);
			// 
			// GUI
			// 
			this.AcceptButton = this.bNew;
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bSystray;
			this.ClientSize = new Size(587, 330);
			this.Controls.Add(this.bInfo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bOptions);
			this.Controls.Add(this.bSystray);
			this.Controls.Add(this.bExit);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "GUI";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.Text = "QuickStart 3";
			this.DragDrop += new DragEventHandler(this.GUI_DragDrop);
			this.FormClosing += new FormClosingEventHandler(this.GUI_FormClosing);
			this.DragEnter += new DragEventHandler(this.GUI_DragEnter);
			this.Load += new EventHandler(this.GUI_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
