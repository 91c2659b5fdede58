/*
 * Shows the program's info text from the Resources.Info string in a read-only text box when the
 * dialog loads; the Close button, Enter and Escape all dismiss it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace QuickStart
{
	public class Info : Form
	{
		public Info()
		{
			InitializeComponent();
		}

		private void Info_Load(object sender, EventArgs e)
		{
			iInfo.Text = Properties.Resources.Info;
		}
		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private IContainer components;
		private TextBox iInfo;
		private Button bClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.iInfo = new TextBox();
			this.bClose = new Button();
			this.SuspendLayout();
			// 
			// iInfo
			// 
			this.iInfo.Location = new Point(12, 12);
			this.iInfo.Multiline = true;
			this.iInfo.Name = "iInfo";
			this.iInfo.ReadOnly = true;
			this.iInfo.ScrollBars = ScrollBars.Both;
			this.iInfo.Size = new Size(368, 218);
			this.iInfo.TabIndex = 0;
			// 
			// bClose
			// 
			this.bClose.DialogResult = DialogResult.Cancel;
			this.bClose.Location = new Point(305, 236);
			this.bClose.Name = "bClose";
			this.bClose.Size = new Size(75, 23);
			this.bClose.TabIndex = 1;
			this.bClose.Text = "Schließen";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new EventHandler(this.bClose_Click);
			// 
			// Info
			// 
			this.AcceptButton = this.bClose;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.bClose;
			this.ClientSize = new Size(392, 271);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.iInfo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Info";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Info über QuickStart 3";
			this.Load += new EventHandler(this.Info_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
