/*
 * Keeps one record file both in memory and on disk. DbDataSet loads every line into an info string
 * and a table of records sorted by number, and each later put updates the table and appends a
 * line, so the last line per record or info area wins on the next load. DbDataSet must be called
 * first, since every other record method uses the path and table it fills. Callers pass 1-based
 * field arrays whose slot 0 is ignored. A separate reader returns a whole text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Com1
{
	/// <summary>
	/// 共通ライブラリ：レコードファイル(.ard)とテキストファイルの読込み。
	/// A record file is readable UTF-8 text, one line per write, so every write is on disk at once:
	/// "I{TAB}info area" and "R{TAB}recNo{TAB}field1{TAB}field2...", each field in zClasSc's one-line
	/// text form. A later line for the same record or for the info area replaces the earlier one.
	/// </summary>
	public class zClasSf
	{
		zClasSc sc = new zClasSc();
		string gDbFile = "";
		string gDbInfo = "";
		/// <summary>
		/// Each entry holds the raw split line ("R", number, fields...), so field k of a record is
		/// at index k + 1. Sorting keeps the highest number last.
		/// </summary>
		SortedList<int, string[]> gDbRec = new SortedList<int, string[]>();

		//	レコードファイルを開く（なければフォルダごと作成）　layoutと件数は使用しない
		public void DbDataSet(int[] layout, string folderFile, int n1, int n2, int n3, string name)
		{
			gDbFile = zClasSc.zPath(folderFile);
			gDbInfo = "";
			gDbRec.Clear();
			if (!File.Exists(gDbFile))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(gDbFile)));
				File.WriteAllText(gDbFile, "");
			}
			foreach (string l in File.ReadAllLines(gDbFile))
			{
				string[] w = l.Split('\t');
				// Fields are decoded after splitting on tab, which is exact because encoded fields
				// never hold a raw tab. Blank lines and unknown tags are skipped.
				for (int i = 0; i < w.Length; i++) w[i] = sc.aMojiConvTextToEsc(w[i]);
				if (w[0] == "I") gDbInfo = w[1];
				if (w[0] == "R") gDbRec[int.Parse(w[1])] = w;
			}
		}
		public bool DbInit()
		{
			File.WriteAllText(gDbFile, "");
			gDbInfo = "";
			gDbRec.Clear();
			return true;
		}
		public int DbGetNewRecNo(int mode)
		{
			// The new number is the highest used plus one, not the count plus one, so gaps are
			// never refilled: records 1, 2 and 5 give 6.
			return gDbRec.Count == 0 ? 1 : gDbRec.Keys[gDbRec.Count - 1] + 1;
		}
		//	fields[1..]をレコードrecNoとして書込む
		public void DbDataPut(int recNo, string[] fields)
		{
			string[] w = new string[fields.Length + 1];
			w[0] = "R";
			w[1] = recNo.ToString();
			// fields[0] is ignored and null becomes "", so {x, "a", null} as record 7 is stored as
			// ["R", "7", "a", ""].
			for (int i = 1; i < fields.Length; i++) w[i + 1] = fields[i] == null ? "" : fields[i];
			gDbRec[recNo] = w;
			sub_LinePut(w);
		}
		public void DbDataGet(int recNo, string[] fields)
		{
			string[] w = gDbRec[recNo];
			// A number not in the table makes the SortedList indexer throw. Fields beyond what was
			// stored come back as "".
			for (int i = 1; i < fields.Length; i++) fields[i] = i + 1 < w.Length ? w[i + 1] : "";
		}
		public int DbKensuCount()
		{
			return gDbRec.Count;
		}
		//	インデックス1（項目1の順、同じ時はレコード番号順）のpos番目のレコード番号　範囲外は0
		public int DbUseIndexGetRec(string index, int pos)
		{
			List<string[]> w = new List<string[]>(gDbRec.Values);
			w.Sort(delegate(string[] a, string[] b)
			{
				// Records are ordered by field 1 ordinally, then by number: 1:"b", 2:"a", 3:"a"
				// sort as 2, 3, 1, so pos 1 gives 2. index is not read.
				int c = string.CompareOrdinal(a.Length > 2 ? a[2] : "", b.Length > 2 ? b[2] : "");
				return c != 0 ? c : int.Parse(a[1]).CompareTo(int.Parse(b[1]));
			});
			return pos >= 1 && pos <= w.Count ? int.Parse(w[pos - 1][1]) : 0;
		}
		//	情報エリア　pos桁目からlen桁
		public void DbInfoPut(int pos, int len, string text)
		{
			string w = gDbInfo.PadRight(pos + len - 1);
			string t = text.Length > len ? text.Substring(0, len) : text.PadRight(len);
			// The area is padded to reach the slot and text is cut or padded to len. From "", pos
			// 3, len 2 and "xyz" give "  xy", and the whole area is appended as a new line each
			// time.
			gDbInfo = w.Substring(0, pos - 1) + t + w.Substring(pos + len - 1);
			sub_LinePut(new string[] { "I", gDbInfo });
		}
		public string DbInfoGet(int pos, int len)
		{
			return sc.aMidM(gDbInfo, pos, len).TrimEnd();
		}
		void sub_LinePut(string[] w)
		{
			string[] t = new string[w.Length];
			for (int i = 0; i < w.Length; i++) t[i] = sc.aMojiConvEscToText(w[i]);
			// Encoding each field keeps tabs and line breaks in data from splitting the line.
			File.AppendAllText(gDbFile, string.Join("\t", t) + "\r\n");
		}

		//******** テキストファイル ********************************
		//	全体を1つの文字列で　Shift_JIS（BOM付きはUTF-8）、ファイルがなければ""
		public string FileAllLineRead(string path)
		{
			path = zClasSc.zPath(path);
			if (!File.Exists(path)) return "";
			// Code page 932 is the default; the true flag lets a byte-order mark pick the encoding
			// instead.
			using (StreamReader r = new StreamReader(path, Encoding.GetEncoding(932), true))
			{
				return r.ReadToEnd();
			}
		}
	}
}
