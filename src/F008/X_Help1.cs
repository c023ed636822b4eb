/*
 * A help window that reads one tagged help file, lists its topics in a two-level tree and draws
 * the chosen topic as coloured text on a bitmap inside a scrolling panel. On load, window settings
 * come from a temporary settings file, which is then deleted; sub_Load then checks the help file,
 * splits it into head and body, builds the tree and shows a start page. Selecting a node swaps the
 * start page for that topic's text. sub_ColorTextDisp is the single renderer: it reads simple
 * per-line markup for size, weight, colour and alignment. Dragging with the left button scrolls
 * the text, and a right click reloads everything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Com1;

namespace F008 {
	public class X_Help1 : System.Windows.Forms.Form {
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panelTextDisp;
		private System.Windows.Forms.PictureBox picTextDisp;
	
		private System.ComponentModel.IContainer components;

		private zClasSc sc = new zClasSc();
		private zClasSf sf = new zClasSf();

		/// <summary>
		/// 1 while the start page is on screen; the first tree selection after it hides the link
		/// label and clears the picture, and sets this back to 0.
		/// </summary>
		int		gstartpanFL		= 1;
		string	gCopyright		= "";
		string	gAplName		= "";
		string	gManualNo		= "";
		string	gManuSysVer		= "3.5";
		string	gCopyRightArt	= "";

		string	gHelpFname		= "";

		/// <summary>
		/// Three parallel arrays indexed by table order: chapter title, topic title and topic body.
		/// sub_DispTree fills them and sub_TextDisp searches them by topic title; entries past the
		/// last table stay null.
		/// </summary>
		string	[] gDimTitle1;
		string	[] gDimTitle2;
		string	[] gDimTBody;
		/// <summary>
		/// Caps both the number of tables read and the array sizes; the Load handler sets it to 100
		/// before sub_Load runs.
		/// </summary>
		int		gMaxTitleSu		= 0;

		string	gDataHead		= "";
		/// <summary>
		/// Passed by ref while the tree is built, so each table lookup can move it on; sub_Load
		/// re-reads it from the file before any rebuild.
		/// </summary>
		string	gDataBody		= "";

//画面情報初期値
		string	gFormTitle		= "";
		int		gFormLeft		= 0;
		int		gFormTop		= 0;
		int		gTopMost		= 0;
		int		gShowInTask		= 0;
		string	gArtFolder		= "";
		string	gArtFile		= "";
		string	gApliCode		= "";
		/// <summary>
		/// Line limit passed to the renderer; it also fixes the bitmap height at (200 + 10) * 15 =
		/// 3150 pixels.
		/// </summary>
		int		gMaxGyouSu		= 200;


		public X_Help1() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(X_Help1));
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.panelTextDisp = new System.Windows.Forms.Panel();
			this.picTextDisp = new System.Windows.Forms.PictureBox();
			this.panelTextDisp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTextDisp)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Location = new System.Drawing.Point(6, 6);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(211, 270);
			this.treeView1.TabIndex = 1;
			this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.SystemColors.Window;
			this.linkLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.linkLabel1.Location = new System.Drawing.Point(295, 242);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(215, 19);
			this.linkLabel1.TabIndex = 5;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = " http://www.sampleworks.example";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(169, 311);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(236, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "ここスタートタブにする";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panelTextDisp
			// 
			this.panelTextDisp.AutoScroll = true;
			this.panelTextDisp.BackColor = System.Drawing.SystemColors.Control;
			this.panelTextDisp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTextDisp.Controls.Add(this.picTextDisp);
			this.panelTextDisp.Cursor = System.Windows.Forms.Cursors.Default;
			this.panelTextDisp.Location = new System.Drawing.Point(219, 6);
			this.panelTextDisp.Name = "panelTextDisp";
			this.panelTextDisp.Size = new System.Drawing.Size(402, 269);
			this.panelTextDisp.TabIndex = 77;
			// 
			// picTextDisp
			// 
			this.picTextDisp.BackColor = System.Drawing.Color.White;
			this.picTextDisp.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.picTextDisp.Location = new System.Drawing.Point(6, 7);
			this.picTextDisp.Name = "picTextDisp";
			this.picTextDisp.Size = new System.Drawing.Size(169, 128);
			this.picTextDisp.TabIndex = 9;
			this.picTextDisp.TabStop = false;
			this.picTextDisp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTextDisp_MouseMove);
			this.picTextDisp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTextDisp_MouseDown);
			// 
			// X_Help1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(627, 282);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.panelTextDisp);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.treeView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "X_Help1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ヘルプ１";
			this.Load += new System.EventHandler(this.X_Help1_Load);
			this.Closed += new System.EventHandler(this.X_Help1_Closed);
			this.panelTextDisp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picTextDisp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void X_Help1_Load(object sender, System.EventArgs e) {
			// Each read takes a key, a default used when the key is not found, and a flag; the
			// file is deleted straight after reading, so its values serve this opening only.
			string appPath = sc.GetArcFolder_Temp("F000");
			sc.aAfiSet(appPath, "HelpForm.tmp", 15);
			gFormTitle	= sc.aAfiReadM("FormTitle",			"ヘルプ", 0);
			gFormLeft	= sc.aAfiReadN("FormLeft",			"5", 0);
			gFormTop	= sc.aAfiReadN("FormTop",			"25", 0);
			gTopMost	= sc.aAfiReadN("TopMost",			"0", 0);
			gShowInTask	= sc.aAfiReadN("ShowInTask",		"0", 0);
			gArtFolder	= sc.aAfiReadM("FolderName",		sc.GetApliExeFolderPath(), 0);
			gArtFile	= sc.aAfiReadM("FileName",			"HelpM1.aft", 0);
			gApliCode	= sc.aAfiReadM("ApliCodeName",		"F000", 0);
			sc.FileDelete(appPath + "HelpForm.tmp");

			this.Text = gFormTitle;
			this.Left = gFormLeft;
			this.Top  = gFormTop;
			// Only the value 1 turns these options on; any other value leaves them off.
			if (gTopMost == 1 )	TopMost = true;
			else				TopMost = false;
			if (gShowInTask == 1 ) ShowInTaskbar = true;
			else				ShowInTaskbar = false;

			// The folder gets its trailing separator before the file name is joined to it.
			gArtFolder = sc.FileFolderEndYenAddDel(gArtFolder, 1);
			gHelpFname = gArtFolder + gArtFile;
			gMaxTitleSu = 100;
			gCopyright = "Copyright(C)SampleWorks．";
			sub_Load();
		}

		/// <summary>
		/// Empties the topic arrays and frees the rendered bitmap, then reports the close using the
		/// same application code and title that were read at load.
		/// </summary>
		private void X_Help1_Closed(object sender, System.EventArgs e) {
			gDimTitle1 = new string[0];
			gDimTitle2 = new string[0];
			gDimTBody = new string[0];
			sub_ColorTextDispClear();
			sc.FormOpenZumiCheck_Close(gApliCode, gFormTitle, 10);
		}
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			if (gstartpanFL == 1) sub_StartDispOff();
			sub_TextDisp();
		}
		/// <summary>
		/// Re-renders the current selection, which matters when the start page was brought back by
		/// a right click without the selection changing.
		/// </summary>
		private void treeView1_DoubleClick(object sender, System.EventArgs e) {
			sub_TextDisp();
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// The wait cursor and Refresh make the busy state visible before the label's trimmed
			// text is launched.
			Cursor 				= Cursors.WaitCursor;
			Refresh();
			sc.aStartExeName(linkLabel1.Text.Trim());
			linkLabel1.LinkVisited = true;
			Cursor 				= Cursors.Default;
		}


		/// <summary>
		/// Fixes the window size, then either shows an error page or builds the tree and the start
		/// page; a right click on the text runs it again from the start.
		/// </summary>
		private void	sub_Load(){
		//============
			this.Width		= 633;
			this.Height		= 314;

			// A missing file leaves the tree empty, so no selection and no rendering can happen
			// afterwards.
			if (sc.FileAriCheck(gHelpFname) == false ) {
				sc.aMessage("ヘルプファイルが見つかりません.", "");
				return;
			}

			treeView1.ImageList	= imageList1;

			string	WRK_String	= "";
		//--
			if (sc.FileAriCheck(gHelpFname) == true ) {
				WRK_String	= sf.FileAllLineRead(gHelpFname);
				gDataHead	= sc.Tag_Toridasi_HEAD(WRK_String);
				gDataBody	= sc.Tag_Toridasi_BODY(WRK_String);
				WRK_String	= "";
			}

		//--
			gAplName			= sc.Tag_Toridasi("ApNa", gDataHead, 1);
			gManualNo			= sc.Tag_Toridasi("MaNo", gDataHead, 1);
			gAplName			= gAplName.Trim();
			gManualNo			= gManualNo.Trim();

			gCopyRightArt		= sc.Tag_Toridasi("User", gDataHead, 1);

		//--
			if (gDataBody == "" || sc.aInstr(gCopyRightArt, "(C)SampleWorks") == 0) {
				WRK_String			= "\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
				WRK_String			= WRK_String + "　　　　　　　エラー発生<CR>\r\n";
				WRK_String			= WRK_String + "\r\n";
				WRK_String			= WRK_String + "　　　　　　　ファイルが見つかりません。<CR>\r\n";
				WRK_String			= WRK_String + "　　　　　　　または、ファイルが異常です。<CR>\r\n";
				sub_ColorTextDisp(WRK_String, gMaxGyouSu);
				sc.aBeep();
				return;
			}
			sub_DispTree();
			sub_StartDispOn();
		}

		/// <summary>
		/// Builds the start page as markup, e.g. the first line renders the application name in
		/// bold 12-point type, centred and dark blue, then shows the link label.
		/// </summary>
		private void	sub_StartDispOn(){
		//===============

			string	br			= "\r\n";
			string	sp			= "              ";
			string	sq			= "          ";
			string	WRK_String	= "";

			WRK_String	= WRK_String + br + br + br;
			WRK_String	= WRK_String + gAplName + "<Cb><F2><FB><MC>" + br;
			WRK_String	= WRK_String + sp + br;
			WRK_String	= WRK_String + sp + br;
			WRK_String	= WRK_String + sp + "  Manual No." + gManualNo + br;
			WRK_String	= WRK_String + sp + "  Manual System Ver" + gManuSysVer + br;
			WRK_String	= WRK_String + sp + "  " + gCopyright + br;
			WRK_String	= WRK_String + sp + br;
			WRK_String	= WRK_String + sq + "登録されたデータは大切な財産です。<Cb>" + br;
			WRK_String	= WRK_String + sq + "不意の事故による破損に備え、随時<Cb>" + br;
			WRK_String	= WRK_String + sq + "バックアップしましょう。<Cb>" + br;
			WRK_String	= WRK_String + sq + br;
			WRK_String	= WRK_String + sq + "最新情報または、詳細情報に関しては、<CG>" + br;
			WRK_String	= WRK_String + sq + "下記ＵＲＬをご確認ください。<CG>" + br;

			sub_ColorTextDisp(WRK_String, gMaxGyouSu);

			linkLabel1.Visible	= true;
			gstartpanFL			= 1;
			return;
		}
		private void	sub_StartDispOff(){
		//================
			linkLabel1.Visible	= false;
			sub_ColorTextDispClear();
			gstartpanFL			= 0;
		}

		/// <summary>
		/// Reads TABLE blocks one at a time until none remains or the cap is hit; each block gives
		/// a chapter (TH1), topic (TH2) and body (TBODY). Example: blocks (A,x), ("",y), (B,z) give
		/// root A holding x and y, and root B holding z.
		/// </summary>
		private void	sub_DispTree(){
		//================
			treeView1.Nodes.Clear();
			TreeNode tn;
			int	dd		= 0;

			gDimTitle1	= new string[gMaxTitleSu + 1];
			gDimTitle2	= new string[gMaxTitleSu + 1];
			gDimTBody	= new string[gMaxTitleSu + 1];
			string	WRK_Title1		= "";
			string	WRK_Title1Z		= "";
			string	WRK_Title1W		= null;
			string	WRK_Title2		= "";
			string	WRK_Title2Z		= "";
			string	WRK_Tbody		= "";
			string	WRK_DataBodyZan	= "";

			for(int i=1; i <= gMaxTitleSu; i++){
				WRK_DataBodyZan		= sc.Tag_Toridasi_ZanReturn("TABLE", ref gDataBody, 1);
				if (WRK_DataBodyZan == "") {
					break;
				}
				WRK_Title1			= sc.Tag_Toridasi("TH1", WRK_DataBodyZan, 1);
				WRK_Title2			= sc.Tag_Toridasi("TH2", WRK_DataBodyZan, 1);
				WRK_Tbody			= sc.Tag_Toridasi("TBODY", WRK_DataBodyZan, 1);

				// An empty chapter title inherits the previous one, so such tables stay under the
				// current root.
				if (WRK_Title1 == "") {
							WRK_Title1	= WRK_Title1Z;
				} else {
							WRK_Title1Z	= WRK_Title1;
				}
				// A root node is added for the first table (even with no chapter title) and when the
				// chapter title changes; dd keeps the index of the newest root, and topics are always
				// added under it.
				if (WRK_Title1 != WRK_Title1W) {
					tn				= new TreeNode(WRK_Title1, 0, 0);
					treeView1.Nodes.Add(tn);
					dd				= treeView1.Nodes.IndexOf(tn);
					WRK_Title1W		= WRK_Title1;
				}
				// A topic equal to the previous one is not added again, though its body is still
				// stored; a topic starting with "[" gets image 3, any other gets image 2.
				if (WRK_Title2 != WRK_Title2Z) {
					if (WRK_Title2.StartsWith("[")) {
						tn		= new TreeNode (WRK_Title2, 3, 3);
					} else {
						tn		= new TreeNode (WRK_Title2, 2, 2);
					}
					treeView1.Nodes[dd].Nodes.Add(tn);
					WRK_Title2Z		= WRK_Title2;
				}
				gDimTitle1[i-1]		= WRK_Title1;
				gDimTitle2[i-1]		= WRK_Title2;
				gDimTBody[i-1]		= WRK_Tbody;
			}

			// Only the first two roots start expanded.
			if (treeView1.Nodes.Count >0 ) {
				treeView1.Nodes[0].Expand();
				if (treeView1.Nodes.Count > 1) treeView1.Nodes[1].Expand();
			}
			return;
		}

		/// <summary>
		/// A node whose text starts with "第" brings back the start page. Otherwise every stored
		/// entry whose topic matches is drawn in turn, and each draw replaces the image, so the
		/// last match is what shows. A node matching no topic leaves the panel cleared.
		/// </summary>
		private void	sub_TextDisp(){

			if (treeView1.SelectedNode == null) return;
			string	sel			= treeView1.SelectedNode.Text;
			string	WRK_Title	= "";
			string	WRK_Title1	= "";

			sub_ColorTextDispClear();

			if (sc.aLeftM(sel, 1) == "第"){
				sub_StartDispOn();
			} else {

			for(int i=1; i <= gMaxTitleSu; i++){
				if(gDimTitle2[i-1] == sel) {
					if (gDimTBody[i-1] == "") {
						sub_ColorTextDispClear();
					}
					WRK_Title		= gDimTitle2[i-1];
					// Topics starting with "[" show a fixed green heading and no body; others show
					// the bracketed title padded by aMidSpaLyori to 41, in green at 12 point,
					// followed by the body.
					if (sc.aLeftM(WRK_Title, 1) == "[") {
						WRK_Title1	= sc.aMojiRetuKurikaesi("\r\n", 7);
						WRK_Title1	= WRK_Title1 + sc.aMojiRetuKurikaesi(" ", 17);
						WRK_Title1	= WRK_Title1 + "《 メニュータイトル 》";
						WRK_Title		= WRK_Title1 + "<CG>\r\n";
					} else {
						WRK_Title		= "【 " + WRK_Title + " 】";
						WRK_Title		= sc.aMidSpaLyori(WRK_Title,41).TrimEnd(null) + "<CG><F2>";
						WRK_Title		= "\r\n" + WRK_Title + "\r\n\r\n\r\n";
						WRK_Title		= WRK_Title + gDimTBody[i-1] + "\r\n";
					}
					sub_ColorTextDisp(WRK_Title, gMaxGyouSu);
				}
			}

			}
			return;
		}

		/// <summary>
		/// Sizes the picture to the panel minus 23 pixels of width for the scroll bar, and disposes
		/// any current image.
		/// </summary>
		private void	sub_ColorTextDispClear(){
		//============
			picTextDisp.Width		= panelTextDisp.Width - 20 - 3;
			picTextDisp.Height		= panelTextDisp.Height - 1 ;
			if (picTextDisp.Image != null) {
				picTextDisp.Image.Dispose();
				picTextDisp.Image	= null;
			}
			myBitmap				= null;
		}

		private Bitmap	myBitmap;
		/// <summary>
		/// Draws DispText line by line onto a new bitmap and hands it to the picture box, which
		/// then owns it. Per line, the size tag comes first (&lt;F0&gt; 8, &lt;F1&gt; 9, &lt;F2&gt;
		/// 12 point, default 9), then &lt;FB&gt; or &lt;FI&gt; picks the bold or italic face at
		/// that size, then one colour tag and one alignment tag. Tags are removed before drawing.
		/// </summary>
		private void	sub_ColorTextDisp(string DispText, int MaxGyouSu){
		//========
			panelTextDisp.AutoScrollPosition	= new Point(0, 0);
			picTextDisp.Left					= 0;
			picTextDisp.Top						= 0;
			picTextDisp.Width					= panelTextDisp.Width - 20 - 3;
			int		WRK_P						= (MaxGyouSu + 10) * 15;
			// The bitmap is 50 pixels wider than the panel; with the designer size of 402 that
			// gives 452.
			int		WRK_W						= (panelTextDisp.Width + 50) ;

			myBitmap								= new Bitmap(WRK_W, WRK_P);
			Graphics g								= Graphics.FromImage(myBitmap);

			string	FontName					= "ＭＳ ゴシック";

			Font gothic8							= new Font(FontName,  8, FontStyle.Regular);
			Font gothic9							= new Font(FontName,  9, FontStyle.Regular);
			Font gothic12							= new Font(FontName, 12, FontStyle.Regular);

			Font gothic8b							= new Font(FontName,  8, FontStyle.Bold);
			Font gothic9b							= new Font(FontName,  9, FontStyle.Bold);
			Font gothic12b							= new Font(FontName, 12, FontStyle.Bold);

			Font gothic8i							= new Font(FontName,  8, FontStyle.Italic);
			Font gothic9i							= new Font(FontName,  9, FontStyle.Italic);
			Font gothic12i							= new Font(FontName, 12, FontStyle.Italic);

			int	WRK_FontHei8						= (int)g.MeasureString("あ",gothic8).Height;
			int	WRK_FontHei9						= (int)g.MeasureString("あ",gothic9).Height;
			int	WRK_FontHei12						= (int)g.MeasureString("あ",gothic12).Height;

			string	FontKoumoku					= "";
			string	WRK_DispText				= "";

			string	WRK_String					= "";
			string	WRK_String_Koumoku			= "";
			string	WRK_String_MojiIchi			= "";

			int WRK_LeftPixel					= 15;
			int	WRK_TopPixel					= 10;
			int	WRK_FontDispPlusPixel			= 0;

			string	d1							= "";

			Font d;
			for(int i=0; i <= MaxGyouSu; i++){
				// Takes the text up to the next line break and keeps the rest in DispText;
				// trailing blanks are trimmed.
				WRK_String				= sc.aMojiToridasi_ZanReturn("", "\r\n", ref DispText);
				WRK_String				= WRK_String.TrimEnd(null);
				WRK_String_Koumoku		= "";
				WRK_String_MojiIchi		= "";
				FontKoumoku				= "";
				WRK_DispText			= "";
				d						= gothic9;
				// Line height is the measured height of "あ" in the chosen size, so bold and italic
				// lines advance the same as regular ones.
				WRK_FontDispPlusPixel	= WRK_FontHei9;

				if (sc.aInstr(WRK_String,"<F0>") > 0) {
					FontKoumoku			= "<F0>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, FontKoumoku, "");
					d					= gothic8;
					WRK_FontDispPlusPixel	= WRK_FontHei8;
				}
				if (sc.aInstr(WRK_String,"<F1>") > 0) {
					FontKoumoku			= "<F1>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, FontKoumoku, "");
					d					= gothic9;
					WRK_FontDispPlusPixel	= WRK_FontHei9;
				}
				if (sc.aInstr(WRK_String,"<F2>") > 0) {
					FontKoumoku			= "<F2>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, FontKoumoku, "");
					d					= gothic12;
					WRK_FontDispPlusPixel	= WRK_FontHei12;
				}
				if (sc.aInstr(WRK_String,"<FB>") > 0) {
					WRK_DispText		= "<FB>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_DispText, "");
					switch (FontKoumoku) {
						case "<F0>" :
							d			= gothic8b;
							break;
						case "<F2>" :
							d			= gothic12b;
							break;
						default:
							d			= gothic9b;
							break;
					}
				}
				if (sc.aInstr(WRK_String,"<FI>") > 0) {
					WRK_DispText		= "<FI>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_DispText, "");
					switch (FontKoumoku) {
						case "<F0>" :
							d			= gothic8i;
							break;
						case "<F2>" :
							d			= gothic12i;
							break;
						default:
							d			= gothic9i;
							break;
					}
				}
				// When a line carries several colour tags, the last one found in this order wins,
				// e.g. <CB> with <CM> draws dark magenta; <MR> likewise wins over <MC>.
				if (sc.aInstr(WRK_String,"<CB>") > 0) {
					WRK_String_Koumoku	= "<CB>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<Cb>") > 0) {
					WRK_String_Koumoku	= "<Cb>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<CR>") > 0) {
					WRK_String_Koumoku	= "<CR>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<Cr>") > 0) {
					WRK_String_Koumoku	= "<Cr>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<CG>") > 0) {
					WRK_String_Koumoku	= "<CG>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<CY>") > 0) {
					WRK_String_Koumoku	= "<CY>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<CC>") > 0) {
					WRK_String_Koumoku	= "<CC>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}
				if (sc.aInstr(WRK_String,"<CM>") > 0) {
					WRK_String_Koumoku	= "<CM>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_Koumoku, "");
				}

				if (sc.aInstr(WRK_String,"<MC>") > 0) {
					WRK_String_MojiIchi	= "<MC>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_MojiIchi, "");
				}
				if (sc.aInstr(WRK_String,"<MR>") > 0) {
					WRK_String_MojiIchi	= "<MR>";
					WRK_String			= sc.aMojiRetuOkikae(WRK_String, WRK_String_MojiIchi, "");
				}
				// Centring and right alignment pad the trimmed line to a character width that
				// depends on size: 61 for 8 point, 40 for 12 point and 54 otherwise.
				if (WRK_String_MojiIchi == "<MC>") {
					switch (FontKoumoku) {
						case "<F0>" :
							WRK_String	= sc.aMidSpaRyori(WRK_String.Trim(),61);
							break;
						case "<F2>" :
							WRK_String	= sc.aMidSpaRyori(WRK_String.Trim(),40);
							break;
						default:
							WRK_String	= sc.aMidSpaRyori(WRK_String.Trim(),54);
							break;
					}
				}
				if (WRK_String_MojiIchi == "<MR>") {
					switch (FontKoumoku) {
						case "<F0>" :
							WRK_String	= sc.aLeftSpa(WRK_String.Trim(),61);
							break;
						case "<F2>" :
							WRK_String	= sc.aLeftSpa(WRK_String.Trim(),40);
							break;
						default:
							WRK_String	= sc.aLeftSpa(WRK_String.Trim(),54);
							break;
					}
				}


				switch (WRK_String_Koumoku) {
					case "<CB>" :		//明るい青
						g.DrawString( WRK_String, d, Brushes.Blue      , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<Cb>" :		//暗い青	：ネイビーブルー
						g.DrawString( WRK_String, d, Brushes.DarkBlue  , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<CR>" :		//明るい赤
						g.DrawString( WRK_String, d, Brushes.Red       , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<Cr>" :		//Brown赤
						g.DrawString( WRK_String, d, Brushes.Brown     , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<CG>" :		//暗い緑
						g.DrawString( WRK_String, d, Brushes.DarkGreen , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<CY>" :		//黄色と緑色の中間色	：　オリーブ
						g.DrawString( WRK_String, d, Brushes.Olive     , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<CC>" :		//暗い青緑
						g.DrawString( WRK_String, d, Brushes.DarkCyan  , WRK_LeftPixel, WRK_TopPixel);
						break;
					case "<CM>" :		//紅色	：ダークマゼンタ
						g.DrawString( WRK_String, d, Brushes.DarkMagenta, WRK_LeftPixel, WRK_TopPixel);
						break;
					default :
						g.DrawString( WRK_String, d, Brushes.Black     , WRK_LeftPixel, WRK_TopPixel);
						break;
				}

				WRK_TopPixel				= WRK_TopPixel + WRK_FontDispPlusPixel;
				// Stops once the remaining text is the same after two lines in a row, or after
				// MaxGyouSu + 1 lines.
				if  (d1 == DispText) {
					break;
				}
				d1							= DispText;
			}

			// The picture is 20 pixels taller than the drawn text but never shorter than the
			// panel, so the panel scrolls only as far as there is text.
			int IroLen							= WRK_TopPixel + 20;
			if (IroLen < panelTextDisp.Height - 1) {
				IroLen							= panelTextDisp.Height - 1;
			}
			picTextDisp.Height					= IroLen;
			if (picTextDisp.Image != null) {
				picTextDisp.Image.Dispose();
				picTextDisp.Image				= null;
			}
			picTextDisp.Image					= myBitmap ;
			myBitmap							= null;

			gothic8.Dispose();
			gothic9.Dispose();
			gothic12.Dispose();

			gothic8b.Dispose();
			gothic9b.Dispose();
			gothic12b.Dispose();

			gothic8i.Dispose();
			gothic9i.Dispose();
			gothic12i.Dispose();

			g.Dispose();
			return;
		}

		private Point 	mousePoint1;
		private Point 	mousePoint2;
		private void picTextDisp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			picTextDisp.Focus();
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
				mousePoint1 = new Point(e.X, e.Y);
			}
			// A right click reloads the help file and returns to the start page.
			if (e.Button == MouseButtons.Right) {
				sub_Load();
				return;
			}
		}
		/// <summary>
		/// AutoScrollPosition reads as negative offsets but is set with positive ones, hence the
		/// sign flip. Example: press at Y=100 with the view scrolled 40 (reads -40), drag to Y=70:
		/// WRK=30, YB=-70, and 70 is set, so the view scrolls 30 further. The picture moves with
		/// the scroll, so the grabbed point stays under the cursor and mousePoint1 needs no update
		/// during the drag.
		/// </summary>
		private void picTextDisp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
				mousePoint2 = panelTextDisp.AutoScrollPosition;
				int WRK = mousePoint1.Y - e.Y;
				int YB  = mousePoint2.Y - WRK;
				panelTextDisp.AutoScrollPosition = new Point(0,YB*-1);
			}
			return;
		}
	}
}
