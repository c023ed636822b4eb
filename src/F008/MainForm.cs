/*
 * Starts the application and hosts its MDI main window. The menu opens the code-file setup, option
 * and backup dialogs modally, opens the help viewer as an MDI child, and closes the program.
 * Sample mode is checked once on load: it disables the three setup items and shows the sample
 * guide window owned by the main window.
 */
using System;
using System.Windows.Forms;

namespace F008
{
	/// <summary>
	/// 現金出納帳システム　メインウィンドウ（MDI）と起動
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemFileIni;
		private System.Windows.Forms.MenuItem menuItemOption;
		private System.Windows.Forms.MenuItem menuItemBackup;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemEnd;
		private System.ComponentModel.IContainer components;
		Comp.zClasPv pv = new Comp.zClasPv();

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		public MainForm()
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
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItemFileIni = new System.Windows.Forms.MenuItem();
			this.menuItemOption = new System.Windows.Forms.MenuItem();
			this.menuItemBackup = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemEnd = new System.Windows.Forms.MenuItem();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemFileIni,
																					  this.menuItemOption,
																					  this.menuItemBackup,
																					  this.menuItemHelp,
																					  this.menuItemEnd});
			this.menuItemFileIni.Text = "コードファイルの初期化";
			this.menuItemFileIni.Click += new System.EventHandler(this.menuItemFileIni_Click);
			this.menuItemOption.Text = "オプション";
			this.menuItemOption.Click += new System.EventHandler(this.menuItemOption_Click);
			this.menuItemBackup.Text = "バックアップ";
			this.menuItemBackup.Click += new System.EventHandler(this.menuItemBackup_Click);
			this.menuItemHelp.Text = "ヘルプ";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			this.menuItemEnd.Text = "終了";
			this.menuItemEnd.Click += new System.EventHandler(this.menuItemEnd_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "現金出納帳システム";
			this.Load += new System.EventHandler(this.MainForm_Load);
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			//	サンプルモード：操作方法を表示し、設定・新規データ・変更の画面は使用不可（ヘルプは使用可）
			if (pv.aSampleMode())
			{
				menuItemFileIni.Enabled = false;
				menuItemOption.Enabled = false;
				menuItemBackup.Enabled = false;
				new Y_Sample().Show(this);
			}
		}
		private void menuItemFileIni_Click(object sender, System.EventArgs e)
		{
			// Each dialog is disposed as soon as its modal run ends.
			using (T_FileIni02 f = new T_FileIni02()) f.ShowDialog(this);
		}
		private void menuItemOption_Click(object sender, System.EventArgs e)
		{
			using (T_Option01 f = new T_Option01()) f.ShowDialog(this);
		}
		private void menuItemBackup_Click(object sender, System.EventArgs e)
		{
			using (T_Backup f = new T_Backup()) f.ShowDialog(this);
		}
		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
			// Shown modeless inside the main window, so every click adds another viewer.
			X_Help f = new X_Help();
			f.MdiParent = this;
			f.Show();
		}
		private void menuItemEnd_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run and with it the program.
			Close();
		}
	}
}
