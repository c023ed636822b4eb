using System;
using System.Drawing;		//pictureBox1設定、登録画像をピクチャーボックスにロードするため
using Com1;
namespace Comp
{
	/// <summary>
	/// Layouts for the two database files, the sample-licence check, the fiscal-period text and a
	/// one-off legacy import.
	/// </summary>
	public class zClasPv
	{
		//******** pv　プロパティの記述 ********************************
		//
		//******** pv　プロパティの記述 ********************************
		string sData1;
		/// <summary>
		/// The getter always returns null; the value set is kept only in sData1.
		/// </summary>
		public string pv
		{
			get
			{
				return null;
			}
			set
			{
				sData1 = value;
			}
		}	//end_pv
		//********　初期設定・ＤＢ設定の記述 ****************************
		Com1.zClasSc sc=new Com1.zClasSc();
		Com1.zClasSf sf=new Com1.zClasSf();
		string[] gFildD=new string[10];		//　環境配列
		string gLockFname="";
		//	Function:サンプル
		//	作成日・・・2003/06/28
		//	最終変更日・・2003/06/28
		private void sub_FileOpenSet(int SetFL,string FolderFile)									//
		{	//	データベースアクセス用定義変数
			int[]	f=new int[10];
			string[]	gg=new string[10];
			//	データベースアクセス用配列等設定
			//	Pv.aDbSetFildをコピーして、database名のみ変更
			switch(SetFL){
				//	Pv.aDbSetFildから
				case 1:
					aDbSetFild_1(f,gg);
					break;
				case 2:
					aDbSetFild_2(f,gg);
					break;
			}
			int fi1=sc.aCnvToInt32(gg[1]);
			int fi2=sc.aCnvToInt32(gg[2]);
			int fi3=sc.aCnvToInt32(gg[3]);
			string dbFname=gg[4];
			//	データベースアクセス用オープン
			//			この時点の問題
			//			1・キーフィールドを含むファイルレイアウトが完成している
			//			２・すでに同様のファイル名がオープンしている
			//			３・ファイルは、オープン状態となる
			sf.DbDataSet(f,FolderFile,fi1,fi2,fi3,dbFname);
		}	//
		//	初期設定・ＤＢ設定の記述 ****************************
		public bool aSampleMode()							//
		{
			//
			//		サンプルモードの取得
			//
			string wx=sc.GetArcFolder_Key("F008");
			// The key file is looked up under the "F008" key folder, whatever the calling
			// application is.
			sc.aAfiSet(wx,"Licence.Key",5);
			string ws=sc.aAfiReadM("KeyF","",0);
			// Only the exact lowercase value "sample" turns sample mode on; a missing or
			// differently cased value returns false.
			if(ws=="sample"){
				return true;
			}
			return false;
		}
		public void aDbSetFild_1(int[] FildB,string[] SetDt)					//
		{	//
			//		１・・・プライマリＩＤ文字数
			//		２・・・最大レコード数
			//		３・・・レコード増分数
			//		４・・・オリジナルファイル名
			//
			SetDt[0] ="";
			// Slots 1 to 3 are parsed as integers by sub_FileOpenSet and given to DbDataSet in
			// that order; slot 4 is passed as the file name.
			SetDt[1] ="20000";
			SetDt[2] ="300";
			SetDt[3] ="2000";
			SetDt[4] ="F008";
			SetDt[5]="";
			//		レコード長のバイト数
			//		１・・　キー ・・　プライマリーＩＤ（変更不可）
			//		２・・　初期値　数値　１１桁
			//		３・・　日　付　10桁（変更不可）
			//		４・・　数　値　０桁（管理項目には、使用しない）
			//		５・・　文　字
			//		６・・　日本語　（各レイアウトに合わせる。）
			//
			FildB[0] =100;		//　キー ・・　プライマリーＩＤ（変更不可）
			FildB[1] =10010;	//		初期値　数値　１１桁
			FildB[2] =10003;	//		日　付　10桁（変更不可）
			FildB[3] =14;		//		数　値　０桁
			FildB[4] =3;		//		文　字
			FildB[5] =30;		//		ファイル名
			FildB[6] =11;		//　日本語　（各レイアウトに合わせる。）
			FildB[7] =11;		//
			FildB[8] =0;		//
		}	//
		public void aDbSetFild_2(int[] FildB,string[] SetDt)					//
		{	//
			//		１・・・プライマリＩＤ文字数
			//		２・・・最大レコード数
			//		３・・・レコード増分数
			//		４・・・オリジナルファイル名
			//
			SetDt[0] ="";
			// The code file uses smaller numbers than layout 1 and sets a temporary name in slot
			// 5, which sub_FileOpenSet never reads.
			SetDt[1] ="5000";
			SetDt[2] ="100";
			SetDt[3] ="1000";
			SetDt[4] ="F008-Code";
			SetDt[5]="Lo_code.tmp";
			//		レコード長のバイト数
			//		１・・　キー ・・　プライマリーＩＤ（変更不可）
			//		２・・　初期値　数値　１１桁
			//		３・・　日　付　10桁（変更不可）
			//		４・・　数　値　０桁（管理項目には、使用しない）
			//		５・・　文　字
			//		６・・　日本語　（各レイアウトに合わせる。）
			//
			FildB[0] =30;		//　キー ・・　プライマリーＩＤ（変更不可）
			FildB[1] =10001;	//		初期値　数値　１１桁
			FildB[2] =10003;	//		日　付　10桁（変更不可）
			FildB[3] =10003;	//		数　値　０桁
			FildB[4] =20;		//		文　字
			FildB[5] =0;		//　日本語　（各レイアウトに合わせる。）
		}	//
		//	Function:期間のＤｉｓｐｌａｙ用　2003/05/11　作成
		//	作成日・・・2003/05/11
		//	最終変更・・2003/05/11

