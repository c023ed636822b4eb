/*
 * Opens the options, backup and sample-guide forms directly and drives their private handlers by
 * reflection. Each test checks what the forms read from and write to the Afi key files under
 * ARC_ROOT. The options form loads MainInfo.Afi into its controls and writes the keys back on OK,
 * while cancel leaves the file untouched even after the defaults button. The backup form reads
 * MainInfo.Afi and F917copy.Afi, takes the F917 path from the clipboard, registers copy settings
 * in F917's own Afi file and starts that program. Each link on the guide hands an address to
 * xdg-open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace F008.Tests
{
	// The Options, Backup and sample-guide screens, as the main window opens them, over Com1.zClasSc.
	public class ScJobTests : UiTest
	{
		string MainInfo => ArcFile("ARC_Info", "F008", "MainInfo.Afi");
		string F917copy => ArcFile("ARC_Info", "F008", "F917copy.Afi");

		[Fact]
		public void OptionsLoadShowsMainInfoAndOkWritesEveryKeyBack()
		{
			WriteAfi(MainInfo, "DataFolder=/data/", "CodeFolder=/code/", "CodeFile=科目コード.ard", "FontName=IPAGothic",
				"FontSize=12", "TableRows=80", "Prt_BackColorFL=0", "Prt_BackColorNo=5");
			var f = Open<T_Option01>();
			Assert.Equal("/data/", Get<Label>(f, "labelFolder").Text);
			Assert.Equal("/code/科目コード.ard", Get<Label>(f, "labelFolderCode").Text);
			Assert.Equal("IPAGothic", Get<Label>(f, "labelFont").Text);
			Assert.Equal("12", Get<TextBox>(f, "textFontSize").Text);
			// Prt_BackColorFL=0 leaves checkBox2 unchecked, and Prt_BackColorNo=5 selects
			// radioBcolor5.
			Assert.False(Get<CheckBox>(f, "checkBox2").Checked);
			Assert.True(Get<RadioButton>(f, "radioBcolor5").Checked);

			Click(f, "buttonOK");
			var afi = ReadAfi(MainInfo);
			// TableRows is written as 50 although the file held 80, while the other seven keys
			// come back as they were read.
			Assert.Equal(new[] { "/data/", "/code/", "科目コード.ard", "IPAGothic", "12", "50", "0", "5" },
				new[] { "DataFolder", "CodeFolder", "CodeFile", "FontName", "FontSize", "TableRows", "Prt_BackColorFL", "Prt_BackColorNo" }.Select(k => afi[k]));
			Assert.False(f.Visible);
		}

		[Fact]
		public void OptionsCanWritesNothing()
		{
			WriteAfi(MainInfo, "DataFolder=/data/");
			var f = Open<T_Option01>();
			Click(f, "buttonSyokichi");
			Click(f, "buttonCAN");
			Assert.Equal(new[] { "DataFolder=/data/" }, File.ReadAllLines(MainInfo));
			Assert.False(f.Visible);
		}

		[Fact]
		public void OptionsInputRules()
		{
			var f = Open<T_Option01>();
			var size = Get<TextBox>(f, "textFontSize");
			// Typed text keeps only digits and at most two characters, so "123" is cut to "12" and
			// "x7" loses the x. Modified is set before each direct call, as a user edit would set
			// it.
			foreach (var typed in new[] { ("123", "12"), ("x7", "7"), ("9", "9") })
			{
				size.Text = typed.Item1;
				size.Modified = true;
				Call(f, "textFontSize_TextChanged", size, EventArgs.Empty);
				Assert.Equal(typed.Item2, size.Text);
			}
			// On leaving, the size is held to the range 8 to 20: 5 becomes 8, 25 becomes 20, an
			// empty box becomes 8, and 12 stays as it is.
			foreach (var left in new[] { ("5", "8"), ("25", "20"), ("", "8"), ("12", "12") })
			{
				size.Text = left.Item1;
				Call(f, "textFontSize_Leave", size, EventArgs.Empty);
				Assert.Equal(left.Item2, size.Text);
			}

			var fonts = Get<ListBox>(f, "listBox1");
			fonts.SelectedIndex = 0;
			Call(f, "listBox1_DoubleClick", fonts, EventArgs.Empty);
			Assert.Equal(((System.Drawing.FontFamily)fonts.Items[0]).Name, Get<Label>(f, "labelFont").Text);

			// A dropped folder gains a trailing slash, and a drop on the code label appends the
			// code file name to the folder.
			Call(f, "labelFolder_DragDrop", null, Drop(Dir));
			Assert.Equal(Dir + "/", Get<Label>(f, "labelFolder").Text);
			Call(f, "labelFolderCode_DragDrop", null, Drop(Dir + "/"));
			Assert.Equal(Dir + "/科目コード.ard", Get<Label>(f, "labelFolderCode").Text);
			// Both drop targets accept a file drop with All and refuse plain text with None.
			foreach (var enter in new[] { "labelFolder_DragEnter", "labelFolderCode_DragEnter" })
			{
				var text = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				Call(f, enter, null, text);
				Assert.Equal(DragDropEffects.None, text.Effect);
				var file = Drop(Dir);
				Call(f, enter, null, file);
				Assert.Equal(DragDropEffects.All, file.Effect);
			}
			// Dropping a folder that does not exist shows one message and keeps the label's
			// earlier value.
			var texts = Messages(() => Call(f, "labelFolder_DragDrop", null, Drop(Dir + "/missing")));
			Assert.Equal(new[] { "指定されたフォルダが存在しません。\r\nフォルダを指定して下さい。" }, texts);
			Assert.Equal(Dir + "/", Get<Label>(f, "labelFolder").Text);

			// The defaults button points the data folder at ARC_Data/F008 under ARC_ROOT and the
			// code file at its Kamoku subfolder, joined with a backslash. It also sets the font
			// size to 10 and the numeric box to 20, and checks checkBox2 and radioBcolor0.
			Click(f, "buttonSyokichi");
			string data = ArcFile("ARC_Data", "F008", "") + "/";
			Assert.Equal(data, Get<Label>(f, "labelFolder").Text);
			Assert.Equal(data + "Kamoku\\科目コード.ard", Get<Label>(f, "labelFolderCode").Text);
			Assert.Equal(new[] { "ＭＳ ゴシック", "10", "20" }, new[] { Get<Label>(f, "labelFont").Text, size.Text, Get<NumericUpDown>(f, "numericUpDown1").Text });
			Assert.True(Get<CheckBox>(f, "checkBox2").Checked && Get<RadioButton>(f, "radioBcolor0").Checked);
		}

		static DragEventArgs Drop(string path) =>
			new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

		[Fact]
		public void BackupShowsSettingsRegistersWithF917AndStartsIt()
		{
			// Without F917copy.Afi, every option box starts checked.
			var first = Open<T_Backup>();
			Assert.All(new[] { "checkKousoku", "checkFolder", "checkHikaku", "checkMessOn", "checkCopySaki" }, c => Assert.True(Get<CheckBox>(first, c).Checked));
			first.Close();
			WriteAfi(MainInfo, "DataFolder=/data/", "CodeFolder=/code/");
			WriteAfi(F917copy, "KousokuCopy=On", "FolderAdd=Off", "KousinHikaku=On", "KakuninMess=Off", "CopySakiWrite=On");
			var f = Open<T_Backup>();
			Assert.Equal("/data/", Get<Label>(f, "labelCopyFolder1").Text);
			Assert.Equal("/code/", Get<Label>(f, "labelCopyFolder2").Text);
			Assert.Equal(new[] { true, false, true, false, true },
				new[] { "checkKousoku", "checkFolder", "checkHikaku", "checkMessOn", "checkCopySaki" }.Select(c => Get<CheckBox>(f, c).Checked));

			// The click reads the F917 path from the clipboard. A text file path only gives a
			// message, while the F917.exe path is stored as F917ExeFname.
			Clipboard.SetText("/tmp/readme.txt");
			Assert.Equal(new[] { "F917フォルダがコピーされていません。" }, Messages(() => Call(f, "labelAplExeFname_Click", f, EventArgs.Empty)));
			string exe = StubExe("F917.exe");
			Clipboard.SetText(exe);
			Call(f, "labelAplExeFname_Click", f, EventArgs.Empty);
			Assert.Equal(exe, ReadAfi(F917copy)["F917ExeFname"]);

			Get<CheckBox>(f, "checkHikaku").Checked = false;
			// Messages answers the confirmation with Yes, and a second message reports success.
			// The registration holds two copy entries, for the data folder and the code folder,
			// and both are copied to ARC_Backup/F008 under ARC_ROOT.
			var texts = Messages(() => Click(f, "buttonPutF917"));
			Assert.Equal(new[] { "F917へコピー情報を書込みます。よろしいですか？", "コピー情報を登録しました。" }, texts);
			var reg = ReadAfi(ArcFile("ARC_Info", "F917", "F008Info.Afi"));
			Assert.Equal(new[] { "On", "出納帳ファイルのコピー", "/data/", "科目コードファイルのコピー", "/code/", "On", "Off", "Off", "Off" },
				new[] { "Copy11_UseFL", "Copy13_Title", "Copy15_MFolder", "Copy23_Title", "Copy25_MFolder", "KousokuCopy", "FolderAdd", "KousinHikaku", "KakuninMess" }.Select(k => reg[k]));
			Assert.Equal(ArcFile("ARC_Backup", "F008", "") + "/", reg["Copy16_SFolder"]);
			Assert.Equal(reg["Copy16_SFolder"], reg["Copy26_SFolder"]);
			// CopySakiWrite stays out of the registration, and the unchecked comparison box is
			// also saved to F917copy.Afi as Off.
			Assert.False(reg.ContainsKey("CopySakiWrite"));
			Assert.Equal("Off", ReadAfi(F917copy)["KousinHikaku"]);

			// Start runs the stored exe with cmd= followed by the program code and its name, as
			// the log records.
			Click(f, "buttonStartF917");
			Assert.Contains("F917.exe cmd=F008/現金出納帳ｼｽﾃﾑ", StubLog("F917.exe"));
		}

		[Fact]
		public void BackupWithoutF917GivesMessage()
		{
			var f = Open<T_Backup>();
			// With no F917 path stored, both buttons show the same message and no registration
			// file is written.
			Assert.Equal(new[] { "EXEパスが正しくありません。" }, Messages(() => Click(f, "buttonStartF917")));
			Assert.Equal(new[] { "EXEパスが正しくありません。" }, Messages(() => Click(f, "buttonPutF917")));
			Assert.False(File.Exists(ArcFile("ARC_Info", "F917", "F008Info.Afi")));
		}

		[Fact]
		public void SampleGuideShowsTextAndEachLinkOpensItsAddress()
		{
			// The guide's text box holds the sample-mode notice, and each link label's click
			// starts xdg-open with its own page.
			var f = Open<Y_Sample>();
			Assert.Contains("●サンプルモードでは、", Get<TextBox>(f, "textBoxMess").Text);
			Assert.Equal(" 詳細情報　http://www.vendor.example/Prod008.htm", Get<Label>(f, "laURL1").Text);
			Call(f, "laURL1_Click", f, EventArgs.Empty);
			Call(f, "laURL2_Click", f, EventArgs.Empty);
			string log = StubLog("Toiawa01");
			Assert.Contains("xdg-open http://www.vendor.example/Prod008.htm", log);
			Assert.Contains("xdg-open http://www.vendor.example/Toiawa01.htm", log);
		}
	}
}
