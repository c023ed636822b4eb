/*
 * Lets the user browse to an existing folder and hands it back through send slot 10. The text box
 * holds the folder being shown, ending in a separator. Enter in the box or a double-click on a
 * list entry redisplays from that path, and ".." climbs to the parent. OK writes sw and D1 only
 * when the folder exists, so the caller must set slot 10 before opening and read it after close.
 * Cancel writes nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Com1;

namespace F008
{
	/// <summary>
	/// フォルダの選択　選んだフォルダは送り変数10へ（sw=ok, D1=フォルダ）
	/// </summary>
	public class Y_FolderSan : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxFolder;
		private System.Windows.Forms.ListBox listBoxFolder;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCAN;
		private System.ComponentModel.Container components = null;
		zClasSc sc = new zClasSc();

		public Y_FolderSan()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFolder = new System.Windows.Forms.TextBox();
			this.listBoxFolder = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCAN = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 17);
			this.label1.Text = "フォルダ：";
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.Location = new System.Drawing.Point(12, 30);
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.Size = new System.Drawing.Size(360, 19);
			this.textBoxFolder.TabIndex = 0;
			this.textBoxFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFolder_KeyPress);
			// 
			// listBoxFolder
			// 
			this.listBoxFolder.ItemHeight = 12;
			this.listBoxFolder.Location = new System.Drawing.Point(12, 56);
			this.listBoxFolder.Name = "listBoxFolder";
			this.listBoxFolder.Size = new System.Drawing.Size(360, 172);
			this.listBoxFolder.TabIndex = 1;
			this.listBoxFolder.DoubleClick += new System.EventHandler(this.listBoxFolder_DoubleClick);
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOK.ForeColor = System.Drawing.Color.Blue;
			this.buttonOK.Location = new System.Drawing.Point(198, 240);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCAN
			// 
			this.buttonCAN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCAN.ForeColor = System.Drawing.Color.Blue;
			this.buttonCAN.Location = new System.Drawing.Point(292, 240);
			this.buttonCAN.Name = "buttonCAN";
			this.buttonCAN.Size = new System.Drawing.Size(80, 25);
			this.buttonCAN.TabIndex = 3;
			this.buttonCAN.Text = "キャンセル";
			this.buttonCAN.Click += new System.EventHandler(this.buttonCAN_Click);
			// 
			// Y_FolderSan
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(386, 276);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.textBoxFolder,
																		  this.listBoxFolder,
																		  this.buttonOK,
																		  this.buttonCAN});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Y_FolderSan";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "フォルダの選択";
			this.Load += new System.EventHandler(this.Y_FolderSan_Load);
			this.ResumeLayout(false);
		}

		private void Y_FolderSan_Load(object sender, System.EventArgs e)
		{
			// Browsing starts at the process's current directory.
			sub_FolderDisp(Directory.GetCurrentDirectory());
		}
		//	フォルダとその中のフォルダを表示
		private void sub_FolderDisp(string folder)
		{
			textBoxFolder.Text = sc.FileFolderEndYenAddDel(folder, 1);
			listBoxFolder.Items.Clear();
			// A folder that doesn't exist still shows in the box but leaves the list empty.
			if (!sc.FileFolderAriCheck(folder)) return;
			// ".." is offered unless the folder is a root.
			if (Directory.GetParent(textBoxFolder.Text) != null) listBoxFolder.Items.Add("..");
			foreach (string d in Directory.GetDirectories(folder)) listBoxFolder.Items.Add(Path.GetFileName(d));
		}
		private void listBoxFolder_DoubleClick(object sender, System.EventArgs e)
		{
			if (listBoxFolder.SelectedItem == null) return;
			// GetFullPath resolves "..", so "/home/x/" plus ".." becomes "/home".
			sub_FolderDisp(Path.GetFullPath(Path.Combine(textBoxFolder.Text, (string)listBoxFolder.SelectedItem)));
		}
		private void textBoxFolder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				// Marking Enter handled keeps the text box from acting on the key itself.
				e.Handled = true;
				sub_FolderDisp(textBoxFolder.Text);
			}
		}
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (!sc.FileFolderAriCheck(textBoxFolder.Text))
			{
				sc.aMessage("指定されたフォルダが存在しません。\r\nフォルダを指定して下さい。", "");
				return;
			}
			sc.aSend_Put(10, "sw", "ok");
			// The folder is stored with one trailing separator.
			sc.aSend_Put(10, "D1", sc.FileFolderEndYenAddDel(textBoxFolder.Text, 1));
			Close();
		}
		private void buttonCAN_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
