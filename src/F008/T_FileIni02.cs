/*
 * Resets the code file behind the F008 application in a fixed-size dialog. On load, the folder and
 * file name are read from MainInfo.Afi in the application's info folder and shown. The start
 * button runs only after the keyword and a Yes answer. It re-reads that path, checks the file can
 * be replaced, and opens it through sub_FileOpenSet with the code-file layout from zClasPv. The
 * shared sf instance is then cleared, and when the checkbox is on it is refilled with 49 account
 * records and 21 summary records. The sf instance keeps the opened file between calls, so the open
 * must come before DbInit, DbGetNewRecNo and DbDataPut.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com1;
using Comp;
namespace F008
{
	/// <summary>
	/// T_FileIni のデータ概要説明。
	/// </summary>
	public class T_FileIni02 : System.Windows.Forms.Form
	{
		//*******************************************************
		//
		//		クラス内の変数宣言
		//
		//*******************************************************
		//
		//***********************************************************
		//	ゼロクリアー（初期化）モードの初期化変数
		//***********************************************************
		//
		//	１・・　基本コードデータの作成
		//	３・・　摘要コードデータの作成
		//
		Com1.zClasSc sc=new Com1.zClasSc();
		/// <summary>
		/// Holds the database opened by sub_FileOpenSet; every later Db call in the start handler
		/// works on whatever this instance last opened.
		/// </summary>
		Com1.zClasSf sf=new Com1.zClasSf();
		/// <summary>
		/// Supplies the record layouts (key width, field widths, record counts, file name) that
		/// sub_FileOpenSet passes on to sf.
		/// </summary>
		Comp.zClasPv pv=new Comp.zClasPv();
		//
		//	輯害パネルＯＦＦ専用　パネル領域
		private System.Windows.Forms.Panel panel2;
		//
		//		アプリケーションコード設定・取得
		//
		string gApliCodeName="";
		//
		//		データフォルダー
		//
		string gArcInfoFolder="";
		//
		//		Pv.aDbSetFildから
		//
		string[] gFildD=new string[10];		//　環境配列
		string gLockFname="";
		//
		//		※　データ・フォルダー名・ファイル名　「各入力」
		//
		//		最重要必須なフォルダー名・ファイル名
		//
		string gCodeFolder="";
		/// <summary>
		/// Set from MainInfo.Afi in the Load handler; gCodeFolder is also the folder the explorer
		/// link opens.
		/// </summary>
		string gCodeFile="";
		/// <summary>
		/// Path shown in labelFolderCode; the start handler overwrites it with a fresh read before
		/// using it.
		/// </summary>
		string gCodeFolderFile="";
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxKey;
		private System.Windows.Forms.Button buttonKaisi;
		private System.Windows.Forms.Button buttonChyusi;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelFolderCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelExplorerOpen;
		private System.Windows.Forms.Label labelSyokika;
		private System.ComponentModel.Container components = null;
		//****************************************************************
		//	コンストラクタ
		//****************************************************************
		public T_FileIni02()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		//****************************************************************
		//	クラス終了時の処理
		//		protected override void Dispose( ... )
		//****************************************************************
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// True only for an explicit Dispose call, so the designer container is released there
			// and not during finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(T_FileIni02));
   this.panel2 = new System.Windows.Forms.Panel();
   this.label8 = new System.Windows.Forms.Label();
   this.textBoxKey = new System.Windows.Forms.TextBox();
   this.label7 = new System.Windows.Forms.Label();
   this.label6 = new System.Windows.Forms.Label();
   this.buttonKaisi = new System.Windows.Forms.Button();
   this.buttonChyusi = new System.Windows.Forms.Button();
   this.checkBox1 = new System.Windows.Forms.CheckBox();
   this.panel1 = new System.Windows.Forms.Panel();
   this.labelFolderCode = new System.Windows.Forms.Label();
   this.label1 = new System.Windows.Forms.Label();
   this.labelExplorerOpen = new System.Windows.Forms.Label();
   this.labelSyokika = new System.Windows.Forms.Label();
   this.panel2.SuspendLayout();
   this.panel1.SuspendLayout();
   this.SuspendLayout();
   // 
   // panel2
   // 
   this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
   this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.panel2.Controls.Add(this.label8);
   this.panel2.Controls.Add(this.textBoxKey);
   this.panel2.Controls.Add(this.label7);
   this.panel2.Location = new System.Drawing.Point(16, 137);
   this.panel2.Name = "panel2";
   this.panel2.Size = new System.Drawing.Size(441, 41);
   this.panel2.TabIndex = 1;
   this.panel2.TabStop = true;
   // 
   // label8
   // 
   this.label8.Location = new System.Drawing.Point(228, 13);
   this.label8.Name = "label8";
   this.label8.Size = new System.Drawing.Size(191, 18);
   this.label8.TabIndex = 2;
   this.label8.Text = "(  SYOKIKA　と入力して下さい.  )";
   // 
   // textBoxKey
   // 
   this.textBoxKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
   this.textBoxKey.Location = new System.Drawing.Point(87, 9);
   this.textBoxKey.MaxLength = 20;
   this.textBoxKey.Name = "textBoxKey";
   this.textBoxKey.Size = new System.Drawing.Size(126, 19);
   this.textBoxKey.TabIndex = 1;
   // 
   // label7
   // 
   this.label7.Location = new System.Drawing.Point(14, 13);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(61, 18);
   this.label7.TabIndex = 0;
   this.label7.Text = "キーワード：";
   // 
   // label6
   // 
   this.label6.BackColor = System.Drawing.Color.Black;
   this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.label6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
   this.label6.ForeColor = System.Drawing.Color.Lime;
   this.label6.Location = new System.Drawing.Point(16, 75);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(441, 55);
   this.label6.TabIndex = 0;
   this.label6.Text = "科目コード・補助コード・科目別摘要を初期化し購入時の状態に戻します。追加登録され" +
    "たコードデータは、すべて削除されます。";
   // 
   // buttonKaisi
   // 
   this.buttonKaisi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonKaisi.BackgroundImage")));
   this.buttonKaisi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
   this.buttonKaisi.ForeColor = System.Drawing.Color.Blue;
   this.buttonKaisi.Location = new System.Drawing.Point(141, 239);
   this.buttonKaisi.Name = "buttonKaisi";
   this.buttonKaisi.Size = new System.Drawing.Size(80, 25);
   this.buttonKaisi.TabIndex = 2;
   this.buttonKaisi.Text = "開始";
   this.buttonKaisi.Click += new System.EventHandler(this.buttonKaisi_Click);
   // 
   // buttonChyusi
   // 
   this.buttonChyusi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonChyusi.BackgroundImage")));
   this.buttonChyusi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
   this.buttonChyusi.ForeColor = System.Drawing.Color.Blue;
   this.buttonChyusi.Location = new System.Drawing.Point(251, 239);
   this.buttonChyusi.Name = "buttonChyusi";
   this.buttonChyusi.Size = new System.Drawing.Size(80, 25);
   this.buttonChyusi.TabIndex = 3;
   this.buttonChyusi.Text = "中止";
   this.buttonChyusi.Click += new System.EventHandler(this.buttonChyusi_Click);
   // 
   // checkBox1
   // 
   this.checkBox1.Checked = true;
   this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
   this.checkBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
   this.checkBox1.ForeColor = System.Drawing.Color.Blue;
   this.checkBox1.Location = new System.Drawing.Point(15, 10);
   this.checkBox1.Name = "checkBox1";
   this.checkBox1.Size = new System.Drawing.Size(276, 19);
   this.checkBox1.TabIndex = 4;
   this.checkBox1.Text = "基本的な科目名と摘要を登録する。";
   // 
   // panel1
   // 
   this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
   this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.panel1.Controls.Add(this.checkBox1);
   this.panel1.Location = new System.Drawing.Point(16, 184);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(441, 41);
   this.panel1.TabIndex = 5;
   this.panel1.TabStop = true;
   // 
   // labelFolderCode
   // 
   this.labelFolderCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
   this.labelFolderCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.labelFolderCode.Location = new System.Drawing.Point(17, 26);
   this.labelFolderCode.Name = "labelFolderCode";
   this.labelFolderCode.Size = new System.Drawing.Size(440, 40);
   this.labelFolderCode.TabIndex = 7;
   this.labelFolderCode.Text = "label10";
   this.labelFolderCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // label1
   // 
   this.label1.BackColor = System.Drawing.Color.Transparent;
   this.label1.Location = new System.Drawing.Point(14, 13);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(181, 17);
   this.label1.TabIndex = 6;
   this.label1.Text = "作成先のフォルダ && ファイル名：";
   // 
   // labelExplorerOpen
   // 
   this.labelExplorerOpen.BackColor = System.Drawing.Color.Transparent;
   this.labelExplorerOpen.Cursor = System.Windows.Forms.Cursors.Hand;
   this.labelExplorerOpen.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
   this.labelExplorerOpen.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
   this.labelExplorerOpen.Location = new System.Drawing.Point(352, 12);
   this.labelExplorerOpen.Name = "labelExplorerOpen";
   this.labelExplorerOpen.Size = new System.Drawing.Size(136, 18);
   this.labelExplorerOpen.TabIndex = 9;
   this.labelExplorerOpen.Text = "エクスプローラを開く";
   this.labelExplorerOpen.Click += new System.EventHandler(this.labelExplorerOpen_Click);
   // 
   // labelSyokika
   // 
   this.labelSyokika.BackColor = System.Drawing.Color.Transparent;
   this.labelSyokika.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
   this.labelSyokika.ForeColor = System.Drawing.Color.Red;
   this.labelSyokika.Location = new System.Drawing.Point(16, 244);
   this.labelSyokika.Name = "labelSyokika";
   this.labelSyokika.Size = new System.Drawing.Size(119, 18);
   this.labelSyokika.TabIndex = 10;
   this.labelSyokika.Text = "初期化中です･･･";
   this.labelSyokika.Visible = false;
   // 
   // T_FileIni02
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
   this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
   this.ClientSize = new System.Drawing.Size(474, 278);
   this.Controls.Add(this.labelSyokika);
   this.Controls.Add(this.labelFolderCode);
   this.Controls.Add(this.label1);
   this.Controls.Add(this.panel1);
   this.Controls.Add(this.buttonChyusi);
   this.Controls.Add(this.buttonKaisi);
   this.Controls.Add(this.label6);
   this.Controls.Add(this.panel2);
   this.Controls.Add(this.labelExplorerOpen);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "T_FileIni02";
   this.ShowInTaskbar = false;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "コードファイルの初期化";
   this.Load += new System.EventHandler(this.T_FileIni02_Load);
   this.panel2.ResumeLayout(false);
   this.panel2.PerformLayout();
   this.panel1.ResumeLayout(false);
   this.ResumeLayout(false);

  }
		#endregion
		//****************************************************************
		//
		//		Function:サンプル 		sub_FileOpenSet(SetFL,FolderFile)
		//
		//			ClassProject独自のコード
		//			select case でSetFLによって、処理を分けている
		//****************************************************************
		private void sub_FileOpenSet(int SetFL,string FolderFile)									//
		{	//***********************************************
			//		データベースアクセス用定義変数
			//***********************************************
			int[]	f=new int[10];
			// Receives the layout's settings by index: 1 to 3 become the three integers passed to
			// DbDataSet, and 4 is the file name. For any SetFL other than 1 or 2, f and gg stay
			// unfilled.
			string[]	gg=new string[10];
			//
			//		データベースアクセス用配列等設定
			//
			switch(SetFL){
				//		Pv.aDbSetFildから
				case 1:
					// General F008 layout with a 100-character key.
					pv.aDbSetFild_1(f,gg);
					break;
				//　ＣＯＤＥファイル専用
				case 2:
					// Code-file layout; its settings are 5000, 100 and 1000, its name is
					// "F008-Code", and its key is 30 characters.
					pv.aDbSetFild_2(f,gg);
					break;
			}
			int fi1=sc.aCnvToInt32(gg[1]);
			int fi2=sc.aCnvToInt32(gg[2]);
			int fi3=sc.aCnvToInt32(gg[3]);
			string dbFname=gg[4];
			//
			//		データベースアクセス用オープン
			//			この時点で、キーフィールドを含む
			//			ファイルレイアウトが完成している
			//			ファイルは、オープン状態となる
			//
			sf.DbDataSet(f,FolderFile,fi1,fi2,fi3,dbFname);
		}	//
		//***********************************************************
		//	＊＊＊＊＊＊　データベースサークルの定義　＊＊＊＊＊＊＊＊
		//***********************************************************
		private void T_FileIni02_Load(object sender, System.EventArgs e)
  {
   //
   //		アプリケーションコード設定・取得
   //
   gApliCodeName="F008";
   //
   //		データフォルダー
   //
   gArcInfoFolder=sc.GetArcFolder_Info(gApliCodeName);
   //
   //		データベースパス
   //
   sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi",15);
   //		最重要なフォルダー名・ファイル名
   gCodeFolder=sc.aAfiReadM("CodeFolder","",0);
   // Folder and file are read as separate keys and simply concatenated, so the folder value must
   // end with its own separator.
   gCodeFile=sc.aAfiReadM("CodeFile","",0);
   //		「フォルダー＋ファイル名」の結合文字
   gCodeFolderFile=gCodeFolder+gCodeFile;
   //		初期化時のコードファイルの表示
   labelFolderCode.Text=gCodeFolderFile;
  }	//End_Sub
  //
  //***************************************************************
  //	開始ボタン
  //***************************************************************
  //
  //
  private void buttonKaisi_Click(object sender, System.EventArgs e)
  {
   // Upper-casing first means "syokika" or any other mix of case is also accepted.
   if(textBoxKey.Text.ToUpper()!="SYOKIKA"){
    sc.aMessage("キーワードが違います.","");
   }
   else{
    //		処理の最終チャンス
    string wd="コードファイルを初期化します。科目コード・補助コード・科目別摘要は、";
    wd+="削除され、導入時の状態に戻ります。";
    // Answering No returns before anything on disk is touched.
    if(sc.aMessageYesNo(wd,"")==false)return;
    //
    //		データベースパス
    //
    sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi",15);
    // The path is read again here rather than reused from Load, so an edit to MainInfo.Afi made
    // while the dialog was open is picked up.
    string rdd=sc.aAfiReadM("CodeFolder","",0);
    string dnm=sc.aAfiReadM("CodeFile","",0);
    gCodeFolderFile=rdd+dnm;
    // A combined path under 10 characters is treated as not configured, for example when both keys
    // come back empty.
    if(gCodeFolderFile.Length<10){
     sc.aMessage("CodeFolderFile名を取得できません.","");
    }
    else if(sc.FileReadOnlyCheckMess(gCodeFolderFile)){
     sc.aMessage("コードファイルを初期化できませんでした.","");
    }
    else if(!sc.FileDeleteCheckMess(gCodeFolderFile)){
     sc.aMessage("コードファイルを初期化できませんでした.","");
    }
    else{
     //
     //		初期化ＯＰＥＮ
     //
     sub_FileOpenSet(2,gCodeFolderFile);
     // A single buffer is reused for every record; slots not reassigned carry their previous value
     // into the next DbDataPut.
     string[] wz=new string[10];
     //
     //
     buttonKaisi.Enabled=false;
     buttonChyusi.Enabled=false;
     labelSyokika.Visible=true;
     //
     this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
     // Lets the form repaint the disabled buttons, the "initializing" label and the wait cursor
     // before the long synchronous work that follows.
     System.Windows.Forms.Application.DoEvents();
     //
     //		買掛金管理ファイル／摘要管理ファイルの初期化
     //	科目摘要管理ファイルＣＯＤＥ
     //					1・・　基本コード
     //					２・・　工種名
     //					３・・　科目摘要管理ファイル外部ファイル
     //					４・・　科目摘要管理ファイル基本工事摘要
     //	工事CODEMASTER_jyc.DB
     //		１・・　工事番号
     //		２・・　科目番号
     //		３・・　科目摘要番号
     //		４・・　削除フラグ
     //	工事CODEMASTER_kyc.DB
     //		１・・　工事番号
     //		２・・　買掛金番号
     //			　　　　仕入先番号
     //		３・・　削除フラグ
     //
     //		すべてを初期化(前頁で仮処理)
     //
     sf.DbInit();
     //
     //**********************************************************
     //
     //					科目・摘要初期化ファイル基本登録
     //
     //**********************************************************
     //
     if(checkBox1.Checked){
      // Slot 1 is the record kind: "1" for the account records below, "3" for the summary records
      // after them.
      int i=0;
      int RecNo=0;
      wz[1]="1";
      // Account records have no search key, so slot 3 is blanked once before the loop.
      wz[3]="";
      //
      //			基本工事ファイル・科目名
      //
      for(i=1;i<=49;i++){
       // A new record number is taken on every pass, so exactly 49 account records are added
       // whichever branch matches.
       RecNo=sf.DbGetNewRecNo(1);
       if(i==1){
        wz[2]="111";
        wz[4]="現　　金";
       }
       if(i==2){
        wz[2]="121";
        wz[4]="当座預金";
       }
       if(i==3){
        wz[2]="131";
        wz[4]="普通預金";
       }
       if(i==4){
        wz[2]="141";
        wz[4]="定期預金";
       }
       if(i==5){
        wz[2]="142";
        wz[4]="積立預金";
       }
       if(i==6){
        wz[2]="152";
        wz[4]="売 掛 金";
       }
       if(i==7){
        wz[2]="181";
        wz[4]="前 渡 金";
       }
       if(i==8){
        wz[2]="183";
        wz[4]="仮 払 金";
       }
       if(i==9){
        wz[2]="185";
        wz[4]="未収入金";
       }
       if(i==10){
        wz[2]="189";
        wz[4]="仮払消費税";
       }
       if(i==11){
        wz[2]="215";
        wz[4]="車両運搬具";
       }
       if(i==12){
        wz[2]="216";
        wz[4]="工具器具備品";
       }
       if(i==13){
        wz[2]="262";
        wz[4]="電話加入権";
       }
       if(i==14){
        wz[2]="275";
        wz[4]="敷　　金";
       }
       if(i==15){
        wz[2]="312";
        wz[4]="買 掛 金";
       }
       if(i==16){
        wz[2]="313";
        wz[4]="短期借入金";
       }
       if(i==17){
        wz[2]="317";
        wz[4]="前 受 金";
       }
       if(i==18){
        wz[2]="318";
        wz[4]="預 り 金";
       }
       if(i==19){
        wz[2]="319";
        wz[4]="仮 受 金";
       }
       if(i==20){
        wz[2]="324";
        wz[4]="仮受消費税";
       }
       if(i==21){
        wz[2]="612";
        wz[4]="売 上 高";
       }
       if(i==22){
        wz[2]="712";
        wz[4]="仕 入 高";
       }
       if(i==23){
        wz[2]="832";
        wz[4]="給与手当";
       }
       if(i==24){
        wz[2]="833";
        wz[4]="雑　　給";
       }
       if(i==25){
        wz[2]="834";
        wz[4]="賞　　与";
       }
       if(i==26){
        wz[2]="836";
        wz[4]="法定福利費";
       }
       if(i==27){
        wz[2]="837";
        wz[4]="福利厚生費";
       }
       if(i==28){
        wz[2]="841";
        wz[4]="外 注 費";
       }
       if(i==29){
        wz[2]="842";
        wz[4]="旅費交通費";
       }
       if(i==30){
        wz[2]="843";
        wz[4]="通 信 費";
       }
       if(i==31){
        wz[2]="844";
        wz[4]="交 際 費";
       }
       if(i==32){
        wz[2]="846";
        wz[4]="賃 借 料";
       }
       if(i==33){
        wz[2]="847";
        wz[4]="保 険 料";
       }
       if(i==34){
        wz[2]="848";
        wz[4]="修 繕 費";
       }
       if(i==35){
        wz[2]="849";
        wz[4]="水道光熱費";
       }
       if(i==36){
        wz[2]="851";
        wz[4]="燃 料 費";
       }
       if(i==37){
        wz[2]="852";
        wz[4]="消耗品費";
       }
       if(i==38){
        wz[2]="853";
        wz[4]="租税公課";
       }
       if(i==39){
        wz[2]="854";
        wz[4]="運　　賃";
       }
       if(i==40){
        wz[2]="855";
        wz[4]="荷造包装費";
       }
       if(i==41){
        wz[2]="856";
        wz[4]="事務用品費";
       }
       if(i==42){
        wz[2]="857";
        wz[4]="広告宣伝費";
       }
       if(i==43){
        wz[2]="858";
        wz[4]="支払手数料";
       }
       if(i==44){
        wz[2]="859";
        wz[4]="諸 会 費";
       }
       if(i==45){
        wz[2]="861";
        wz[4]="新聞図書費";
       }
       if(i==46){
        wz[2]="869";
        wz[4]="雑　　費";
       }
       if(i==47){
        wz[2]="914";
        wz[4]="雑 収 入";
       }
       if(i==48){
        wz[2]="924";
        wz[4]="雑 損 失";
       }
       if(i==49){
        wz[2]="951";
        wz[4]="法人税等";
       }
       // Writes slot 2 (account code) and slot 4 (account name) along with the kind and the blank
       // key.
       sf.DbDataPut(RecNo,wz);
      }
      //
      //			摘要作成
      //
      wz[1]="3";
      //
      for(i=1;i<=21;i++){
       // As above, each of the 21 passes adds one record.
       RecNo=sf.DbGetNewRecNo(1);
       if(i==1){
        wz[2]="131";
        // Slot 3 is a half-width katakana search key; slot 2 ties each summary to an account code
        // from the first loop, for example 131 for both deposit entries.
        wz[3]="ｱｽｹ";
        wz[4]="預け入れ";
       }
       if(i==2){
        wz[2]="131";
        wz[3]="ﾋｷﾀ";
        wz[4]="引き出し";
       }
       if(i==3){
        wz[2]="842";
        wz[3]="ｼﾕﾂ";
        wz[4]="出張費";
       }
       if(i==4){
        wz[2]="842";
        wz[3]="ﾊｽﾀ";
        wz[4]="バス代";
       }
       if(i==5){
        wz[2]="842";
        wz[3]="ﾀｸｼ";
        wz[4]="タクシー代";
       }
       if(i==6){
        wz[2]="843";
        wz[3]="ﾃﾝﾜ";
        wz[4]="電話料";
       }
       if(i==7){
        wz[2]="843";
        wz[3]="ｷﾂﾃ";
        wz[4]="切手代";
       }
       if(i==8){
        wz[2]="843";
        wz[3]="ﾊｶｷ";
        wz[4]="葉書代";
       }
       if(i==9){
        wz[2]="844";
        wz[3]="ｲﾝｼ";
        wz[4]="飲食代";
       }
       if(i==10){
        wz[2]="844";
        wz[3]="ｵﾁﾕ";
        wz[4]="御中元";
       }
       if(i==11){
        wz[2]="846";
        wz[3]="ｼﾑｼ";
        wz[4]="事務所家賃";
       }
       if(i==12){
        wz[2]="846";
        wz[3]="ﾁﾕｳ";
        wz[4]="駐車場代";
       }
       if(i==13){
        wz[2]="849";
        wz[3]="ｽｲﾄ";
        wz[4]="水道料";
       }
       if(i==14){
        wz[2]="849";
        wz[3]="ﾃﾝｷ";
        wz[4]="電気代";
       }
       if(i==15){
        wz[2]="849";
        wz[3]="ｶｽﾀ";
        wz[4]="ガス代";
       }
       if(i==16){
        wz[2]="853";
        wz[3]="ｼﾕﾆ";
        wz[4]="収入印紙";
       }
       if(i==17){
        wz[2]="861";
        wz[3]="ｼﾝﾌ";
        wz[4]="新聞代";
       }
       if(i==18){
        wz[2]="861";
        wz[3]="ｼﾖｾ";
        wz[4]="書籍代";
       }
       if(i==19){
        wz[2]="951";
        wz[3]="ｼﾐﾝ";
        wz[4]="市民税";
       }
       if(i==20){
        wz[2]="951";
        wz[3]="ｹﾝﾐ";
        wz[4]="県民税";
       }
       if(i==21){
        wz[2]="951";
        wz[3]="ﾎｳｼ";
        wz[4]="法人税";
       }
       // Every summary branch sets slots 2 to 4, so no value is left over from the account loop
       // except slot 1, which was changed to "3".
       sf.DbDataPut(RecNo,wz);
      }
     }
     //
     //		CODEファイルの初期化終了
     //
     sc.aMessage("コードファイルは、正常に作成されました。","");
     // The form is closed here, and the restore steps below still run on the closing form.
     Close();
     buttonKaisi.Enabled=true;
     buttonChyusi.Enabled=true;
     labelSyokika.Visible=false;
     //
     this.Cursor=System.Windows.Forms.Cursors.Default;
    System.Windows.Forms.Application.DoEvents();
   }
  }
 }	//End_Sub
  //
  //***************************************************************
  //　中止ボタン
  //***************************************************************
  //
  //
  private void buttonChyusi_Click(object sender, System.EventArgs e)
  {
    // Closes without opening or changing the code file.
    Close();
  }	//End_Sub
		//
		//エクスプローラを開く

		private void labelExplorerOpen_Click(object sender, System.EventArgs e)
		{
			// Uses the folder read at load time, not the one re-read by the start handler.
			sub_FolderExplorerOpen(gCodeFolder);
		}
		//
		//		Function:Ｅｘｐｌｏｒｅｒで指定フォルダーをオープン
		//
		private void sub_FolderExplorerOpen(string Data1)			//
			{
			// An empty folder, for example when MainInfo.Afi has no CodeFolder entry, stops before
			// any launch.
			if(Data1==""){
				sc.aMessage("フォルダが指定されていません。","");
				return;
			}
			// A missing folder is reported instead of being passed to Explorer.
			if(sc.FileFolderAriCheck(Data1)==false){
				sc.aMessage("指定されたフォルダが見つかりません。","");
				return;
			}
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			// Refresh makes the wait cursor show before the launch call.
			this.Refresh();
			// The "/e," switch opens Explorer with its folder tree, rooted at the given path.
			sc.aStartExeNameInfo("EXPLORER.EXE","/e, "+Data1);
			this.Cursor=System.Windows.Forms.Cursors.Default;
		}
	}
}
