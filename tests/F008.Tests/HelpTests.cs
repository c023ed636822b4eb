/*
 * Opens the help viewers through the interface and checks what they show. X_Help covers the
 * shipped manual next to the executable, the message when that file is missing, and a manual
 * rebuilt from a Shift_JIS text source when HensyuManu=On. X_Help1 covers a tag file named by a
 * one-time HelpForm.tmp, a reload on right-click, and the page it shows for a file with a
 * different User tag.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace F008.Tests
{
	// The help viewers: X_Help (the ヘルプ item, an MDI child) over F008ma.ard, and X_Help1 of another version.
	public class HelpTests : UiTest
	{
		string Manual => Path.Combine(ExeFolder, "F008ma.ard");

		X_Help OpenHelp(out System.Collections.Generic.List<string> messages)
		{
			var main = Open<MainForm>();
			// The viewer is opened from the menu while its messages are captured, and exactly one
			// MDI child must result.
			messages = Messages(() => main.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "ヘルプ").PerformClick());
			return (X_Help)main.MdiChildren.Single();
		}

		static string[] Topics(TreeNode chapter) => chapter.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

		[Fact]
		public void ShippedManualShowsTopicsTextAndStartPage()
		{
			var help = OpenHelp(out var messages);
			Assert.Empty(messages);
			var tree = Get<TreeView>(help, "treeView1");
			var text = Get<TextBox>(help, "textBox6");
			Assert.Equal("第1章 画面の操作", tree.Nodes[0].Text);
			Assert.Equal(new[] { "オプション", "コードファイルの初期化", "バックアップ", "ヘルプ", "サンプルモード" }, Topics(tree.Nodes[0]));
			Assert.Contains("現金出納帳システム", text.Text);
			Assert.Contains("Manual No.F008-01", text.Text);

			tree.SelectedNode = tree.Nodes[0].Nodes[1];
			Assert.Contains("【 コードファイルの初期化 】", text.Text);
			Assert.Contains("\r\n キーワードに SYOKIKA", text.Text);
			// The start label shows only while a chapter node, not a topic, is selected.
			Assert.False(Get<Label>(help, "labelStart1").Visible);

			tree.SelectedNode = tree.Nodes[0];
			Assert.True(Get<Label>(help, "labelStart1").Visible);
			Assert.Contains("Manual No.F008-01", text.Text);

			Call(help, "linkLabel1_LinkClicked", help, null);
			// On this platform the link is handed to xdg-open, whose stub logs the call.
			Assert.Contains("xdg-open http://www.vendor-site.example", StubLog("xdg-open"));
		}

		[Fact]
		public void MissingManualGivesMessage()
		{
			// The manual is moved aside and restored in finally so later tests still find it.
			File.Move(Manual, Manual + ".bak");
			try
			{
				OpenHelp(out var messages);
				Assert.Equal(new[] { "ヘルプファイルが見つかりません." }, messages);
			}
			finally { File.Move(Manual + ".bak", Manual); }
		}

		[Fact]
		public void RebuildModeMakesManualFromText()
		{
			// Thirty body lines check that a long topic is kept whole, first line to last, and
			// that the rebuilt file holds more than two record lines.
			string longBody = string.Concat(Enumerable.Range(1, 30).Select(i => "行" + i + "の説明です。\r\n"));
			// In the source, the "－" line carries ApliNa and ManuNo, "＋Ｔ" lines start chapters,
			// and "＋Ｍ" lines start topics followed by their body lines. A topic before any chapter
			// lands under a chapter with an empty title.
			WriteSjis(Path.Combine(Dir, "D:", "SpPro03", "F008", "zData", "Manu_F008.txt"),
				"－<ApliNa>試験</ApliNa><ManuNo>T-9</ManuNo>\r\n＋Ｍ前書き\r\n前書きの本文\r\n＋Ｔ第1章 一\r\n＋Ｍ短い\r\n短い本文\r\n＋Ｍ次\r\n次の本文\r\n＋Ｔ第2章 二\r\n＋Ｍ長い\r\n" + longBody);
			File.Copy(Manual, Manual + ".bak", true);
			// The manual is backed up and rebuilding is switched on through MainInfo.Afi; finally
			// undoes both.
			File.WriteAllText(Path.Combine(ExeFolder, "MainInfo.Afi"), "HensyuManu=On\r\n");
			try
			{
				var help = OpenHelp(out _);
				var tree = Get<TreeView>(help, "treeView1");
				var text = Get<TextBox>(help, "textBox6");
				Assert.Equal(new[] { "", "第1章 一", "第2章 二" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(new[] { "前書き" }, Topics(tree.Nodes[0]));
				Assert.Equal(new[] { "短い", "次" }, Topics(tree.Nodes[1]));
				Assert.Equal(new[] { "長い" }, Topics(tree.Nodes[2]));
				Assert.Contains("試験", text.Text);
				Assert.Contains("Manual No.T-9", text.Text);
				tree.SelectedNode = tree.Nodes[1].Nodes[0];
				Assert.Contains("短い本文", text.Text);
				Assert.DoesNotContain("次の本文", text.Text);
				tree.SelectedNode = tree.Nodes[2].Nodes[0];
				Assert.Contains("行1の説明", text.Text);
				Assert.Contains("行30の説明", text.Text);
				Assert.True(File.ReadAllLines(Manual).Count(l => l.StartsWith("R")) > 2);
			}
			finally
			{
				File.Delete(Path.Combine(ExeFolder, "MainInfo.Afi"));
				File.Copy(Manual + ".bak", Manual, true);
				File.Delete(Manual + ".bak");
			}
		}

		const string Head = "<HEAD><ApNa>試験</ApNa><MaNo>7</MaNo><User>{0}</User></HEAD>";
		/// <summary>
		/// TH1 names a chapter, and an empty TH1 adds the topic to the chapter before it. TH2 is
		/// the topic title and TBODY its text.
		/// </summary>
		const string Table = "<TABLE><TH1>{0}</TH1><TH2>{1}</TH2><TBODY>{2}</TBODY></TABLE>";

		[Fact]
		public void OtherVersionViewerReadsHelpFormTmpAndTagFile()
		{
			string folder = Path.Combine(Dir, "help"), aft = Path.Combine(folder, "t.aft");
			string tables = string.Format(Table, "第1章 基本", "起動", "起動します。") + string.Format(Table, "", "終了", "終了します。");
			WriteSjis(aft, string.Format(Head, "(C)SampleWorks") + "<BODY>" + tables + "</BODY>");
			string tmp = ArcFile("ARC_Temp", "F000", "HelpForm.tmp");
			// HelpForm.tmp under ARC_Temp/F000 supplies the title, folder, file and TopMost, and
			// the viewer deletes it once read.
			WriteAfi(tmp, "FormTitle=操作説明", "FolderName=" + folder, "FileName=t.aft", "TopMost=1");

			X_Help1 f = null;
			Assert.Empty(Messages(() => f = Open<X_Help1>()));
			Assert.Equal("操作説明", f.Text);
			Assert.True(f.TopMost);
			Assert.False(File.Exists(tmp));
			var tree = Get<TreeView>(f, "treeView1");
			var pic = Get<PictureBox>(f, "picTextDisp");
			Assert.Equal("第1章 基本", tree.Nodes.Cast<TreeNode>().Single().Text);
			Assert.Equal(new[] { "起動", "終了" }, Topics(tree.Nodes[0]));

			tree.SelectedNode = tree.Nodes[0].Nodes[1];
			Assert.NotNull(pic.Image);
			Assert.False(Get<LinkLabel>(f, "linkLabel1").Visible);
			tree.SelectedNode = tree.Nodes[0];
			Assert.True(Get<LinkLabel>(f, "linkLabel1").Visible);

			WriteSjis(aft, string.Format(Head, "(C)SampleWorks") + "<BODY>" + tables + string.Format(Table, "第2章 応用", "設定", "設定します。") + "</BODY>");
			// A right-click on the picture rereads the rewritten file, adding the new chapter.
			Call(f, "picTextDisp_MouseDown", pic, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
			Assert.Equal(new[] { "第1章 基本", "第2章 応用" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void OtherVersionViewerShowsErrorPageForForeignFile()
		{
			// Here the viewer reads HelpM1.aft from the executable folder. Its User tag differs
			// from the one used above, and the viewer shows its default title, no topics, and
			// still an image.
			string aft = Path.Combine(ExeFolder, "HelpM1.aft");
			WriteSjis(aft, string.Format(Head, "(C)Other") + "<BODY>" + string.Format(Table, "第1章", "起動", "x") + "</BODY>");
			try
			{
				X_Help1 f = null;
				Assert.Empty(Messages(() => f = Open<X_Help1>()));
				Assert.Equal("ヘルプ", f.Text);
				Assert.Empty(Get<TreeView>(f, "treeView1").Nodes);
				Assert.NotNull(Get<PictureBox>(f, "picTextDisp").Image);
			}
			finally { File.Delete(aft); }
		}
	}
}
