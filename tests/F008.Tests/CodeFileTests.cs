/*
 * Drives the code-file initialisation dialog against a settings file written per test, then reads
 * the record file back through zClasSf. One test covers the keyword check, a No answer that leaves
 * an old file untouched, and a full run writing 70 records. Another covers the empty-file option
 * and the refusals for a read-only file and an unusable path. The last covers opening the folder
 * in the explorer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com1;
using Xunit;

namespace F008.Tests
{
	// コードファイルの初期化 (T_FileIni02) over the record files of Com1.zClasSf.
	public class CodeFileTests : UiTest
	{
		string Folder => Path.Combine(Dir, "code") + "/";
		string CodeFile => Folder + "科目コード.ard";

		T_FileIni02 OpenWith(string folder, string file = "科目コード.ard")
		{
			// The dialog reads CodeFolder and CodeFile on opening, so the settings file is written
			// before Open.
			WriteAfi(ArcFile("ARC_Info", "F008", "MainInfo.Afi"), "CodeFolder=" + folder, "CodeFile=" + file);
			return Open<T_FileIni02>();
		}

		static string[][] Records(string file)
		{
			var sf = new zClasSf();
			sf.DbDataSet(new int[10], file, 0, 0, 0, "");
			// Reads records 1 to count, which assumes they are numbered from 1 with no gaps, and
			// drops slot 0 to leave four fields each.
			return Enumerable.Range(1, sf.DbKensuCount()).Select(r => { var g = new string[5]; sf.DbDataGet(r, g); return g.Skip(1).ToArray(); }).ToArray();
		}

		[Fact]
		public void SyokikaWritesAccountsThenSummaries()
		{
			Directory.CreateDirectory(Folder);
			// One old record is seeded so the No answer can be shown to leave the file byte for
			// byte unchanged.
			File.WriteAllText(CodeFile, "R\t1\told\r\n");
			var f = OpenWith(Folder);
			Assert.Equal(CodeFile, Get<Label>(f, "labelFolderCode").Text);

			Get<TextBox>(f, "textBoxKey").Text = "abc";
			Assert.Equal(new[] { "キーワードが違います." }, Messages(() => Click(f, "buttonKaisi")));
			// A lower-case keyword is also accepted: it reaches the confirmation instead of the
			// wrong-keyword message.
			Get<TextBox>(f, "textBoxKey").Text = "syokika";
			Assert.Single(Messages(() => Click(f, "buttonKaisi"), DialogResult.No));
			Assert.Equal("R\t1\told\r\n", File.ReadAllText(CodeFile));

			Assert.Equal("コードファイルは、正常に作成されました。", Messages(() => Click(f, "buttonKaisi")).Last());
			var rec = Records(CodeFile);
			Assert.Equal(70, rec.Length);
			Assert.Equal(new[] { "1", "111", "", "現　　金" }, rec[0]);
			Assert.Equal(new[] { "1", "951", "", "法人税等" }, rec[48]);
			Assert.Equal(new[] { "3", "131", "ｱｽｹ", "預け入れ" }, rec[49]);
			Assert.Equal(new[] { "3", "951", "ﾎｳｼ", "法人税" }, rec[69]);
			// The 70 records are 49 of kind "1" followed by 21 of kind "3".
			Assert.True(rec.Take(49).All(r => r[0] == "1") && rec.Skip(49).All(r => r[0] == "3"));
			Assert.False(f.Visible);
		}

		[Fact]
		public void UncheckedGivesEmptyFileAndBadPathsRefuse()
		{
			var f = OpenWith(Folder);
			// With the checkbox cleared the file is emptied and no records are written.
			Get<CheckBox>(f, "checkBox1").Checked = false;
			Get<TextBox>(f, "textBoxKey").Text = "SYOKIKA";
			Messages(() => Click(f, "buttonKaisi"));
			Assert.Empty(Records(CodeFile));

			File.SetAttributes(CodeFile, FileAttributes.ReadOnly);
			f = OpenWith(Folder);
			Get<TextBox>(f, "textBoxKey").Text = "SYOKIKA";
			var texts = Messages(() => Click(f, "buttonKaisi"));
			// After the confirmation, a read-only file yields two messages and the file stays in
			// place.
			Assert.Equal(new[] { CodeFile + "\r\nは読み取り専用です。", "コードファイルを初期化できませんでした." }, texts.Skip(1));
			Assert.True(File.Exists(CodeFile));

			f = OpenWith("/a/", "b.ard");
			Get<TextBox>(f, "textBoxKey").Text = "SYOKIKA";
			Assert.Equal("CodeFolderFile名を取得できません.", Messages(() => Click(f, "buttonKaisi")).Last());
		}

		[Fact]
		public void ExplorerOpensCodeFolder()
		{
			// the folder that オプション's 初期値へ戻す stores, ending in '\'
			string kamoku = ArcFile("ARC_Data", "F008", "Kamoku");
			Directory.CreateDirectory(kamoku);
			// The folder is stored ending in '\', and the explorer stub receives it ending in '/'.
			var f = OpenWith(kamoku + "\\");
			Call(f, "labelExplorerOpen_Click", f, EventArgs.Empty);
			Assert.Contains("EXPLORER.EXE /e, " + kamoku + "/", StubLog("EXPLORER"));

			f = OpenWith("");
			Assert.Equal(new[] { "フォルダが指定されていません。" }, Messages(() => Call(f, "labelExplorerOpen_Click", f, EventArgs.Empty)));
			f = OpenWith(Dir + "/none/");
			Assert.Equal(new[] { "指定されたフォルダが見つかりません。" }, Messages(() => Call(f, "labelExplorerOpen_Click", f, EventArgs.Empty)));
		}
	}
}
