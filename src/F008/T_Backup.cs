/*
 * Shows a fixed dialog that prepares this application's data folder and code folder for backup by
 * an external F917 executable, and can start that executable. On load it reads the two source
 * folders from MainInfo.Afi in the folder returned by GetArcFolder_Info("F008"). It then reads the
 * saved F917 path and five option flags from F917copy.Afi in the same folder. Clicking the green
 * label takes the EXE path from the clipboard. The register button writes copy entries into
 * F008Info.Afi in F917's info folder and saves the options, and the start button runs the EXE with
 * a fixed command line. The aAfiReadM and aAfiWriteM calls take no file name, so each group of
 * them follows its own aAfiSet call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com1;

namespace F008
{
	//########################################################################################################
	public class T_Backup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonTojiru;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonPutF917;
		private System.Windows.Forms.Button buttonStartF917;
		private System.Windows.Forms.Label labelAplExeFname;
		private System.Windows.Forms.TextBox textBoxSetumei;
		private System.Windows.Forms.CheckBox checkKousoku;
		private System.Windows.Forms.CheckBox checkFolder;
		private System.Windows.Forms.CheckBox checkHikaku;
		private System.Windows.Forms.CheckBox checkCopySaki;
		private System.Windows.Forms.CheckBox checkMessOn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelCopyFolder1;
		private System.Windows.Forms.Label labelCopyFolder2;
		private System.Windows.Forms.Label labelTitle1;
		private System.Windows.Forms.Label labelTitle2;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		Com1.zClasSc sc = new Com1.zClasSc();

		string gApliCodeName = "";					//アプリケーション名略字
		string gArcInfoFolder="";					//ArcInfoフォルダ
		string gF917ExeFname="";					//バックアップユーティリティ-F917コピー用　f917フォルダのFname
		string gDataFolder1="";						//コピー元1　Pathを入れ、タイトルを表示
		string gDataFolder2="";						//コピー元2　Pathを入れ、タイトルを表示
		string gCopyTitle1="";						//コピー元1のタイトル
		string gCopyTitle2="";						//コピー元2のタイトル
		string gExeCmdLine="";						//F917起動時のCmdLine
		string gAfiFileName="";						//F917へ書込むAfiファイル名

		//--------------------------------------------------------------------------------------------------
		public T_Backup()
		{
			InitializeComponent();

		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(T_Backup));
			this.labelCopyFolder1 = new System.Windows.Forms.Label();
			this.labelTitle1 = new System.Windows.Forms.Label();
			this.labelTitle2 = new System.Windows.Forms.Label();
			this.labelCopyFolder2 = new System.Windows.Forms.Label();
			this.labelAplExeFname = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonTojiru = new System.Windows.Forms.Button();
			this.buttonPutF917 = new System.Windows.Forms.Button();
			this.buttonStartF917 = new System.Windows.Forms.Button();
			this.textBoxSetumei = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkKousoku = new System.Windows.Forms.CheckBox();
			this.checkFolder = new System.Windows.Forms.CheckBox();
			this.checkHikaku = new System.Windows.Forms.CheckBox();
			this.checkMessOn = new System.Windows.Forms.CheckBox();
			this.checkCopySaki = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelCopyFolder1
			// 
			this.labelCopyFolder1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labelCopyFolder1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCopyFolder1.ForeColor = System.Drawing.Color.Black;
			this.labelCopyFolder1.Location = new System.Drawing.Point(7, 20);
			this.labelCopyFolder1.Name = "labelCopyFolder1";
			this.labelCopyFolder1.Size = new System.Drawing.Size(330, 28);
			this.labelCopyFolder1.TabIndex = 2;
			this.labelCopyFolder1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle1
			// 
			this.labelTitle1.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle1.ForeColor = System.Drawing.Color.Black;
			this.labelTitle1.Location = new System.Drawing.Point(5, 7);
			this.labelTitle1.Name = "labelTitle1";
			this.labelTitle1.Size = new System.Drawing.Size(181, 17);
			this.labelTitle1.TabIndex = 3;
			this.labelTitle1.Text = "フォルダ１：";
			// 
			// labelTitle2
			// 
			this.labelTitle2.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle2.ForeColor = System.Drawing.Color.Black;
			this.labelTitle2.Location = new System.Drawing.Point(5, 55);
			this.labelTitle2.Name = "labelTitle2";
			this.labelTitle2.Size = new System.Drawing.Size(181, 17);
			this.labelTitle2.TabIndex = 4;
			this.labelTitle2.Text = "フォルダ２：";
			// 
			// labelCopyFolder2
			// 
			this.labelCopyFolder2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labelCopyFolder2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCopyFolder2.ForeColor = System.Drawing.Color.Black;
			this.labelCopyFolder2.Location = new System.Drawing.Point(7, 68);
			this.labelCopyFolder2.Name = "labelCopyFolder2";
			this.labelCopyFolder2.Size = new System.Drawing.Size(330, 28);
			this.labelCopyFolder2.TabIndex = 5;
			this.labelCopyFolder2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAplExeFname
			// 
			this.labelAplExeFname.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labelAplExeFname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAplExeFname.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelAplExeFname.ForeColor = System.Drawing.Color.Black;
			this.labelAplExeFname.Location = new System.Drawing.Point(7, 115);
			this.labelAplExeFname.Name = "labelAplExeFname";
			this.labelAplExeFname.Size = new System.Drawing.Size(330, 28);
			this.labelAplExeFname.TabIndex = 6;
			this.labelAplExeFname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAplExeFname.Click += new System.EventHandler(this.labelAplExeFname_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(5, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(275, 17);
			this.label5.TabIndex = 7;
			this.label5.Text = "「 ワンクリック･バックアップ-F917 」 のEXEファイル";
			// 
			// buttonTojiru
			// 
			this.buttonTojiru.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTojiru.BackgroundImage")));
			this.buttonTojiru.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonTojiru.ForeColor = System.Drawing.Color.Blue;
			this.buttonTojiru.Location = new System.Drawing.Point(288, 327);
			this.buttonTojiru.Name = "buttonTojiru";
			this.buttonTojiru.Size = new System.Drawing.Size(91, 25);
			this.buttonTojiru.TabIndex = 8;
			this.buttonTojiru.Text = "閉じる";
			this.buttonTojiru.Click += new System.EventHandler(this.buttonTojiru_Click);
			this.buttonTojiru.Leave += new System.EventHandler(this.buttonTojiru_Leave);
			// 
			// buttonPutF917
			// 
			this.buttonPutF917.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonPutF917.BackgroundImage")));
			this.buttonPutF917.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonPutF917.ForeColor = System.Drawing.Color.Green;
			this.buttonPutF917.Location = new System.Drawing.Point(346, 117);
			this.buttonPutF917.Name = "buttonPutF917";
			this.buttonPutF917.Size = new System.Drawing.Size(112, 25);
			this.buttonPutF917.TabIndex = 9;
			this.buttonPutF917.TabStop = false;
			this.buttonPutF917.Text = "F917へ情報登録";
			this.buttonPutF917.Click += new System.EventHandler(this.buttonPutF917_Click);
			this.buttonPutF917.Leave += new System.EventHandler(this.buttonPutF917_Leave);
			// 
			// buttonStartF917
			// 
			this.buttonStartF917.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStartF917.BackgroundImage")));
			this.buttonStartF917.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonStartF917.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.buttonStartF917.Location = new System.Drawing.Point(109, 327);
			this.buttonStartF917.Name = "buttonStartF917";
			this.buttonStartF917.Size = new System.Drawing.Size(154, 25);
			this.buttonStartF917.TabIndex = 10;
			this.buttonStartF917.TabStop = false;
			this.buttonStartF917.Text = "バックアップ-F917の起動";
			this.buttonStartF917.Click += new System.EventHandler(this.buttonStartF917_Click);
			this.buttonStartF917.Leave += new System.EventHandler(this.buttonStartF917_Leave);
			// 
			// textBoxSetumei
			// 
			this.textBoxSetumei.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.textBoxSetumei.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxSetumei.Location = new System.Drawing.Point(14, 11);
			this.textBoxSetumei.Multiline = true;
			this.textBoxSetumei.Name = "textBoxSetumei";
			this.textBoxSetumei.ReadOnly = true;
			this.textBoxSetumei.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxSetumei.Size = new System.Drawing.Size(465, 121);
			this.textBoxSetumei.TabIndex = 11;
			this.textBoxSetumei.TabStop = false;
			this.textBoxSetumei.Text = "textBoxSetumei";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.checkKousoku,
																				 this.checkFolder,
																				 this.checkHikaku,
																				 this.checkMessOn,
																				 this.checkCopySaki,
																				 this.labelCopyFolder1,
																				 this.labelAplExeFname,
																				 this.buttonPutF917,
																				 this.labelCopyFolder2,
																				 this.labelTitle2,
																				 this.labelTitle1,
																				 this.label5,
																				 this.label2});
			this.panel1.Location = new System.Drawing.Point(15, 143);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 174);
			this.panel1.TabIndex = 12;
			// 
			// checkKousoku
			// 
			this.checkKousoku.BackColor = System.Drawing.Color.Transparent;
			this.checkKousoku.Checked = true;
			this.checkKousoku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkKousoku.Location = new System.Drawing.Point(345, 18);
			this.checkKousoku.Name = "checkKousoku";
			this.checkKousoku.Size = new System.Drawing.Size(127, 16);
			this.checkKousoku.TabIndex = 11;
			this.checkKousoku.TabStop = false;
			this.checkKousoku.Text = "高速コピー";
			// 
			// checkFolder
			// 
			this.checkFolder.BackColor = System.Drawing.Color.Transparent;
			this.checkFolder.Checked = true;
			this.checkFolder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkFolder.Location = new System.Drawing.Point(345, 36);
			this.checkFolder.Name = "checkFolder";
			this.checkFolder.Size = new System.Drawing.Size(132, 16);
			this.checkFolder.TabIndex = 12;
			this.checkFolder.TabStop = false;
			this.checkFolder.Text = "フォルダ追加コピー";
			// 
			// checkHikaku
			// 
			this.checkHikaku.BackColor = System.Drawing.Color.Transparent;
			this.checkHikaku.Checked = true;
			this.checkHikaku.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHikaku.Location = new System.Drawing.Point(345, 54);
			this.checkHikaku.Name = "checkHikaku";
			this.checkHikaku.Size = new System.Drawing.Size(124, 16);
			this.checkHikaku.TabIndex = 13;
			this.checkHikaku.TabStop = false;
			this.checkHikaku.Text = "更新日比較コピー";
			// 
			// checkMessOn
			// 
			this.checkMessOn.BackColor = System.Drawing.Color.Transparent;
			this.checkMessOn.Checked = true;
			this.checkMessOn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkMessOn.Location = new System.Drawing.Point(345, 72);
			this.checkMessOn.Name = "checkMessOn";
			this.checkMessOn.Size = new System.Drawing.Size(130, 16);
			this.checkMessOn.TabIndex = 15;
			this.checkMessOn.TabStop = false;
			this.checkMessOn.Text = "確認メッセージ表示";
			// 
			// checkCopySaki
			// 
			this.checkCopySaki.BackColor = System.Drawing.Color.Transparent;
			this.checkCopySaki.Checked = true;
			this.checkCopySaki.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCopySaki.Location = new System.Drawing.Point(345, 90);
			this.checkCopySaki.Name = "checkCopySaki";
			this.checkCopySaki.Size = new System.Drawing.Size(124, 16);
			this.checkCopySaki.TabIndex = 14;
			this.checkCopySaki.TabStop = false;
			this.checkCopySaki.Text = "コピー先の指定";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(4, 151);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(334, 15);
			this.label2.TabIndex = 16;
			this.label2.Text = "◆本体以外の外部記憶装置にもバックアップしましょう◆";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// T_Backup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(496, 362);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.textBoxSetumei,
																		  this.buttonTojiru,
																		  this.buttonStartF917});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "T_Backup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バックアップ";
			this.Load += new System.EventHandler(this.T_Backup_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//--------------------------------------------------------------------------------------------------

		//############################################################
		private void T_Backup_Load(object sender, System.EventArgs e)
		{
			// This code keys both the info folder lookup and the Afi name built below: "F008" +
			// "Info.Afi" gives "F008Info.Afi".
			gApliCodeName = "F008";
			gArcInfoFolder = sc.GetArcFolder_Info(gApliCodeName);

			// The source folders come from this application's own MainInfo.Afi. An empty value
			// leaves its label blank, and the register button then writes no entries for that
			// slot.
			sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi" ,15);
			gDataFolder1 = sc.aAfiReadM("DataFolder","",0);
			gDataFolder2 = sc.aAfiReadM("CodeFolder","",0);

			gCopyTitle1 = "出納帳ファイルのコピー";
			gCopyTitle2 = "科目コードファイルのコピー";
			// This string is passed unchanged to F917 by the start button.
			gExeCmdLine = "cmd=F008/現金出納帳ｼｽﾃﾑ";
			gAfiFileName = this.gApliCodeName + "Info.Afi";

			labelTitle1.Text = "出納帳フォルダ：";
			labelTitle2.Text = "科目コードフォルダ";

			labelCopyFolder1.Text = gDataFolder1;
			labelCopyFolder2.Text = gDataFolder2;

			// Saved settings are loaded before the help text is filled in, and both run once per
			// Load.
			this.sub_AfiRead_F917();
			this.sub_Setumei();
		}
		//------------------------------------------------------------
		private void sub_AfiRead_F917()
		{
			sc.aAfiSet(this.gArcInfoFolder,"F917copy.Afi",15);
			// The stored path is shown as it is. It is checked only later, by FileAriCheck, when a
			// button needs it.
			gF917ExeFname  = sc.aAfiReadM("F917ExeFname","",0);
			this.labelAplExeFname.Text = this.gF917ExeFname;

			// Only an exact "On" checks the box. A missing key reads as "On", keeping the designer's
			// Checked = true on the first run.
			if (sc.aAfiReadM("KousokuCopy","On",0) == "On") checkKousoku.Checked = true;
			else checkKousoku.Checked = false;

			if (sc.aAfiReadM("FolderAdd","On",0) == "On") checkFolder.Checked = true;
			else checkFolder.Checked = false;

			if (sc.aAfiReadM("KousinHikaku","On",0) == "On") checkHikaku.Checked = true;
			else checkHikaku.Checked = false;

			if (sc.aAfiReadM("KakuninMess","On",0) == "On") checkMessOn.Checked = true;
			else checkMessOn.Checked = false;

			if (sc.aAfiReadM("CopySakiWrite","On",0) == "On") checkCopySaki.Checked = true;
			else checkCopySaki.Checked = false;
		}
		//------------------------------------------------------------
		private void sub_AfiWrite_F917()
		{
			// F917copy.Afi is selected again here because buttonPutF917_Click calls this method
			// right after it has selected F917's own file.
			sc.aAfiSet(this.gArcInfoFolder,"F917copy.Afi",15);
			string wS = "";

			// Each flag is stored as "On" or "Off", the same pair that sub_AfiRead_F917 compares
			// against.
			wS = "Off";
			if (checkKousoku.Checked == true) wS = "On";
			sc.aAfiWriteM("KousokuCopy",wS);

			wS = "Off";
			if (checkFolder.Checked == true) wS = "On";
			sc.aAfiWriteM("FolderAdd",wS);

			wS = "Off";
			if (checkHikaku.Checked == true) wS = "On";
			sc.aAfiWriteM("KousinHikaku",wS);

			wS = "Off";
			if (checkMessOn.Checked == true) wS = "On";
			sc.aAfiWriteM("KakuninMess",wS);

			wS = "Off";
			if (checkCopySaki.Checked == true) wS = "On";
			sc.aAfiWriteM("CopySakiWrite",wS);
		}
		//------------------------------------------------------------
		private void labelAplExeFname_Click(object sender, System.EventArgs e)
		{
			// Only text on the clipboard is used. If there is no text, the string becomes empty
			// and fails the suffix check below.
			IDataObject iData = Clipboard.GetDataObject();
			string wS  =  (string)iData.GetData(DataFormats.Text);
			if (wS==null) wS = "";
			string wK = wS.ToUpper();
			// The suffix test ignores case. For example, "C:\Tools\f917.exe" uppercases to
			// "C:\TOOLS\F917.EXE", whose last 8 characters equal "F917.EXE". Whether the file
			// exists is not checked here.
			if (sc.aRightM(wK,8) == "F917.EXE")
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				labelAplExeFname.Text = wS;
				this.gF917ExeFname = wS;
				sc.aAfiSet(this.gArcInfoFolder,"F917copy.Afi",15);
				sc.aAfiWriteM("F917ExeFname",gF917ExeFname);
				sc.aSleep(200);
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}else{
				sc.aMessage("F917フォルダがコピーされていません。","");
			}
		}
		//------------------------------------------------------------
		private void buttonPutF917_Click(object sender, System.EventArgs e)
		{
			// Nothing is written unless the stored EXE path passes FileAriCheck and the user then
			// answers Yes.
			if (sc.FileAriCheck(gF917ExeFname) == true)
			{
				if(sc.aMessageYesNoBeep("F917へコピー情報を書込みます。よろしいですか？","") == false) return ;
				// One destination folder, from GetArcFolder_Backup_SysC, is used for both copy
				// slots.
				string gCBCopy16_SFolder = sc.GetArcFolder_Backup_SysC(gApliCodeName);
				string wKousokuCopy  = "On";if(!checkKousoku.Checked) wKousokuCopy= "Off";
				string wFolderAdd    = "On";if(!checkFolder.Checked)  wFolderAdd= "Off";
				string wKousinHikaku = "On";if(!checkHikaku.Checked)  wKousinHikaku= "Off";
				string wKakuninMess  = "On";if(!checkMessOn.Checked)  wKakuninMess= "Off";
				string wCopySakiWrite= "On";if(!checkCopySaki.Checked)wCopySakiWrite= "Off";

				// The target is F917's info folder, not this application's, and the file name is
				// gAfiFileName (F008Info.Afi).
				string gF917Fol = sc.GetArcFolder_Info("F917");
				sc.aAfiSet(gF917Fol,this.gAfiFileName,15);
				// The label text was set from gDataFolder1 on Load. Slot 1 uses the keys Copy11 to
				// Copy16 and slot 2 uses Copy21 to Copy26. When the copy-destination box is
				// unchecked, no SFolder key is written for either slot.
				if (labelCopyFolder1.Text != "")
				{
					sc.aAfiWriteM("Copy11_UseFL","On");
					sc.aAfiWriteM("Copy12_BtUseFL","On");
					sc.aAfiWriteM("Copy13_Title",this.gCopyTitle1);
					sc.aAfiWriteM("Copy14_Date","");
					sc.aAfiWriteM("Copy15_MFolder",this.gDataFolder1);
					if (wCopySakiWrite == "On") sc.aAfiWriteM("Copy16_SFolder",gCBCopy16_SFolder);
				}
				if (labelCopyFolder2.Text != "")
				{
					sc.aAfiWriteM("Copy21_UseFL","On");
					sc.aAfiWriteM("Copy22_BtUseFL","On");
					sc.aAfiWriteM("Copy23_Title",this.gCopyTitle2);
					sc.aAfiWriteM("Copy24_Date","");
					sc.aAfiWriteM("Copy25_MFolder",this.gDataFolder2);
					if (wCopySakiWrite == "On") sc.aAfiWriteM("Copy26_SFolder",gCBCopy16_SFolder);
				}
				// Four of the five flags go into F917's file. CopySakiWrite only decides the
				// SFolder writes above, and only sub_AfiWrite_F917 saves it.
				sc.aAfiWriteM("KousokuCopy",wKousokuCopy);
				sc.aAfiWriteM("FolderAdd",wFolderAdd);
				sc.aAfiWriteM("KousinHikaku",wKousinHikaku);
				sc.aAfiWriteM("KakuninMess",wKakuninMess);

				// This call must follow the writes above, because it reselects F917copy.Afi, and
				// any later write would go there.
				this.sub_AfiWrite_F917();

				sc.aMessage("コピー情報を登録しました。","");
			}else{
				sc.aMessage("EXEパスが正しくありません。","");
			}
		}
		//------------------------------------------------------------
		private void buttonStartF917_Click(object sender, System.EventArgs e)
		{
			// This uses the same existence check as the register button. Starting F917 does not
			// require the information to be registered first.
			if (sc.FileAriCheck(gF917ExeFname) == true)
			{
				sc.aStartExeNameInfo(gF917ExeFname ,gExeCmdLine);

			}else{
				sc.aMessage("EXEパスが正しくありません。","");
			}
		}
		//------------------------------------------------------------
		private void buttonTojiru_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//------------------------------------------------------------
		private void sub_Setumei()
		{
			// The lines are joined with CRLF because a multiline TextBox breaks lines only on
			// "\r\n".
			string CRLF = "\r\n";
			string wM = "";
			wM = wM + "　　　　　　　　　　　　　　　【 操作方法 】" + CRLF;
			wM = wM + "　" + CRLF;
			wM = wM + "　この操作には、弊社のバックアップユーティリティーの" + CRLF;
			wM = wM + "　ワンクリック･バックアップ-F917 (以下F917と表記)が必要です。" + CRLF;
			wM = wM + "　" + CRLF;
			wM = wM + "　F917は、弊社サイトより無料でダウンロードできます。" + CRLF;
			wM = wM + "　F917.03.1023以降のバージョンが必要です。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　◆F917のセットアップ方法" + CRLF;
			wM = wM + "　" + CRLF;
			wM = wM + "　　弊社サイトをアクセスし、F917のページを表示後、ダウンロードして" + CRLF;
			wM = wM + "　　下さい。" + CRLF;
			wM = wM + "　　※弊社サイトは、メニューの[ヘルプ]－[バージョン]を選択し、表示" + CRLF;
			wM = wM + "　　　されたフォームより移動できます。" + CRLF;
			wM = wM + "　　※このプログラムは、他のデータのバックアップにも使用できます。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　◆セットアップ後の設定の方法" + CRLF;
			wM = wM + "　" + CRLF;
			wM = wM + "　　1.F917を起動します。[?]ボタンをクリックして設定フォームを表示しま" + CRLF;
			wM = wM + "　　　す。設定フォームの下部の弊社サイトへのジャンプボタン右の [EXE]" + CRLF;
			wM = wM + "　　　と表示された部分を左クリックします。フルパスがコピーされます。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　2.[バックアップ]フォーム(このフォーム)の「 バックアップユーティリ" + CRLF;
			wM = wM + "　　　ティF917」のEXEファイル表示部分(緑の部分)を左クリックします。" + CRLF;
			wM = wM + "　　　先ほどコピーされたパスが貼付けられ表示されます。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　3.F917を一度、終了します。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　4.このフォームの[F917へ情報登録]ボタンをクリックします。設定情報が" + CRLF;
			wM = wM + "　　　F917へ登録されます。" + CRLF;
			wM = wM + "　　　※コピー元フォルダを変更した場合には、再度、情報登録が必要です。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　5.このフォームの[バックアップ-F917の起動]ボタンをクリックします。" + CRLF;
			wM = wM + "　　　F917が起動され表示されます。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　6.先ほどの設定がF917へ登録されています。タイトルが表示されている部" + CRLF;
			wM = wM + "　　　分の[Copy]ボタンをクリックするとコピーを開始します。" + CRLF;
			wM = wM + "　　　※コピー結果を確認するには、F917のコピー先のパスの表示されている" + CRLF;
			wM = wM + "　　　　部分をダブルクリックすると表示されます。" + CRLF;
			wM = wM + "　　　※コピー方法の詳細は、F917の説明または、弊社サイトをお読み下さい。" + CRLF;
			wM = wM + "　　　※コピー先は、外部ストレージ等も自由に指定登録できます。" + CRLF;
			wM = wM + "　" + CRLF;

			wM = wM + "　　7.次回からは、[バックアップ-F917の起動]ボタンをクリックするだけで" + CRLF;
			wM = wM + "　　　設定されたF917が表示され、ワンクリックでコピーできます。" + CRLF;
			wM = wM + "　" + CRLF;


			textBoxSetumei.Text = wM;
			textBoxSetumei.Select(0,0);		//一行目が見えない時があるので
		}

		/// <summary>
		/// Each of the three buttons passes focus to panel1 when it loses focus.
		/// </summary>
		private void buttonTojiru_Leave(object sender, System.EventArgs e)
		{
			panel1.Focus();
		}

		private void buttonStartF917_Leave(object sender, System.EventArgs e)
		{
			panel1.Focus();
		}

		private void buttonPutF917_Leave(object sender, System.EventArgs e)
		{
			panel1.Focus();
		}
	}
}
