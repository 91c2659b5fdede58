/*
 * Dialog that shows an entry's name, command, arguments and working directory in four text boxes.
 * The constructor copies an existing entry into them. Speichern copies them back into that same
 * object, or into a new one, and takes the icon from the command's file. Each button sets the
 * public result fields before it closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace QuickStart
{
	/// <summary>
	/// Edits one entry. item is null for a new entry. After ShowDialog the caller reads Cancel,
	/// Delete and Item.
	/// </summary>
	public class Editor : Form
	{
		// Stays true when the dialog is closed by Abbrechen or by the window's close box.
		public bool Cancel = true;
		/// <summary>
		/// Set only by Löschen, which also clears Cancel. Item is left as it was in that case.
		/// </summary>
		public bool Delete;
		// An existing entry is changed in place, so the caller only has to reload its table.
		public QuickStartItem Item;

		public Editor(QuickStartItem item)
		{
			InitializeComponent();

			Item = item;
			// A new entry can't be deleted yet.
			if (bDelete.Enabled = (item != null))
			{
				iText.Text = item.Text;
				iCommand.Text = item.Command;
				iArguments.Text = item.Arguments;
				iPath.Text = item.Path;
			}
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			// For a new entry Item stays null until this line, so cancelling a new entry hands
			// back no object.
			if (Item == null) Item = new QuickStartItem();
			Item.Text = iText.Text;
			Item.Command = iCommand.Text;
			Item.Arguments = iArguments.Text;
			Item.Path = iPath.Text;
			// Only an existing file has an icon; ExtractAssociatedIcon throws for anything else.
			Item.Icon = File.Exists(iCommand.Text) ? Icon.ExtractAssociatedIcon(iCommand.Text).ToBitmap() : null;

			Cancel = false;
			Close();
		}
		private void bDelete_Click(object sender, EventArgs e)
		{
			Cancel = false;
			Delete = true;
			Close();
		}
		private void bCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox iText;
		// Reached by GUI, which fills in a dropped file.
		public TextBox iCommand;
		private TextBox iArguments;
		private TextBox iPath;
		private Button bDelete;
		private Button bSave;
		private Button bCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter triggers Speichern and Escape triggers Abbrechen, through AcceptButton and
		/// CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.iText = new TextBox();
			this.iCommand = new TextBox();
			this.iArguments = new TextBox();
			this.iPath = new TextBox();
			this.bDelete = new Button();
			this.bSave = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Name:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Text = "Kommando:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Text = "Parameter:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 93);
			this.label4.Name = "label4";
			this.label4.Text = "Arbeitsverzeichnis:";
			// 
			// iText
			// 
			this.iText.Location = new Point(120, 12);
			this.iText.Name = "iText";
			this.iText.Size = new Size(260, 20);
			this.iText.TabIndex = 0;
			// 
			// iCommand
			// 
			this.iCommand.Location = new Point(120, 38);
			this.iCommand.Name = "iCommand";
			this.iCommand.Size = new Size(260, 20);
			this.iCommand.TabIndex = 1;
			// 
			// iArguments
			// 
			this.iArguments.Location = new Point(120, 64);
			this.iArguments.Name = "iArguments";
			this.iArguments.Size = new Size(260, 20);
			this.iArguments.TabIndex = 2;
			// 
			// iPath
			// 
			this.iPath.Location = new Point(120, 90);
			this.iPath.Name = "iPath";
			this.iPath.Size = new Size(260, 20);
			this.iPath.TabIndex = 3;
			// 
			// bDelete
			// 
			this.bDelete.Location = new Point(12, 125);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new Size(75, 23);
			this.bDelete.TabIndex = 6;
			this.bDelete.Text = "Löschen";
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Click += new EventHandler(this.bDelete_Click);
			// 
			// bSave
			// 
			this.bSave.Location = new Point(224, 125);
			this.bSave.Name = "bSave";
			this.bSave.Size = new Size(75, 23);
			this.bSave.TabIndex = 4;
			this.bSave.Text = "Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point(305, 125);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size(75, 23);
			this.bCancel.TabIndex = 5;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new EventHandler(this.bCancel_Click);
			// 
			// Editor
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size(392, 160);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.iText);
			this.Controls.Add(this.iCommand);
			this.Controls.Add(this.iArguments);
			this.Controls.Add(this.iPath);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Editor";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Verknüpfung";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