		public string aKaikeiKikanDispString(int KaisiNen,int KaisiTuki,int Tukisu)		//
		{	//
			int ShuryoNen=KaisiNen;
			int ShuryoTuki=KaisiTuki+(Tukisu-1);
			if(ShuryoTuki>12){
				ShuryoTuki-=12;
				ShuryoNen++;
			}
			string wd="";
			wd+=Convert.ToString(KaisiNen)+"年 ";
			wd+=Convert.ToString(KaisiTuki)+"月　～　";
			wd+=Convert.ToString(ShuryoNen)+"年 ";
			wd+=Convert.ToString(ShuryoTuki)+"月";
			return wd;
		}	//
		//ちょっと荒いデータをファイルに変換

		public void aDataConvert()
		{
			//読みたいファイルを指定（フルパス）

			string path = @"D:\ARC_Data\C008D.M01";
			string read = sf.FileAllLineRead(path);
			//	Function:データファイル作成
			//	作成日・・・2003/12/08	
			//	最終変更・・2003/12/08

			string frm = @"D:\ARC_Data\普通170[2003_7].ard";

			string[] gg=new string[10];
			//	データベースアクセス用オープン
			//			この時点の問題
			//			1・キーフィールドを含むファイルレイアウトが完成している
			//			２・すでに同様のファイル名がオープンしている
			//			３・ファイルは、オープン状態となる
			sub_FileOpenSet(1,frm);
			int[] jj=new int[20];
			string[] kk=new string[20];

			// The widths are byte counts in order; after the 11th field the record is complete and
			// counting restarts at the 1st field.
			jj[1]=2;//種類
			jj[2]=5;//伝票番号
			jj[3]=8;//日付8
			jj[4]=6;//科目コード6
			jj[5]=3;//科目摘要番号3
			jj[6]=14;//金額14
			jj[7]=3;//消費税区分3
			jj[8]=30;//備考30
			jj[9]=11;//工事番号11
			jj[10]=11;//請求・運賃登録番号11
			jj[11]=7;//明細番号7
			string xx="";
			string yy="";
			int xy=0;
			int ax=0;
			int an=1;
			int al = sc.aLenM(read);
			int cu=0;
			string ds="";
			int dt=0;
			string du="";

			for(int i = 1;i<=al;i++) {
				xx = sc.aMidM(read,i,1);
				yy += xx;
				// Widths are counted in bytes, so a double-byte character adds 2. One that crosses a
				// field edge stays in this field, and its extra byte counts towards the next one.
				xy = sc.aLenB(xx);
				ax += xy;
				if(jj[an]<=ax){
					kk[an]=yy.Trim();
					yy="";
					ax-=jj[an];
					if(an==11){
						// Only records whose first field parses above zero are written; the others
						// are skipped but still consume their width.
						if(sc.aCnvToInt32(kk[1])>0){
							// The 8-digit date is rewritten as year, dot, month and day with each
							// padded to 2, for example "20030705" becomes "2003. 7. 5".
							ds=sc.aLeftM(kk[3],4)+".";
							dt=sc.aCnvToInt32(sc.aMidM(kk[3],5,2));
							du=(dt.ToString()).PadLeft(2,' ');
							ds=ds+du+".";
							dt=sc.aCnvToInt32(sc.aMidM(kk[3],7,2));
							du=(dt.ToString()).PadLeft(2,' ');
							ds+=du;
							gg[1]=ds;
							gg[2]=kk[5];
							gg[3]=kk[6];
							gg[4]=kk[7];
							gg[5]=kk[8];
							gg[6]=kk[9];
							gg[7]=kk[10];
							cu=sf.DbGetNewRecNo(1);
							sf.DbDataPut(cu,gg);
						}
						an=0;
					}
					an++;
				}
			}
			sc.aBeep();
		}	//
	}
}
