/*
 * Dialog with one checkbox that reads and writes the program's autostart value under the current
 * user's Run key. The box is checked when a non-empty value exists, and Save writes or removes it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;

namespace QuickStart
{
	/// <summary>
	/// Autostart is the "QuickStart 3" value under the user's own Run key, which every user may
	/// write.
	/// </summary>
	public class Options : Form
	{
		public Options()
		{
			InitializeComponent();

			RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", false);
			// A missing value falls back to "", which leaves the box unchecked.
			iAutostart.Checked = ((string) run.GetValue("QuickStart 3", "")) != "";
			run.Close();
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
			// The path is quoted so that spaces survive, and /systray makes GUI_Load start in the
			// tray.
			if (iAutostart.Checked) run.SetValue("QuickStart 3", "\"" + Application.ExecutablePath + "\" /systray");
			else run.DeleteValue("QuickStart 3", false);
			run.Close();

			Close();
		}
		private void bCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private IContainer components;
		private CheckBox iAutostart;
		private Button bSave;
		private Button bCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.iAutostart = new CheckBox();
			this.bSave = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// iAutostart
			// 
			this.iAutostart.AutoSize = true;
			this.iAutostart.Location = new Point(12, 12);
			this.iAutostart.Name = "iAutostart";
			this.iAutostart.Size = new Size(316, 17);
			this.iAutostart.TabIndex = 0;
			this.iAutostart.Text = "QuickStart automatisch starten, wenn Windows gestartet wird";
			this.iAutostart.UseVisualStyleBackColor = true;
			// 
			// bSave
			// 
			this.bSave.Location = new Point(224, 35);
			this.bSave.Name = "bSave";
			this.bSave.Size = new Size(75, 23);
			this.bSave.TabIndex = 2;
			this.bSave.Text = "Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point(305, 35);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new EventHandler(this.bCancel_Click);
			// 
			// Options
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new Size(392, 74);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.iAutostart);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
