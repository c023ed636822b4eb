/*
 * A fixed-size help dialog that shows a read-only text on a ledger application's features and
 * sample-mode limits, plus two clickable labels for a details page and an inquiry page. The Load
 * handler moves the form, builds the text from hard-wrapped lines and assigns it. It also stores
 * both URLs in fields and rewrites the label texts from them. Each label's Click handler passes
 * its field's URL to sc.aStartExeName under a wait cursor, so the handlers rely on Load having
 * filled the fields first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace F008
{
    /// <summary>
    /// Holds no logic outside its Load and Click handlers; all content is fixed in code.
    /// </summary>
    public class Y_Sample : System.Windows.Forms.Form
    {
        /// <summary>
        /// Multiline and read-only with WordWrap off and only a vertical scrollbar, so the Load
        /// handler breaks every line by hand to fit the 373-pixel width.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMess;
        /// <summary>
        /// Placed at y=322 while the client area is 302 pixels high, so it sits outside the visible
        /// area. Unlike textBoxMess, it keeps its tab stop.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Clickable link-style label whose text Load rebuilds from gSyousaiURL.
        /// </summary>
        private System.Windows.Forms.Label laURL1;
        /// <summary>
        /// Clickable link-style label whose text Load rebuilds from gToiawaseURL.
        /// </summary>
        private System.Windows.Forms.Label laURL2;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created once per form and shared by both label Click handlers.
        /// </summary>
        Com1.zClasSc sc = new Com1.zClasSc();

        /// <summary>
        /// Empty until the Load handler runs, then read by laURL2_Click.
        /// </summary>
        private string gToiawaseURL = "";
        /// <summary>
        /// Empty until the Load handler runs, then read by laURL1_Click.
        /// </summary>
        private string gSyousaiURL = "";

        public Y_Sample()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているすべてのリソースに対してクリーンアップを実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the managed container is released, and only on an explicit dispose; the base
            // class then releases the form's own controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The label texts and form Location set here are replaced in the Load handler, so the
        /// designer values never stay visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Y_Sample));
            this.textBoxMess = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.laURL1 = new System.Windows.Forms.Label();
            this.laURL2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxMess
            // 
            this.textBoxMess.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxMess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMess.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.textBoxMess.Location = new System.Drawing.Point(14, 12);
            this.textBoxMess.Multiline = true;
            this.textBoxMess.Name = "textBoxMess";
            this.textBoxMess.ReadOnly = true;
            this.textBoxMess.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMess.Size = new System.Drawing.Size(373, 243);
            this.textBoxMess.TabIndex = 0;
            this.textBoxMess.TabStop = false;
            this.textBoxMess.Text = "";
            this.textBoxMess.WordWrap = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 322);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(106, 19);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Start Forcus";
            // 
            // laURL1
            // 
            this.laURL1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.laURL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laURL1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.laURL1.ForeColor = System.Drawing.Color.Blue;
            this.laURL1.Location = new System.Drawing.Point(14, 268);
            this.laURL1.Name = "laURL1";
            this.laURL1.Size = new System.Drawing.Size(366, 14);
            this.laURL1.TabIndex = 1;
            this.laURL1.Text = " 詳細情報　http://www.vendor.example/Prod009.htm";
            this.laURL1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.laURL1.Click += new System.EventHandler(this.laURL1_Click);
            // 
            // laURL2
            // 
            this.laURL2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.laURL2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.laURL2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.laURL2.ForeColor = System.Drawing.Color.Blue;
            this.laURL2.Location = new System.Drawing.Point(14, 284);
            this.laURL2.Name = "laURL2";
            this.laURL2.Size = new System.Drawing.Size(366, 14);
            this.laURL2.TabIndex = 2;
            this.laURL2.Text = " お問合せ　http://www.vendor.example/Toiawa01.htm";
            this.laURL2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.laURL2.Click += new System.EventHandler(this.laURL2_Click);
            // 
            // Y_Sample
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(396, 302);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.laURL2,
                                                                            this.laURL1,
                                                                            this.textBoxMess,
                                                                            this.textBox1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1000, 1000);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Y_Sample";
            this.Text = "サンプルモードでの操作方法";
            this.Load += new System.EventHandler(this.X_Sample_Load);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Runs once before the form is first shown, and sets all data the Click handlers depend
        /// on.
        /// </summary>
        private void X_Sample_Load(object sender, System.EventArgs e)
        {
            // Places the dialog near the top-left of the screen, overriding the designer Location
            // of (1000, 1000).
            this.Left = 5;
            this.Top = 30;

            // Each line ends with CRLF because a multiline TextBox breaks lines on "\r\n".
            // Continuation lines start with a full-width space so they indent under the bullet
            // text.
            string V_String = "";
            // 改行のみ
            string CRLF = "\r\n";

            gSyousaiURL = "http://www.vendor.example/Prod008.htm";

            V_String = V_String + "●特徴" + CRLF;
            V_String = V_String + "・毎日の現金の入金・出金を入力するだけで現金出納帳、およ" + CRLF;
            V_String = V_String + "　び、各種の集計表が簡単に作成・印刷できます。" + CRLF;
            V_String = V_String + "・入力日が前後していても自動的に日付順に並べ替えられます。" + CRLF;
            V_String = V_String + "・入力金額を訂正した場合も、自動的に再計算されます。" + CRLF;
            V_String = V_String + "・申告に便利な科目別合計一覧表もクリックするだけで自動的" + CRLF;
            V_String = V_String + "　に集計・印刷されます。" + CRLF;
            V_String = V_String + "・導入時に科目コード・科目別摘要が自動登録され、そのまま" + CRLF;
            V_String = V_String + "　使用できます。" + CRLF;
            V_String = V_String + "・現金出納帳以外にも銀行預金等の入出金の管理・集計にも使" + CRLF;
            V_String = V_String + "　用できます。" + CRLF;
            // An empty line followed by CRLF leaves a blank line between sections.
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●サンプルモードでは、" + CRLF;
            V_String = V_String + "・新規データの登録・訂正・削除・印刷・各種設定項目は、" + CRLF;
            V_String = V_String + "　制限されます。" + CRLF;
            V_String = V_String + "・自動的にサンプルデータがセットされ、各種一覧表示等を" + CRLF;
            V_String = V_String + "　テストできます。" + CRLF;
            V_String = V_String + "・表示フォント・表示行数等は、固定されます。" + CRLF;
            V_String = V_String + "・ヘルプ・リンクバーは、使用できます。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[ファイル]－[出納帳入力]" + CRLF;
            V_String = V_String + "・メニューまたは、リンクバーの[出納帳入力]を選択します。" + CRLF;
            V_String = V_String + "　サンプルモードでは、使用できません。正規版では、科目・" + CRLF;
            V_String = V_String + "　補助科目・摘要等は、リストが表示され、マウスでクリック" + CRLF;
            V_String = V_String + "　または、[Enter]キーにより簡単入力ができます。" + CRLF;
            V_String = V_String + "　または、コード番号による高速入力もできます。" + CRLF;
            V_String = V_String + "・帳票のタイトル変更により、現金出納帳の他にも、普通預金" + CRLF;
            V_String = V_String + "　等の出納帳にも使用できます。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[出納帳]" + CRLF;
            V_String = V_String + "・メニューまたは、リンクバーの[出納帳表示]を選択します。" + CRLF;
            V_String = V_String + "　月数を指定します。サンプルは、４～９月分のデータが登録" + CRLF;
            V_String = V_String + "　されています。" + CRLF;
            V_String = V_String + "・例えば、'４'を入力して[表示]ボタンをクリックします。　" + CRLF;
            V_String = V_String + "　４月分のデータが表示されます。" + CRLF;
            V_String = V_String + "・次に[再表示]ボタンをクリックすると、先ほどの月数指定へ" + CRLF;
            V_String = V_String + "　戻ります。" + CRLF;
            V_String = V_String + "・今度は、先ほどの月数を削除して、[表示]ボタンをクリック" + CRLF;
            V_String = V_String + "　すると、登録されている全てのデータが表示されます。　　" + CRLF;
            V_String = V_String + "・ページ表示部分右側の三角ボタンをクリックすると次ページ" + CRLF;
            V_String = V_String + "　を表示します。" + CRLF;
            V_String = V_String + "・フォント名横のフォントサイズリストから数字を選択して、" + CRLF;
            V_String = V_String + "　[再表示]ボタンで再表示するとリストの文字サイズで表示　" + CRLF;
            V_String = V_String + "　されます。正規版では、設定としてフォント名・フォント　" + CRLF;
            V_String = V_String + "　サイズを保存できます。" + CRLF;
            V_String = V_String + "・サンプルモードでは、印刷はできません。" + CRLF;
            V_String = V_String + "・ＣＳＶ出力により、エクセル等の表計算ソフトで編集・加工" + CRLF;
            V_String = V_String + "　ができます。" + CRLF;
            V_String = V_String + "・一覧表示の詳細は、[ヘルプ]の第４章〔共通操作〕の「一覧" + CRLF;
            V_String = V_String + "　表示・印刷」を参照して下さい。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[科目別合計一覧表]" + CRLF;
            V_String = V_String + "・指定した月または、全データから科目毎の入金額と出金額を" + CRLF;
            V_String = V_String + "　集計します。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[科目別明細表]" + CRLF;
            V_String = V_String + "・指定した科目に関連するデータを表示します。月数指定また" + CRLF;
            V_String = V_String + "　は、全データを対象にします。" + CRLF;
            V_String = V_String + "・例えば、「131 普通預金」を選択して[表示]ボタンをクリッ" + CRLF;
            V_String = V_String + "　クすると、すべてのデータの中から普通預金に関連するデー" + CRLF;
            V_String = V_String + "　タが表示されます。" + CRLF;
            V_String = V_String + "・(全科目の表示)チェックボックスをオンにして[表示]ボタン" + CRLF;
            V_String = V_String + "　をクリックすると全ての科目の明細と合計を表示します。　" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[科目別補助コード一覧表]" + CRLF;
            V_String = V_String + "・指定された科目の補助コードを表示・集計します。" + CRLF;
            V_String = V_String + "・例えば、「131 普通預金」を選択して[表示]ボタンをクリッ" + CRLF;
            V_String = V_String + "　クします。" + CRLF;
            V_String = V_String + "・または、[再表示]ボタンをクリックして、「183 仮払金」を" + CRLF;
            V_String = V_String + "　選択して[表示]ボタンをクリックしてみて下さい。　" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[月別残高一覧表]" + CRLF;
            V_String = V_String + "・月別の入金額合計・出金額合計・残高を表示します。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[科目コード表]" + CRLF;
            V_String = V_String + "・勘定科目を表示します。正規版では、登録・訂正・削除がで" + CRLF;
            V_String = V_String + "　きます。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[補助コード表]" + CRLF;
            V_String = V_String + "・勘定科目毎にさらに細かく分類する場合の補助コードを表示" + CRLF;
            V_String = V_String + "　します。正規版では、登録・訂正・削除ができます。　　　" + CRLF;
            V_String = V_String + "・摘要と補助コードの違いは、補助コード登録しておくと、コ" + CRLF;
            V_String = V_String + "　－ド毎に集計ができる事です。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[表示・印刷]－[科目別摘要一覧表]" + CRLF;
            V_String = V_String + "・勘定科目毎に登録した摘要文字が表示されます。データ入力" + CRLF;
            V_String = V_String + "　時には、科目に対応した摘要リストが表示され、選択すると" + CRLF;
            V_String = V_String + "　入力できます。正規版では、登録・訂正・削除ができます。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[編集]－[摘要検索]" + CRLF;
            V_String = V_String + "・摘要の中に含まれる文字列を指定すると該当するデータをす" + CRLF;
            V_String = V_String + "　べて一覧表示します。" + CRLF;
            V_String = V_String + "・例えば、'切手' と入力して、[表示]ボタンをクリックして " + CRLF;
            V_String = V_String + "　下さい。" + CRLF;
            V_String = V_String + "" + CRLF;
            V_String = V_String + "●[ヘルプ]－[リンクバーの設定]" + CRLF;
            V_String = V_String + "・メニュー下のリンクを自由に設定できます。通常使用する操" + CRLF;
            V_String = V_String + "　作は、ワンタッチで起動できます。" + CRLF;
            V_String = V_String + "・詳細は、[ヘルプ]の第３章〔ﾒﾆｭｰ別操作〕を参照して下さい。" + CRLF;
            V_String = V_String + "" + CRLF;

            // Assigned once after the whole string is built, so the box is filled in a single
            // update.
            this.textBoxMess.Text = V_String;

            gToiawaseURL = "http://www.vendor.example/Toiawa01.htm";
            // Rebuilding both label texts from the fields keeps the shown URL equal to the one
            // each click opens.
            this.laURL1.Text = " 詳細情報　" + gSyousaiURL;
            this.laURL2.Text = " お問合せ　" + gToiawaseURL;
        }


        /// <summary>
        /// Shows a wait cursor and repaints first, so the cursor change is visible while
        /// aStartExeName runs. The default cursor is restored only after that call returns.
        /// </summary>
        private void laURL1_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            sc.aStartExeName(gSyousaiURL);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same sequence as laURL1_Click, but with the inquiry URL.
        /// </summary>
        private void laURL2_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            sc.aStartExeName(gToiawaseURL);
            this.Cursor = Cursors.Default;
        }
    }
}
