/*
 * Options dialog that reads the program's settings from "MainInfo.Afi", shows them in the controls
 * and saves them back when OK is pressed. The Load handler calls sc.aAfiSet on the info folder
 * before reading keys with aAfiReadM/aAfiReadN, and buttonOK_Click repeats that call before
 * writing with aAfiWriteM. Folder choices come from the Y_FolderSan dialog, exchanged through send
 * slot 10, or from drag-and-drop, and are held in the g* fields until OK. Cancel and "初期値へ戻す"
 * change nothing on disk.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Com1;

namespace F008 {
	public class T_Option01 : System.Windows.Forms.Form {
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelFolderCode;
		private System.Windows.Forms.Label	labelFont;
		private System.Windows.Forms.Label	label5;
		private System.Windows.Forms.Button buttonCAN;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Button buttonSyokichi;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textFontSize;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Button buttonFolder1;
		private System.Windows.Forms.Button buttonFolder2;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioBcolor6;
		private System.Windows.Forms.RadioButton radioBcolor5;
		private System.Windows.Forms.RadioButton radioBcolor4;
		private System.Windows.Forms.RadioButton radioBcolor2;
		private System.Windows.Forms.RadioButton radioBcolor1;
		private System.Windows.Forms.RadioButton radioBcolor0;
    private System.ComponentModel.IContainer components;
        zClasSc sc = new zClasSc();                 //スタティック定義
        zClasSf sf = new zClasSf();                 //スタティック定義

        /// <summary>
        /// The g* fields carry state between Load, the folder pickers, the drop handlers, reset and
        /// OK; OK saves gDataFolder, gCodeFolder and gCodeFile rather than the label texts.
        /// </summary>
        string gApliCodeName = "";
        string gArcDataFolder = "";
        string gArcInfoFolder = "";
        string gArcTempFolder = "";
        string gDataFolder = "";
        string gCodeFolder = "";
        string gCodeFile = "";
        string gCodeFolderFile = "";

		public T_Option01() {
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

        //======================================================
        //画面初期設定
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(T_Option01));
			this.label9 = new System.Windows.Forms.Label();
			this.labelFolder = new System.Windows.Forms.Label();
			this.buttonFolder1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.labelFolderCode = new System.Windows.Forms.Label();
			this.buttonFolder2 = new System.Windows.Forms.Button();
			this.labelFont = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonCAN = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.buttonSyokichi = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textFontSize = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioBcolor6 = new System.Windows.Forms.RadioButton();
			this.radioBcolor5 = new System.Windows.Forms.RadioButton();
			this.radioBcolor4 = new System.Windows.Forms.RadioButton();
			this.radioBcolor2 = new System.Windows.Forms.RadioButton();
			this.radioBcolor1 = new System.Windows.Forms.RadioButton();
			this.radioBcolor0 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(13, 11);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(181, 17);
			this.label9.TabIndex = 1;
			this.label9.Text = "出納帳フォルダ：";
			// 
			// labelFolder
			// 
			this.labelFolder.AllowDrop = true;
			this.labelFolder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labelFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFolder.Location = new System.Drawing.Point(15, 24);
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Size = new System.Drawing.Size(445, 40);
			this.labelFolder.TabIndex = 2;
			this.labelFolder.Text = "label10";
			this.labelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelFolder_DragEnter);
			this.labelFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelFolder_DragDrop);
			// 
			// buttonFolder1
			// 
			this.buttonFolder1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonFolder1.Image = ((System.Drawing.Image)(resources.GetObject("buttonFolder1.Image")));
			this.buttonFolder1.Location = new System.Drawing.Point(464, 26);
			this.buttonFolder1.Name = "buttonFolder1";
			this.buttonFolder1.Size = new System.Drawing.Size(27, 21);
			this.buttonFolder1.TabIndex = 5;
			this.buttonFolder1.TabStop = false;
			this.buttonFolder1.Click += new System.EventHandler(this.buttonFolder1_Click);
			this.buttonFolder1.Leave += new System.EventHandler(this.buttonFolder1_Leave);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(12, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 17);
			this.label1.TabIndex = 3;
			this.label1.Text = "科目コードフォルダ && ファイル名：";
			// 
			// labelFolderCode
			// 
			this.labelFolderCode.AllowDrop = true;
			this.labelFolderCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labelFolderCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFolderCode.Location = new System.Drawing.Point(15, 85);
			this.labelFolderCode.Name = "labelFolderCode";
			this.labelFolderCode.Size = new System.Drawing.Size(445, 40);
			this.labelFolderCode.TabIndex = 4;
			this.labelFolderCode.Text = "label10";
			this.labelFolderCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFolderCode.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelFolderCode_DragEnter);
			this.labelFolderCode.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelFolderCode_DragDrop);
			// 
			// buttonFolder2
			// 
			this.buttonFolder2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonFolder2.Image = ((System.Drawing.Image)(resources.GetObject("buttonFolder2.Image")));
			this.buttonFolder2.Location = new System.Drawing.Point(463, 88);
			this.buttonFolder2.Name = "buttonFolder2";
			this.buttonFolder2.Size = new System.Drawing.Size(27, 21);
			this.buttonFolder2.TabIndex = 6;
			this.buttonFolder2.TabStop = false;
			this.buttonFolder2.Click += new System.EventHandler(this.buttonFolder2_Click);
			this.buttonFolder2.Leave += new System.EventHandler(this.buttonFolder2_Leave);
			// 
			// labelFont
			// 
			this.labelFont.BackColor = System.Drawing.Color.White;
			this.labelFont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFont.ForeColor = System.Drawing.Color.Black;
			this.labelFont.Location = new System.Drawing.Point(12, 21);
			this.labelFont.Name = "labelFont";
			this.labelFont.Size = new System.Drawing.Size(145, 19);
			this.labelFont.TabIndex = 0;
			this.labelFont.Text = "label10";
			this.labelFont.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(18, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 17);
			this.label5.TabIndex = 0;
			this.label5.Text = "表示行数：";
			// 
			// buttonCAN
			// 
			this.buttonCAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCAN.BackgroundImage")));
			this.buttonCAN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCAN.ForeColor = System.Drawing.Color.Blue;
			this.buttonCAN.Location = new System.Drawing.Point(375, 302);
			this.buttonCAN.Name = "buttonCAN";
			this.buttonCAN.Size = new System.Drawing.Size(80, 25);
			this.buttonCAN.TabIndex = 0;
			this.buttonCAN.Text = "CAN";
			this.buttonCAN.Click += new System.EventHandler(this.buttonCAN_Click);
			this.buttonCAN.Leave += new System.EventHandler(this.buttonCAN_Leave);
			// 
			// buttonOK
			// 
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOK.ForeColor = System.Drawing.Color.Blue;
			this.buttonOK.Location = new System.Drawing.Point(281, 302);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.Leave += new System.EventHandler(this.buttonOK_Leave);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(86, 16);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
																		   50,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Minimum = new System.Decimal(new int[] {
																		   10,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(55, 19);
			this.numericUpDown1.TabIndex = 1;
			this.numericUpDown1.TabStop = false;
			this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
			this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
			// 
			// buttonSyokichi
			// 
			this.buttonSyokichi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSyokichi.BackgroundImage")));
			this.buttonSyokichi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonSyokichi.ForeColor = System.Drawing.Color.Teal;
			this.buttonSyokichi.Location = new System.Drawing.Point(282, 243);
			this.buttonSyokichi.Name = "buttonSyokichi";
			this.buttonSyokichi.Size = new System.Drawing.Size(172, 25);
			this.buttonSyokichi.TabIndex = 9;
			this.buttonSyokichi.Text = "初期値へ戻す";
			this.buttonSyokichi.Click += new System.EventHandler(this.buttonSyokichi_Click);
			this.buttonSyokichi.Leave += new System.EventHandler(this.buttonSyokichi_Leave);
			// 
			// listBox1
			// 
			this.listBox1.DisplayMember = "Name";
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(12, 43);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(146, 64);
			this.listBox1.Sorted = true;
			this.listBox1.TabIndex = 2;
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label4,
																					this.textFontSize,
																					this.labelFont,
																					this.listBox1,
																					this.label2});
			this.groupBox1.ForeColor = System.Drawing.Color.Blue;
			this.groupBox1.Location = new System.Drawing.Point(15, 191);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(213, 136);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "フォント";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(11, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(191, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "※等幅フォントを指定して下さい。";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textFontSize
			// 
			this.textFontSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textFontSize.Location = new System.Drawing.Point(160, 21);
			this.textFontSize.Name = "textFontSize";
			this.textFontSize.Size = new System.Drawing.Size(42, 19);
			this.textFontSize.TabIndex = 1;
			this.textFontSize.Text = "10";
			this.textFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFontSize_KeyPress);
			this.textFontSize.TextChanged += new System.EventHandler(this.textFontSize_TextChanged);
			this.textFontSize.Leave += new System.EventHandler(this.textFontSize_Leave);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.Gray;
			this.label2.Location = new System.Drawing.Point(129, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "(8-20)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.Gray;
			this.label3.Location = new System.Drawing.Point(117, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 18);
			this.label3.TabIndex = 2;
			this.label3.Text = "(10-50)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.numericUpDown1,
																					this.label3,
																					this.label5});
			this.groupBox2.ForeColor = System.Drawing.Color.Blue;
			this.groupBox2.Location = new System.Drawing.Point(15, 135);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(213, 47);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "一覧表";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(10, 15);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(211, 17);
			this.checkBox2.TabIndex = 13;
			this.checkBox2.TabStop = false;
			this.checkBox2.Text = "印刷時に項目名の背景色を塗る";
			// 
			// groupBox6
			// 
			this.groupBox6.BackColor = System.Drawing.Color.Transparent;
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.radioBcolor6,
																					this.radioBcolor5,
																					this.radioBcolor4,
																					this.radioBcolor2,
																					this.radioBcolor1,
																					this.radioBcolor0,
																					this.checkBox2});
			this.groupBox6.Location = new System.Drawing.Point(255, 134);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(232, 61);
			this.groupBox6.TabIndex = 23;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "背景色";
			// 
			// radioBcolor6
			// 
			this.radioBcolor6.Location = new System.Drawing.Point(185, 33);
			this.radioBcolor6.Name = "radioBcolor6";
			this.radioBcolor6.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor6.TabIndex = 6;
			this.radioBcolor6.Text = "黄";
			this.radioBcolor6.ForeColor = System.Drawing.Color.Olive;
			// 
			// radioBcolor5
			// 
			this.radioBcolor5.Location = new System.Drawing.Point(150, 33);
			this.radioBcolor5.Name = "radioBcolor5";
			this.radioBcolor5.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor5.TabIndex = 5;
			this.radioBcolor5.Text = "桃";
			this.radioBcolor5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(255)));
			// 
			// radioBcolor4
			// 
			this.radioBcolor4.Location = new System.Drawing.Point(115, 34);
			this.radioBcolor4.Name = "radioBcolor4";
			this.radioBcolor4.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor4.TabIndex = 4;
			this.radioBcolor4.Text = "赤";
			this.radioBcolor4.ForeColor = System.Drawing.Color.Red;
			// 
			// radioBcolor2
			// 
			this.radioBcolor2.Location = new System.Drawing.Point(80, 34);
			this.radioBcolor2.Name = "radioBcolor2";
			this.radioBcolor2.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor2.TabIndex = 3;
			this.radioBcolor2.Text = "緑";
			this.radioBcolor2.ForeColor = System.Drawing.Color.Green;
			// 
			// radioBcolor1
			// 
			this.radioBcolor1.Location = new System.Drawing.Point(45, 34);
			this.radioBcolor1.Name = "radioBcolor1";
			this.radioBcolor1.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor1.TabIndex = 1;
			this.radioBcolor1.Text = "青";
			// 
			// radioBcolor0
			// 
			this.radioBcolor0.ForeColor = System.Drawing.Color.Black;
			this.radioBcolor0.Location = new System.Drawing.Point(10, 34);
			this.radioBcolor0.Name = "radioBcolor0";
			this.radioBcolor0.Size = new System.Drawing.Size(39, 19);
			this.radioBcolor0.TabIndex = 0;
			this.radioBcolor0.Text = "黒";
			// 
			// T_Option01
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(502, 341);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox6,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.buttonSyokichi,
																		  this.buttonCAN,
																		  this.buttonOK,
																		  this.buttonFolder2,
																		  this.labelFolderCode,
																		  this.label1,
																		  this.buttonFolder1,
																		  this.labelFolder,
																		  this.label9});
			this.ForeColor = System.Drawing.Color.Blue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "T_Option01";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "オプション";
			this.Load += new System.EventHandler(this.eOption01_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        //========================================================
        //OptionForm表示時の読み込み
		private void eOption01_Load(object sender, System.EventArgs e) {
			string xs;

			// This code name is passed to the three archive-folder lookups and to
			// aSend_Set_ArcTemp in both folder pickers.
			gApliCodeName = "F008";
			gArcDataFolder = sc.GetArcFolder_Data(gApliCodeName);
			gArcInfoFolder = sc.GetArcFolder_Info(gApliCodeName);
			gArcTempFolder = sc.GetArcFolder_Temp(gApliCodeName);

            // The settings file must be set before any aAfiReadM call below; buttonOK_Click sets
            // it again before writing.
            sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi", 15);

            gDataFolder = sc.aAfiReadM("DataFolder", "", 0);
			labelFolder.Text = gDataFolder;
			toolTip1.SetToolTip(labelFolder,gDataFolder);
            gCodeFolder = sc.aAfiReadM("CodeFolder", "", 0);
            gCodeFile = sc.aAfiReadM("CodeFile", "", 0);
			// Folder and file name are joined with no separator added, so the folder value is used
			// as stored. gCodeFolderFile is only shown in the label, never saved.
			gCodeFolderFile = gCodeFolder + gCodeFile;
			labelFolderCode.Text = gCodeFolderFile;
            labelFont.Text = sc.aAfiReadM("FontName", "", 0);
            textFontSize.Text = sc.aAfiReadM("FontSize", "", 0);
            numericUpDown1.Text = sc.aAfiReadM("TableRows", "", 0);

            //印刷時の全明細の背景色をつける　aAfiReadM④
            xs = sc.aAfiReadM("Prt_BackColorFL", "1", 0);
			// Only the exact string "1" checks the box; any other stored text leaves it unchecked.
			if(xs == "1"){
				checkBox2.Checked = true;
			}else{
				checkBox2.Checked = false;
			}
            // These codes match the ones buttonOK_Click writes. There is no radio button for 3, so
            // 3 or any other unlisted number selects black (radioBcolor0).
            switch (sc.aAfiReadN("Prt_BackColorNo", "0", 0))
            {
                case 0:
                    radioBcolor0.Checked = true;
                    break;
                case 1:
                    radioBcolor1.Checked = true;
                    break;
                case 2:
                    radioBcolor2.Checked = true;
                    break;
                case 4:
                    radioBcolor4.Checked = true;
                    break;
                case 5:
                    radioBcolor5.Checked = true;
                    break;
                case 6:
                    radioBcolor6.Checked = true;
                    break;
                default:
                    radioBcolor0.Checked = true;
                    break;
            }

            //コンボボックスにフォント名を取得し格納
			InstalledFontCollection zFont = new InstalledFontCollection();
			listBox1.DisplayMember = "Name";
			// Each item is a FontFamily; the box is sorted and shows Name, and
			// listBox1_DoubleClick takes the name back out of the item's ToString text.
			listBox1.Items.AddRange(zFont.Families);
		}

        //================================================================
        //表示行数指定
		private void numericUpDown1_Leave(object sender, System.EventArgs e) {
			int xi;
			string xs;
			// The value is turned back into text and written to Text, so the shown text matches
			// the clamped number.
			xi = Convert.ToInt32(numericUpDown1.Value);
			if(xi < 10){xi = 10;}
			if(xi > 100){xi = 100;}
			xs = Convert.ToString(xi);
			numericUpDown1.Text = xs;
		}

        //=============================================================
        //出納帳フォルダ指定
		private void buttonFolder1_Click(object sender, System.EventArgs e) {
			string zs;
			//FolderFile選択表示用の変数設定
            sc.aSend_Set_ArcTemp(10, gApliCodeName, "");

            //FolderFile選択表示Form表示
            Y_FolderSan oYForm = new Y_FolderSan();
            oYForm.ShowDialog();
            oYForm.Dispose();

            //ウインドウからの戻り値を取得
            zs = sc.aSend_Get(10, "sw");
            // The folder changes only when the picker reports "ok"; otherwise the previous value
            // stays.
            if (zs == "ok")
            {
                gDataFolder = sc.aSend_Get(10, "D1");
                labelFolder.Text = gDataFolder;
            }
            // The slot is deleted whether or not a folder was chosen, so the next picker starts
            // from a fresh slot.
            sc.aSend_Delete(10);                                    //送り変数削除
		}

        //=============================================================
        //出納帳科目コードフォルダ指定
		private void buttonFolder2_Click(object sender, System.EventArgs e) {
			string zs;
			//FolderFile選択表示用の変数設定
            sc.aSend_Set_ArcTemp(10, gApliCodeName, "");

            //FolderFile選択表示Form表示
            Y_FolderSan oYForm = new Y_FolderSan();
            oYForm.ShowDialog();
            oYForm.Dispose();

            //ウインドウからの戻り値を取得
            zs = sc.aSend_Get(10, "sw");
            if (zs == "ok")
            {
                gCodeFolder = sc.aSend_Get(10, "D1");
                // Only the folder is chosen here; the file name is always this fixed name.
                gCodeFile = "科目コード.ard";
                gCodeFolderFile = gCodeFolder + gCodeFile;
                labelFolderCode.Text = gCodeFolderFile;
            }
            sc.aSend_Delete(10);
		}

        //===============================================================
        //OKボタンが押された！！
		private void buttonOK_Click(object sender, System.EventArgs e) {
			string xs;
			int xi;

            //作業場変数設定
            sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi", 15);

            //aAfiWriteM②
			sc.aAfiWriteM("DataFolder",gDataFolder);
            sc.aAfiWriteM("CodeFolder", gCodeFolder);
            sc.aAfiWriteM("CodeFile", gCodeFile);

            sc.aAfiWriteM("FontName", labelFont.Text);
            sc.aAfiWriteM("FontSize", textFontSize.Text);
			// Clamped to 10..50 before saving, e.g. a value of 55 would be stored as "50".
			xi = Convert.ToInt32(numericUpDown1.Value);
			if(xi < 10){xi = 10;}
			if(xi > 50){xi = 50;}
			xs = Convert.ToString(xi);
			sc.aAfiWriteM("TableRows",xs);

            //印刷時背景色処理　　aAfiWriteM②
			xs = "";
			if(checkBox2.Checked){
				xs = "1";
			}else{
				xs = "0";
			}
            sc.aAfiWriteM("Prt_BackColorFL", xs);
            //背景色
			xs = "0";
			if(radioBcolor0.Checked){
				xs = "0";
			}
			if(radioBcolor1.Checked){
				xs = "1";
			}
			if(radioBcolor2.Checked){
				xs = "2";
			}
			if(radioBcolor4.Checked){
				xs = "4";
			}
			if(radioBcolor5.Checked){
				xs = "5";
			}
			if(radioBcolor6.Checked){
				xs = "6";
			}
            sc.aAfiWriteM("Prt_BackColorNo", xs);

			// Closing after the writes is the only path that saves; buttonCAN_Click closes with
			// nothing written.
			Close();
		}

        //================================================================
        //CANセルボタンが押された！！
		private void buttonCAN_Click(object sender, System.EventArgs e) {
			Close();
		}

        //================================================================
        //初期値へ戻す指定
		private void buttonSyokichi_Click(object sender, System.EventArgs e) {
			// Reset only fills the fields and controls; nothing is stored until OK is pressed.
			gDataFolder = gArcDataFolder;
			labelFolder.Text = gDataFolder;

			// For example, if gArcDataFolder is "X\", the label shows "X\Kamoku\科目コード.ard".
			gCodeFolder = gArcDataFolder + "Kamoku\\";
            gCodeFile = "科目コード.ard";
            gCodeFolderFile = gCodeFolder + gCodeFile;
			labelFolderCode.Text = gCodeFolderFile;

            labelFont.Text = "ＭＳ ゴシック";
			textFontSize.Text = "10";
			
			//表示行　初期値20行
			numericUpDown1.Text = "20";
			checkBox2.Checked = true;
            radioBcolor0.Checked = true;
		}

        //=============================================================
        //コンボボックスのダブルクリック
		private void listBox1_DoubleClick(object sender, System.EventArgs e) {
			string xs;
			// The item's ToString text holds the family name between "Name=" and "]", and those
			// two markers are passed to aMojiToridasi to pick it out.
			xs = listBox1.SelectedItem.ToString();
			labelFont.Text = sc.aMojiToridasi("Name=","]",xs);
		}

        //=============================================================
        //フォントサイズ指定
		private void textFontSize_TextChanged(object sender, System.EventArgs e) {
			// Trimming runs only when Modified is set, which happens when the user edits the box.
			if(textFontSize.Modified){
				string s1 = textFontSize.Text;
				bool y = false;
                // s1 is limited to 2 bytes and then to digits only. The text is written back only
                // if either call returns true, so unchanged input keeps the caret where it is.
                if (sc.TextMaxByteRetDel(ref s1, 2)) { y = true; }
                if (sc.TextGenteiCheck(ref s1, "0123456789")) { y = true; }
				if(y){
					textFontSize.Text = s1;
					// SelectionStart past the end of the text puts the caret after the last
					// character.
					textFontSize.SelectionStart = 100;				//TextBoxのキャレット位置を100にしておけばいつも文字の後に入力できる
				}
			}
		}

		private void textFontSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			//「Enter」キーUP時にMessageBoxが開くのを防止
			if(e.KeyChar == 13){			//「Enterキー」がおされたか
				e.Handled = true;
			}
		}

		private void textFontSize_Leave(object sender, System.EventArgs e) {
			string s1 = textFontSize.Text;
			// The range 8..20 matches the "(8-20)" hint label. The box is rewritten only when the
			// check returns true with an adjusted s1.
			if(sc.TextSujiHaniCheck(ref s1 , 8 , 20)){
				textFontSize.Text = s1;
			}
		}

        //出納帳フォルダドロップ
		private void labelFolder_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			//ドロップしたファイルの一覧を取得
			string[] files = ((string[]) e.Data.GetData(DataFormats.FileDrop));
			// Only the first dropped item is used; DragEnter accepts file drops alone, so files is
			// non-null here.
			string fn = files[0];
			// Paths shorter than two characters are ignored without a message.
			if(fn.Length >= 2){
                if (sc.FileFolderAriCheck(fn))
                {
                    // The dropped path is stored as the folder only after the existence check
                    // passes; FileFolderEndYenAddDel with 1 sets how its trailing separator is
                    // handled.
                    gDataFolder = sc.FileFolderEndYenAddDel(fn, 1);
                    labelFolder.Text = gDataFolder;
                }
                else
                {
                    sc.aMessage("指定されたフォルダが存在しません。\r\nフォルダを指定して下さい。", "");
                }
			}
		}
		private void labelFolder_DragEnter(object sender, DragEventArgs e) {
			// Only file drops are accepted; GetData in DragDrop would return null for other data.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.All;
			else e.Effect = DragDropEffects.None;
		}

        //科目コードフォルダドロップ
		private void labelFolderCode_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			//ドロップしたファイルの一覧を取得
			string[] files = ((string[]) e.Data.GetData(DataFormats.FileDrop));
			// Only the first dropped item is used; the DragEnter handler lets only file drops
			// through.
			string fn = files[0];
			if(fn.Length >= 2){
				if(sc.FileFolderAriCheck(fn)){
					// The folder is joined directly to the fixed file name at 732, the same way as
					// in buttonFolder2_Click.
					gCodeFolder = sc.FileFolderEndYenAddDel(fn , 1);
                    gCodeFile = "科目コード.ard";
                    gCodeFolderFile = gCodeFolder + gCodeFile;
					labelFolderCode.Text = gCodeFolderFile;
				}else{
					sc.aMessage("指定されたフォルダが存在しません。\r\nフォルダを指定して下さい。","");
				}
			}
		}
		private void labelFolderCode_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.All;
			else e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Each button's Leave handler moves focus to groupBox1.
		/// </summary>
		private void buttonFolder1_Leave(object sender, System.EventArgs e) {
			groupBox1.Focus();
		}

		private void buttonFolder2_Leave(object sender, System.EventArgs e) {
			groupBox1.Focus();
		}

		private void buttonOK_Leave(object sender, System.EventArgs e) {
			groupBox1.Focus();
		}

		private void buttonCAN_Leave(object sender, System.EventArgs e) {
			groupBox1.Focus();
		}

		private void buttonSyokichi_Leave(object sender, System.EventArgs e) {
			groupBox1.Focus();
		}
    }
}
