/*
 * Shows a help window with a tree of headings on the left and the matching manual text on the
 * right. On load it reads settings, prepares the record store over the manual data file and, when
 * the edit switch is on, first rebuilds that store from a marked-up text file through sub_MakeArd
 * and sub_MakeArd_Put. sub_DispTree walks the records in index order, builds parent and child
 * nodes, and fills three parallel arrays that sub_TextDisp searches when a node is selected.
 * gstartpanFL records whether the start panel is showing, so that the first selection hides it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace F008
{
	public class X_Help : System.Windows.Forms.Form
	{
        //======================================================
        #region フィールドと定数

        private Com1.zClasSc sc = new Com1.zClasSc();
        private Com1.zClasSf sf = new Com1.zClasSf();

        /// <summary>
        /// 1 while the start panel is visible: set by sub_StartDispOn, cleared by sub_StartDispOff,
        /// and checked by treeView1_AfterSelect.
        /// </summary>
        int gstartpanFL = 1;

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label labelStart2;
        private System.Windows.Forms.Label labelStart1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Record count from the store; the three arrays below have this length and share the index
        /// iI-1, one entry per record in index order.
        /// </summary>
        int gDataSu = 0;
        string[] gDimTitle1;
        string[] gDimTitle2;
        /// <summary>
        /// Each entry is a one-character flag followed by the record number padded to four digits.
        /// For example, flag "0" and record 12 give "00012", and flag "1" and record 13 give
        /// "10013".
        /// </summary>
        string[] gDimRec;

        //マスターアプリの設定
        private string gAplID = "F008-Manu";
        /// <summary>
        /// Must hold only the file name, because X_Help_Load prefixes the executable folder onto
        /// it.
        /// </summary>
        private string gManuFolderFile = "F008ma.ard";
        /// <summary>
        /// Read only when the store is rebuilt in sub_MakeArd.
        /// </summary>
        private string gManuTextFile = @"D:\SpPro03\F008\zData\Manu_F008.txt";
        private string gCopyright = "";
        /// <summary>
        /// Set to "Henkan" to switch on the rebuild from the text file.
        /// </summary>
        private string gTextConvFL = "";

        //<ApliNa>
        private string gAplName = "";
        //<ManuNo>
        private string gManualNo = "";
        private string gManuSysVer = "3.2";
        #endregion
        //======================================================
        #region メイン

		public X_Help()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(F008.X_Help));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelStart2 = new System.Windows.Forms.Label();
            this.labelStart1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.ImageIndex = -1;
            this.treeView1.Location = new System.Drawing.Point(4, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = -1;
            this.treeView1.Size = new System.Drawing.Size(211, 270);
            this.treeView1.TabIndex = 1;
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.White;
            this.textBox6.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox6.Location = new System.Drawing.Point(215, 4);
            this.textBox6.Multiline = true;
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox6.Size = new System.Drawing.Size(350, 270);
            this.textBox6.TabIndex = 2;
            this.textBox6.Text = "";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.linkLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linkLabel1.Location = new System.Drawing.Point(271, 229);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(215, 19);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = " http://www.vendor-site.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelStart2
            // 
            this.labelStart2.BackColor = System.Drawing.SystemColors.Window;
            this.labelStart2.ForeColor = System.Drawing.Color.Teal;
            this.labelStart2.Location = new System.Drawing.Point(278, 193);
            this.labelStart2.Name = "labelStart2";
            this.labelStart2.Size = new System.Drawing.Size(215, 31);
            this.labelStart2.TabIndex = 4;
            this.labelStart2.Text = "最新情報または､詳細情報に関しては､下記ＵＲＬをご確認ください。";
            // 
            // labelStart1
            // 
            this.labelStart1.BackColor = System.Drawing.SystemColors.Window;
            this.labelStart1.ForeColor = System.Drawing.Color.Navy;
            this.labelStart1.Location = new System.Drawing.Point(278, 139);
            this.labelStart1.Name = "labelStart1";
            this.labelStart1.Size = new System.Drawing.Size(215, 39);
            this.labelStart1.TabIndex = 3;
            this.labelStart1.Text = "※登録されたデータは大切な財産です。不意の事故による破損に備え、随時バックアップ(コピー)しましょう。";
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
            // X_Help
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(569, 279);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.textBox1,
                                                                          this.labelStart1,
                                                                          this.linkLabel1,
                                                                          this.labelStart2,
                                                                          this.textBox6,
                                                                          this.treeView1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "X_Help";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ヘルプ";
            this.Load += new System.EventHandler(this.X_Help_Load);
            this.Closed += new System.EventHandler(this.X_Help_Closed);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
        //======================================================
        #region ボタン動作

        private void X_Help_Load(object sender, System.EventArgs e)
        {
            // This must run before sub_Load, which opens the store at this full path.
            gManuFolderFile = sc.GetApliExeFolder() + gManuFolderFile;

            sc.aAfiSet(sc.GetApliExeFolder(), "MainInfo.Afi", 15);
            // The left position depends on the parent form's width, and the top position is fixed
            // at 25.
            this.Left = sc.aForm_LeftRightYori(this.ParentForm.Width, this.Width, 18);
            this.Top = 25;
            string mojx = sc.aAfiReadM("Copyright", "", 0);
            gCopyright = "Copyright(C)torriro " + sc.aRightM(mojx, 10);

            // Only the exact value "On" enables rebuild mode.
            if (sc.aAfiReadM("HensyuManu", "", 0) == "On")
            {
                gTextConvFL = "Henkan";
            }

            sub_Load();
        }

        private void X_Help_Closed(object sender, System.EventArgs e)
        {
            // The tree data is replaced with empty arrays when the window closes.
            gDimTitle1 = new string[0];
            gDimTitle2 = new string[0];
            gDimRec = new string[0];
        }



        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The first selection after the start panel is shown hides the panel before the text
            // is filled in.
            if (gstartpanFL == 1) sub_StartDispOff();
            sub_TextDisp();
        }

        private void treeView1_DoubleClick(object sender, System.EventArgs e)
        {
            sub_TextDisp();
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Refresh repaints the form so the wait cursor appears before the call runs. The link
            // text is trimmed because it begins with a space.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Refresh();
            sc.aStartExeName(this.linkLabel1.Text.Trim());
            this.linkLabel1.LinkVisited = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion
        //======================================================
        #region ルーチン

        //======================================================
        void sub_Load()
        {

            // If the manual file is missing, normal mode stops here. Rebuild mode continues, so
            // the store can be created from the text file.
            if (!sc.FileAriCheck(gManuFolderFile))
            {
                sc.aMessage("ヘルプファイルが見つかりません.", "");
                if (gTextConvFL != "Henkan") return;
            }

            treeView1.ImageList = imageList1;

            // Only the first seven of the ten slots are set; the rest stay 0.
            int[] Jyoken = new int[10];

            Jyoken[0] = 600;    //最大レコード    
            Jyoken[1] = 3;      //インデックスファイル数 
            Jyoken[2] = 1;      //インデックスNo1
            Jyoken[3] = 2;      //インデックスNo2
            Jyoken[4] = 30;     //文字インデックス長１
            Jyoken[5] = 30;     //文字インデックス長２
            Jyoken[6] = 500;    //1レコード-インデックス長さ

            // The store settings are passed here, before any other record call in this form.
            sf.DbDataSet(Jyoken, gManuFolderFile, 1000, 100, 100, gAplID);
            if (gTextConvFL == "Henkan")
            {
                // The rebuild runs only when DbInit returns true.
                if (sf.DbInit()) sub_MakeArd();
            }

            this.Width = 575;
            this.Height = 311;

            textBox6.Cursor = System.Windows.Forms.Cursors.Default;
            textBox6.ReadOnly = true;

            sub_DispTree();

            // These positions and lengths mirror the DbInfoPut calls in sub_MakeArd. They are read
            // before sub_StartDispOn, which shows both values.
            gAplName = sf.DbInfoGet(1, 50);
            gManualNo = sf.DbInfoGet(51, 10);

            sub_StartDispOn();

        }
        //======================================================
        void sub_StartDispOn()
        {

           string midasi="\r\n";
           string tabw="              ";

           string w="";
           w=w + midasi + midasi + midasi + midasi;

           w = w + midasi + tabw + gAplName + midasi + midasi;
           w = w + midasi + tabw  + "Manual No." + gManualNo + midasi;
           w = w + midasi + tabw  + "Manual System Ver" + gManuSysVer + midasi;

           w = w +  tabw +　gCopyright ; 

           textBox6.Text=w;

           labelStart1.Visible=true;
           labelStart2.Visible=true;
           linkLabel1.Visible=true;

           gstartpanFL = 1;
        }
        //======================================================
        void sub_StartDispOff()
        {

           labelStart1.Visible=false;
           labelStart2.Visible=false;
           linkLabel1.Visible=false;
           textBox6.Text="";
 
           gstartpanFL=0;
        }
        //======================================================
        void sub_DispTree()
        {
           treeView1.Nodes.Clear();

           int iI;

           TreeNode tn;
           int RevIndex=0;

           string WTitle=null;
           string CTitle="";
           string cTitle="";

           string wTitleParent="";

           string bitflg="";

           int ireci=0;
           int irec=0;

           string[] arti = new string[10];

           // The arrays are sized from this count before the walk.
           gDataSu = sf.DbKensuCount();  //データ数

           gDimTitle1 = new string[gDataSu];
           gDimTitle2 = new string[gDataSu];
           gDimRec = new string[gDataSu];

           // Each lookup starts one past the previous record number. If it returns 0, the loop
           // ends early and the remaining array slots stay null.
           for(iI=1; iI<=gDataSu; iI++)
           {

              ireci = irec+1;

              irec = sf.DbUseIndexGetRec("1", ireci);

              if (irec == 0)
                  break;
              
              // Slots 4 and 5 hold the parent and child headings, the same layout written by
              // sub_MakeArd_Put.
              sf.DbDataGet(irec, arti);

              wTitleParent = arti[4].Trim();            //親見出し
              cTitle       = arti[5].Trim();            //子見出し

              // Records arrive in index order, so a new parent node is created for the first record
              // (even with no parent heading) and when the parent heading changes. RevIndex then
              // points at that node for the child nodes that follow.
              if (wTitleParent != WTitle)
              {
                  tn = new TreeNode(wTitleParent , 0, 0);

                  treeView1.Nodes.Add(tn);

                  RevIndex = treeView1.Nodes.IndexOf(tn);

                  WTitle = wTitleParent;
                  CTitle = "";
              }

              if (cTitle != CTitle)
              {
                 // Child headings that start with "[" get image 3, and other child headings get
                 // image 2. Parent nodes use image 0.
                 if(cTitle.StartsWith("[" )) tn = new System.Windows.Forms.TreeNode(cTitle,3,3);
                 else                        tn = new System.Windows.Forms.TreeNode(cTitle,2,2);

                  treeView1.Nodes[RevIndex].Nodes.Add(tn);

                  CTitle=cTitle;

                  // "0" marks the first record of a child heading. Later records that repeat the
                  // same heading under the same parent get "1" and add no new tree node.
                  bitflg = "0";
              }
              else bitflg="1";

              gDimTitle1[iI-1] = wTitleParent;
              gDimTitle2[iI-1] = cTitle; 
              gDimRec[iI-1] = bitflg + irec.ToString().PadLeft(4, '0');
           }

           // Only the first parent is expanded.
           if (treeView1.Nodes.Count > 0) treeView1.Nodes[0].Expand();
        }
        //======================================================
        void sub_TextDisp()
        {
 
           string[] arti = new string[10];

           string cTitle = treeView1.SelectedNode.Text;

           string txt="";

           textBox6.Text="";

           int iI;
           int irec;
           int pagetop=0;
           int pagebottom=0;

           // A selected title starting with "第" brings back the start panel instead of manual
           // text.
           if(sc.aLeftM(cTitle,1) == "第")
           {
              sub_StartDispOn();
           }
           else
           {
              for(iI=1; iI<=gDataSu; iI++)
              {
                 // The parent title is also matched, so the same child heading under different
                 // parents is kept apart. For a top-level node, Parent is null, so the comparison
                 // is against null.
                 if (gDimTitle2[iI-1]==cTitle && gDimTitle1[iI-1]==treeView1.SelectedNode.Parent?.Text)
                 {
                    irec=sc.aCnvToInt32(gDimRec[iI-1]);

                    pagebottom=0;
                    // A flag of "1" makes the key exceed 10000. For example, "10013" gives record
                    // 13, marked as a continuation whose text is appended.
                    if(irec > 10000)
                    {
                       irec=irec-10000;
                       pagebottom=1;
                    }

                    pagetop=0;

                    // The loop looks ahead one entry. If the next entry is a continuation, pagetop
                    // keeps the loop going so that entry's text is appended too. Otherwise the
                    // loop breaks after this record.
                    if(iI <= gDataSu-1)
                    {
                       if(sc.aCnvToInt32(gDimRec[iI-1+1]) > 10000)
                          pagetop=1;
                    } 

                    sf.DbDataGet(irec,arti);

                    arti[6] = sc.aMojiRetuOkikae(arti[6], "{n", "{n ");

                    if(pagebottom==1)
                       textBox6.Text=textBox6.Text + sc.aMojiConvTextToEsc(arti[6]);
                    else if (arti[6].Trim()=="")
                          textBox6.Text="";
                    else
                    {
                       txt = gDimTitle2[iI-1];

                       // Headings starting with "[" show a fixed menu-title text in place of the
                       // stored body.
                       if (sc.aLeftM(txt, 1)=="[")
                       {

                          arti[6]  ="\r\n\r\n";
                          arti[6] += sc.aMojiRetuKurikaesi(" ", 18);
                          arti[6] += "メニュータイトル";
                       }


                       // The heading is wrapped in 【 】 and shown above the body, separated by
                       // blank lines.
                       txt = "【 " + txt + " 】";
                       txt = sc.aMidSpaLyori(txt, 52).TrimEnd();

                       txt = "\r\n" + txt + "\r\n\r\n ";

                       textBox6.Text= txt + sc.aMojiConvTextToEsc(arti[6]);
                    }

                    if(pagetop!=1) break;
                 }
              }
           }
        }
        //======================================================
        void sub_MakeArd()
        {
            string[] artinp = new string[100];
          
            string midasikanrino="";
            string wcode="";
            string wTitle="";
            string cTitle="";

            // kari starts at 2, so the first category heading receives number 3.
            int kari=2;
            int shosu = 0;

            string MyFile = gManuTextFile;

            string alltext = sf.FileAllLineRead(MyFile);

            // The appended line breaks make the final character a newline, so the last pass takes
            // the ii==alllen branch and flushes any pending text.
            alltext = alltext + "\r\n\r\n";
 
            string wAplName = sc.aMojiToridasi("<ApliNa>", "</ApliNa>",alltext); //アプリ名
            string wManualNo = sc.aMojiToridasi("<ManuNo>", "</ManuNo>",alltext); //Manual No.

            sf.DbInfoPut(1, 50,wAplName);
            sf.DbInfoPut(51, 10,wManualNo);

            int alllen = alltext.Length;

            string moji = "";
            string ar="";
            string wtxt="";
            string wtxt2="";


            // Characters are read one-based and collected into ar until a line feed, at which
            // point the whole line is handled.
            for(int ii=1; ii<=alllen; ii++)
            {

              moji = sc.aMidM(alltext, ii, 1);

              if(moji=="\n")
              {
 
                  // A blank or whitespace-only line becomes a bare line break, so empty lines
                  // survive in the stored text.
                  if(ar.Trim()=="") ar="\r" ;
                  ar = ar + moji;
 
                  //分類タイトル
                  if(sc.aLeftM(ar, 2)=="＋Ｔ" | ii==alllen )
                  {
                        if (wtxt !="")
                        {
                             shosu ++;
                             wcode=sc.aLeftZeroInt(shosu, 2);
                             sub_MakeArd_Put(midasikanrino, "0", wcode, wTitle, cTitle, wtxt);
                             wtxt="";
                        }

                     wTitle = sc.aLeftMinusTrimstart(ar, 2);
                     wTitle=wTitle.Trim();
                     kari++;
                     midasikanrino = sc.aLeftZeroInt(kari, 3);
                     shosu=0;
                     wtxt="";
                 }


                  //見出しタイトル
                  if(sc.aLeftM(ar, 2)=="＋Ｍ")
                  {
                    // The previous heading's text is written under its own title first.
                    if (wtxt !="")
                    {
                         shosu ++;
                         wcode=sc.aLeftZeroInt(shosu, 2);
                         sub_MakeArd_Put(midasikanrino, "0", wcode, wTitle, cTitle, wtxt);
                         wtxt="";
                    }
                    cTitle = sc.aLeftMinusTrimstart(ar, 2);
                    cTitle=cTitle.Trim();
                  }



                  //スルーデータ
                  if(sc.aLeftM(ar, 1)=="＋" | sc.aLeftM(ar, 1)=="－" ) ar="";

                  if(ar!="")
                  {
 
                      //文字数を確認
                      wtxt2 = wtxt + ar;
 
                      wtxt2 = sc.aMojiConvEscToText(wtxt2);

                      // If adding this line would reach 500, the text gathered so far is stored
                      // and this line starts the next chunk. The limit matches the 500 set as
                      // Jyoken[6]. Later chunks repeat the same headings, so sub_DispTree flags
                      // them "1" as continuations.
                      if(sc.aLenB(wtxt2)>=500)
                      {
                        shosu ++;
                        wcode=sc.aLeftZeroInt(shosu, 2);
                        sub_MakeArd_Put(midasikanrino, "0", wcode, wTitle, cTitle, wtxt);
                        wtxt=ar;
                      }
                     else
                        wtxt = wtxt + ar;


                  }

                  ar="";
             }//改行までの処理終わり
            else ar = ar + moji;
           }//1行の処理終わり

        }//処理終わり
        //======================================================
        void sub_MakeArd_Put(string D1,string D2,string D3,string D4,string D5,string D6)
        {

            // Only slots 1 to 6 are filled. Slot 0 and slots 7 to 9 stay null.
            string[] artid=new string[10];

            artid[1] = D1;    //見出し連番
            artid[2] = D2;
            artid[3] = D3;    //小番
            artid[4] = D4;    //見出し
            artid[5] = D5;    //見出し
            artid[6] = D6;    //本文

            // The body is converted before storing, and sub_TextDisp converts it back for display.
            artid[6] = sc.aMojiConvEscToText(artid[6]);

            // Each call stores one new record, numbered through index 1.
            sf.DbDataPut(sf.DbGetNewRecNo(1), artid);


        }

        //======================================================
        #endregion

    }
}
