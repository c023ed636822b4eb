/*
 * Gives the forms a shared set of VB-style helpers. It covers 1-based string slicing, padding by
 * Shift_JIS-style byte width, one-line escaping of control characters, a key=value settings file,
 * per-application folders under one root, files keyed by a slot number for passing values between
 * forms, file checks that report through message boxes, and starting other programs. aAfiSet
 * stores the settings path that every aAfiRead/aAfiWrite call on the same instance uses, and reads
 * made before it return the default. The slot table is static, so a slot set through one instance
 * is visible through every other instance until aSend_Delete removes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Com1
{
	/// <summary>
	/// 共通ライブラリ：文字列、設定ファイル(.Afi)、フォルダ、ファイル、メッセージ、他プログラムの起動。
	/// Written from what this program's forms call; positions count from 1 as in VB.
	/// </summary>
	public class zClasSc
	{
		//******** 文字列 ********************************
		public int aLenM(string s)
		{
			return s.Length;
		}
		//	Shift_JISのバイト数　ASCII・半角カナは1、その他は2
		public int aLenB(string s)
		{
			int n = 0;
			// Characters below 0x80 and half-width katakana U+FF61–U+FF9F count 1 and every other
			// char counts 2, so "Aｱ漢" gives 1 + 1 + 2 = 4.
			foreach (char c in s) n += (c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F')) ? 1 : 2;
			return n;
		}
		public string aLeftM(string s, int n)
		{
			// Goes through aMidM from position 1, so n <= 0 gives "" and n past the end gives the
			// whole string.
			return aMidM(s, 1, n);
		}
		public string aRightM(string s, int n)
		{
			// When n reaches or passes the length, s comes back unchanged; otherwise the last n
			// characters are returned, e.g. ("abcde", 2) gives "de".
			return n >= s.Length ? s : s.Substring(s.Length - n);
		}
		public string aMidM(string s, int start, int len)
		{
			// Positions are 1-based like VB Mid: a start past the end or a length of zero or less
			// gives "".
			if (start > s.Length || len <= 0) return "";
			// The length is clipped to what remains, e.g. ("abcde", 4, 10) becomes Substring(3,
			// min(10, 2)) = "de".
			return s.Substring(start - 1, Math.Min(len, s.Length - start + 1));
		}
		//	先頭n文字を除いた残り
		public string aLeftMinusTrimstart(string s, int n)
		{
			// Example: ("abcde", 2) gives "cde".
			return n >= s.Length ? "" : s.Substring(n);
		}
		public int aInstr(string s, string find)
		{
			// The result is 1-based like VB InStr, with 0 meaning not found, and the match is
			// ordinal.
			return s.IndexOf(find, StringComparison.Ordinal) + 1;
		}
		//	先頭の整数　数字がなければ0
		public int aCnvToInt32(string s)
		{
			s = s.Trim();
			// Only an optional sign and the digit run after it are parsed, so " 12ab" gives 12.
			// "-", "abc" and a digit run too large for int fail TryParse and give 0.
			int i = (s.StartsWith("-") || s.StartsWith("+")) ? 1 : 0;
			while (i < s.Length && s[i] >= '0' && s[i] <= '9') i++;
			int v;
			return int.TryParse(s.Substring(0, i), out v) ? v : 0;
		}
		public string aLeftZeroInt(int n, int width)
		{
			// Numbers wider than width are not cut, e.g. (1234, 3) gives "1234".
			return n.ToString().PadLeft(width, '0');
		}
		public string aMojiRetuOkikae(string s, string oldS, string newS)
		{
			return s.Replace(oldS, newS);
		}
		public string aMojiRetuKurikaesi(string s, int n)
		{
			// Inserts s n times at position 0, so ("ab", 3) gives "ababab" and n = 0 gives "".
			return new StringBuilder().Insert(0, s, n).ToString();
		}
		//	中央寄せ（全角は2桁）　Lyoriは余りを右、Ryoriは余りを左へ
		public string aMidSpaLyori(string s, int width)
		{
			return sub_MidSpa(s, width, 0);
		}
		public string aMidSpaRyori(string s, int width)
		{
			return sub_MidSpa(s, width, 1);
		}
		string sub_MidSpa(string s, int width, int amari)
		{
			int pad = Math.Max(0, width - aLenB(s));
			// Padding is counted in bytes. For "abc" at width 6, pad is 3: Lyori puts 3/2 = 1
			// space left and 2 right, and Ryori puts (3+1)/2 = 2 left and 1 right. Text wider than
			// width gets no padding.
			int left = (pad + amari) / 2;
			return new string(' ', left) + s + new string(' ', pad - left);
		}
		//	右寄せ
		public string aLeftSpa(string s, int width)
		{
			// Example: "漢" at width 4 gets 2 leading spaces, and longer text is not cut.
			return new string(' ', Math.Max(0, width - aLenB(s))) + s;
		}
		public string aMojiToridasi(string start, string end, string s)
		{
			// s is a local copy, so the caller's string stays as it was and only the extracted
			// text comes back.
			return aMojiToridasi_ZanReturn(start, end, ref s);
		}
		//	startと次のendの間を返し、sからはendまでを取り除く
		public string aMojiToridasi_ZanReturn(string start, string end, ref string s)
		{
			int i = s.IndexOf(start, StringComparison.Ordinal);
			if (i < 0) return "";
			i += start.Length;
			// end is searched only after start. If either is missing, "" comes back and s is left
			// as it was.
			int j = s.IndexOf(end, i, StringComparison.Ordinal);
			if (j < 0) return "";
			string w = s.Substring(i, j - i);
			// Everything up to and including end is dropped, text before start as well. With start
			// "[" and end "]", "x[ab]y[c]" returns "ab" and leaves "y[c]".
			s = s.Substring(j + end.Length);
			return w;
		}
		//	制御文字を1行のテキスト形式へ　{n・・改行　{r・・CR　{t・・タブ　{{・・{
		const string gEscCode = "{rnt";
		/// <summary>
		/// The character at index k of gEscChar is written as '{' plus index k of gEscCode, so both
		/// strings must keep the same length and order. '{' itself is escaped so that decoding is
		/// never ambiguous.
		/// </summary>
		const string gEscChar = "{\r\n\t";
		public string aMojiConvEscToText(string s)
		{
			StringBuilder w = new StringBuilder();
			foreach (char c in s)
			{
				int k = gEscChar.IndexOf(c);
				// Example: "a{b" followed by CR LF becomes "a{{b{r{n".
				if (k >= 0) w.Append('{').Append(gEscCode[k]);
				else w.Append(c);
			}
			return w.ToString();
		}
		public string aMojiConvTextToEsc(string s)
		{
			StringBuilder w = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				// A '{' followed by a code letter decodes and skips that letter. A '{' at the end
				// or before any other character is kept, so "{x" stays "{x" and decoding the
				// escaped form of any string gives the string back.
				int k = (s[i] == '{' && i + 1 < s.Length) ? gEscCode.IndexOf(s[i + 1]) : -1;
				if (k >= 0) { w.Append(gEscChar[k]); i++; }
				else w.Append(s[i]);
			}
			return w.ToString();
		}
		//	<tag>～</tag>の中身　noは常に1（最初のタグ）
		public string Tag_Toridasi(string tag, string s, int no)
		{
			// no is passed on, but Tag_Toridasi_ZanReturn never reads it. s is a copy, so the
			// caller's text is not changed.
			return Tag_Toridasi_ZanReturn(tag, ref s, no);
		}
		public string Tag_Toridasi_HEAD(string s)
		{
			return Tag_Toridasi("HEAD", s, 1);
		}
		public string Tag_Toridasi_BODY(string s)
		{
			return Tag_Toridasi("BODY", s, 1);
		}
		//	取り出したタグはsから削除
		public string Tag_Toridasi_ZanReturn(string tag, ref string s, int no)
		{
			string st = "<" + tag + ">";
			string en = "</" + tag + ">";
			int i = s.IndexOf(st, StringComparison.Ordinal);
			if (i < 0) return "";
			// The close tag taken is the first one after the open tag, and both are matched
			// ordinally, with case kept.
			int j = s.IndexOf(en, i + st.Length, StringComparison.Ordinal);
			if (j < 0) return "";
			string w = s.Substring(i + st.Length, j - i - st.Length);
			// Only the tag and its contents are removed, unlike aMojiToridasi_ZanReturn: tag "A"
			// over "x<A>1</A>y" returns "1" and leaves "xy".
			s = s.Remove(i, j + en.Length - i);
			return w;
		}
		//	入力チェック　sを変更した時だけtrue
		public bool TextMaxByteRetDel(ref string s, int n)
		{
			string w = s;
			while (aLenB(w) > n) w = w.Substring(0, w.Length - 1);
			return sub_TextSet(ref s, w);
		}
		public bool TextGenteiCheck(ref string s, string allowed)
		{
			StringBuilder w = new StringBuilder();
			// Keeps the characters found in allowed, in their order, e.g. allowed "0123456789"
			// turns "1a2" into "12".
			foreach (char c in s) if (allowed.IndexOf(c) >= 0) w.Append(c);
			return sub_TextSet(ref s, w.ToString());
		}
		public bool TextSujiHaniCheck(ref string s, int min, int max)
		{
			int v;
			// Text that doesn't parse becomes min. Parsed values are clamped into min..max, so
			// with 1..12 "15" gives "12", "x" gives "1" and "05" is rewritten as "5".
			if (!int.TryParse(s, out v)) v = min;
			return sub_TextSet(ref s, Math.Max(min, Math.Min(max, v)).ToString());
		}
		bool sub_TextSet(ref string s, string w)
		{
			// The flag lets a caller write the value back to its control only when it actually
			// changed.
			if (w == s) return false;
			s = w;
			return true;
		}

		//******** 設定ファイル(.Afi)　key=value のテキスト ********************************
		string gAfiFile = "";
		/// <summary>
		/// folder may use '\' separators, which zPath converts. mode is not read here or by the
		/// read methods.
		/// </summary>
		public void aAfiSet(string folder, string file, int mode)
		{
			gAfiFile = Path.Combine(zPath(folder), file);
		}
		public string aAfiReadM(string key, string def, int mode)
		{
			return sub_AfiGet(gAfiFile, key, def);
		}
		public int aAfiReadN(string key, string def, int mode)
		{
			// Keeps only the leading integer of the text, so "12abc" gives 12 and a missing key
			// with def "" gives 0.
			return aCnvToInt32(aAfiReadM(key, def, mode));
		}
		public void aAfiWriteM(string key, string val)
		{
			sub_AfiPut(gAfiFile, key, val);
		}
		string sub_AfiGet(string file, string key, string def)
		{
			// A missing file or key gives def.
			if (!File.Exists(file)) return def;
			foreach (string l in File.ReadAllLines(file))
			{
				// The first line starting with "key=" wins, and the rest of the line is returned
				// untrimmed. Because "=" is part of the match, key "A" never matches "AB=1", and
				// "k = v" written with spaces is not found as "k".
				if (l.StartsWith(key + "=")) return l.Substring(key.Length + 1);
			}
			return def;
		}
		void sub_AfiPut(string file, string key, string val)
		{
			List<string> w = new List<string>();
			if (File.Exists(file)) w.AddRange(File.ReadAllLines(file));
			// The whole file is read and rewritten: the first matching line is replaced in place,
			// a new key is appended, and all other lines keep their order.
			int i = w.FindIndex(delegate(string l) { return l.StartsWith(key + "="); });
			if (i < 0) w.Add(key + "=" + val);
			else w[i] = key + "=" + val;
			// The folder is created first, so the first write into a new folder succeeds.
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, w.ToArray());
		}

		//******** フォルダ ********************************
		public string GetApliExeFolder()
		{
			// Returns the program's folder with exactly one trailing separator;
			// GetApliExeFolderPath returns it with none.
			return FileFolderEndYenAddDel(AppDomain.CurrentDomain.BaseDirectory, 1);
		}
		public string GetApliExeFolderPath()
		{
			return FileFolderEndYenAddDel(AppDomain.CurrentDomain.BaseDirectory, 0);
		}
		//	アプリ別フォルダ　ARC_ROOT（既定はLocalApplicationData/ARC）の下
		public string GetArcFolder_Info(string code)
		{
			return sub_ArcFolder("ARC_Info", code);
		}
		public string GetArcFolder_Data(string code)
		{
			return sub_ArcFolder("ARC_Data", code);
		}
		public string GetArcFolder_Temp(string code)
		{
			return sub_ArcFolder("ARC_Temp", code);
		}
		public string GetArcFolder_Key(string code)
		{
			return sub_ArcFolder("ARC_Key", code);
		}
		public string GetArcFolder_Backup_SysC(string code)
		{
			return sub_ArcFolder("ARC_Backup", code);
		}
		string sub_ArcFolder(string kind, string code)
		{
			// An unset or empty ARC_ROOT falls back to LocalApplicationData/ARC. With that
			// default, kind "ARC_Temp" and code "F008" give ".../ARC/ARC_Temp/F008/", ending in
			// one separator. The folder is not created here.
			string root = Environment.GetEnvironmentVariable("ARC_ROOT");
			if (root == null || root == "")
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ARC");
			return FileFolderEndYenAddDel(Path.Combine(Path.Combine(root, kind), code), 1);
		}
		//	送り変数　スロットごとに呼出し側の一時フォルダのファイル
		static Hashtable gSendFile = new Hashtable();
		public void aSend_Set_ArcTemp(int slot, string code, string val)
		{
			// The slot file is "<ARC_Temp/code>/Send<slot>.tmp". Deleting it before writing sw
			// means no keys from an earlier use of the slot survive.
			gSendFile[slot] = GetArcFolder_Temp(code) + "Send" + slot + ".tmp";
			FileDelete((string)gSendFile[slot]);
			aSend_Put(slot, "sw", val);
		}
		public void aSend_Put(int slot, string key, string val)
		{
			sub_AfiPut((string)gSendFile[slot], key, val);
		}
		public string aSend_Get(int slot, string key)
		{
			// A slot that was never set has a null path, which File.Exists treats as missing, so
			// "" comes back. A missing key also gives "".
			return sub_AfiGet((string)gSendFile[slot], key, "");
		}
		public void aSend_Delete(int slot)
		{
			FileDelete((string)gSendFile[slot]);
			// After the file is gone the slot is forgotten, so later reads through any instance
			// give "".
			gSendFile.Remove(slot);
		}

		//******** ファイル ********************************
		//	'\'区切りのパスをこのOSの区切りへ
		internal static string zPath(string path)
		{
			// On Unix "a\b" becomes "a/b". On Windows the separator already is '\', so paths pass
			// through, and null stays null.
			return path == null ? null : path.Replace('\\', Path.DirectorySeparatorChar);
		}
		public bool FileAriCheck(string path)
		{
			return File.Exists(zPath(path));
		}
		public bool FileFolderAriCheck(string path)
		{
			return Directory.Exists(zPath(path));
		}
		public void FileDelete(string path)
		{
			// Checking first makes a missing file a no-op. Errors from File.Delete itself still
			// reach the caller.
			if (FileAriCheck(path)) File.Delete(zPath(path));
		}
		//	削除後に存在しなければtrue（元々ない時も）
		public bool FileDeleteCheckMess(string path)
		{
			try
			{
				FileDelete(path);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
			// Only IO and access errors are swallowed. Success is judged by the file being gone
			// afterwards, and false always comes with a message box.
			if (!FileAriCheck(path)) return true;
			aMessage(path + "\r\nを削除できません。", "");
			return false;
		}
		public bool FileReadOnlyCheckMess(string path)
		{
			// The result is true only when the file exists and is read-only, and then a message
			// has been shown. A missing or writable file gives false silently.
			if (!FileAriCheck(path) || (File.GetAttributes(zPath(path)) & FileAttributes.ReadOnly) == 0) return false;
			aMessage(path + "\r\nは読み取り専用です。", "");
			return true;
		}
		//	mode 1・・末尾に区切りを1つ　0・・区切りなし
		public string FileFolderEndYenAddDel(string path, int mode)
		{
			// Both '\' and '/' are trimmed, and only mode 1 adds the OS separator back, so
			// "C:\a\\" with mode 1 gives "C:\a" plus one separator.
			string w = path.TrimEnd('\\', '/');
			return mode == 1 ? w + Path.DirectorySeparatorChar : w;
		}
		//	フォームの起動済みマークを消す
		public void FormOpenZumiCheck_Close(string code, string title, int mode)
		{
			// The marker is "<title>.opn" in the code's temp folder, and a missing marker is not
			// an error. mode is not read.
			FileDelete(GetArcFolder_Temp(code) + title + ".opn");
		}

		//******** メッセージ・ウィンドウ ********************************
		public void aMessage(string text, string title)
		{
			MessageBox.Show(text, title);
		}
		public bool aMessageYesNo(string text, string title)
		{
			// Returns true only for Yes.
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}
		public bool aMessageYesNoBeep(string text, string title)
		{
			// The beep plays before the box opens.
			aBeep();
			return aMessageYesNo(text, title);
		}
		public void aBeep()
		{
			System.Media.SystemSounds.Beep.Play();
		}
		public void aSleep(int ms)
		{
			Thread.Sleep(ms);
		}
		//	親の右端からmargin内側に置く時のLeft
		public int aForm_LeftRightYori(int parentWidth, int width, int margin)
		{
			// Example: parent 800, width 200 and margin 10 give Left 590; the result can be
			// negative when width + margin exceed the parent.
			return parentWidth - width - margin;
		}

		//******** 他プログラムの起動 ********************************
		public void aStartExeNameInfo(string exe, string args)
		{
			// Both arguments go through zPath, so any '\' inside args also becomes the OS
			// separator.
			Process.Start(zPath(exe), zPath(args));
		}
		//	リンクをブラウザで開く　MonoのLinuxではシェル起動でリンクが開かないのでxdg-openへ渡す
		public void aStartExeName(string fileOrUrl)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", fileOrUrl);
			else Process.Start(fileOrUrl);
		}
	}
}
