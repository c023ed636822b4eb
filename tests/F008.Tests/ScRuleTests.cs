/*
 * Pins down the zClasSc string and file rules that the screens rely on. These cover double-byte
 * widths, one-based positions, lenient number reading, extraction between marks and tags, a
 * one-line escape form, in-place input checks and the Afi key file. Every test calls one shared
 * instance directly, with no form open.
 */
using System.IO;
using System.Linq;
using Com1;
using Xunit;

namespace F008.Tests
{
	// The rules of Com1.zClasSc that the screens rest on.
	public class ScRuleTests : UiTest
	{
		readonly zClasSc sc = new zClasSc();

		[Fact]
		public void ByteWidthsAndPadding()
		{
			// Half-width characters count 1 byte and full-width ones 2, so a 1 + ｱ 1 + あ 2 + 漢 2 =
			// 6.
			Assert.Equal(6, sc.aLenB("aｱあ漢"));
			// Padding the 2-byte あ to 5 bytes adds 3 spaces: Lyori puts the odd space on the
			// right, Ryori on the left. Text wider than the width comes back unchanged.
			Assert.Equal(" あ  ", sc.aMidSpaLyori("あ", 5));
			Assert.Equal("  あ ", sc.aMidSpaRyori("あ", 5));
			Assert.Equal("   あ", sc.aLeftSpa("あ", 5));
			Assert.Equal("あいう", sc.aMidSpaLyori("あいう", 4));
		}

		[Fact]
		public void PositionsCountFromOneAndNumbersAreRead()
		{
			// Positions start at 1, and lengths running past the end are cut. A start past the end
			// gives an empty string, and aInstr returns 0 when the text is not found.
			Assert.Equal("bcd", sc.aMidM("abcdef", 2, 3));
			Assert.Equal("c", sc.aMidM("abc", 3, 5));
			Assert.Equal("", sc.aMidM("abc", 4, 1));
			Assert.Equal("abc", sc.aLeftM("abc", 5));
			Assert.Equal("bc", sc.aRightM("abc", 2));
			Assert.Equal(3, sc.aInstr("abc", "c"));
			Assert.Equal(0, sc.aInstr("abc", "x"));
			Assert.Equal("第1章", sc.aLeftMinusTrimstart("＋Ｔ第1章", 2));
			// Leading digits are read up to the first other character, so "-3x" gives -3, and
			// empty or non-numeric text gives 0.
			Assert.Equal(new[] { 12, 10012, 0, 0, -3 }, new[] { "00012", "10012", "", "abc", "-3x" }.Select(s => sc.aCnvToInt32(s)));
			Assert.Equal("003", sc.aLeftZeroInt(3, 3));
		}

		[Fact]
		public void ExtractionAndTags()
		{
			Assert.Equal("Arial", sc.aMojiToridasi("Name=", "]", "[FontFamily: Name=Arial]"));
			Assert.Equal("", sc.aMojiToridasi("Name=", "]", "[FontFamily]"));
			string s = "one\r\ntwo";
			// The ZanReturn forms return the text before the end mark and leave the rest in the
			// ref string. When no end mark is left, they return an empty string and leave the ref
			// string as it was.
			Assert.Equal("one", sc.aMojiToridasi_ZanReturn("", "\r\n", ref s));
			Assert.Equal("two", s);
			Assert.Equal("", sc.aMojiToridasi_ZanReturn("", "\r\n", ref s));
			Assert.Equal("two", s);

			string doc = "<HEAD><ApNa>A</ApNa></HEAD><BODY><TABLE>1</TABLE><TABLE>2</TABLE></BODY>";
			Assert.Equal("<ApNa>A</ApNa>", sc.Tag_Toridasi_HEAD(doc));
			Assert.Equal("A", sc.Tag_Toridasi("ApNa", doc, 1));
			string body = sc.Tag_Toridasi_BODY(doc);
			// The first TABLE's content is returned, and that element is removed from body along
			// with its tags.
			Assert.Equal("1", sc.Tag_Toridasi_ZanReturn("TABLE", ref body, 1));
			Assert.Equal("<TABLE>2</TABLE>", body);
			Assert.Equal("", sc.Tag_Toridasi("TH1", body, 1));
		}

		[Fact]
		public void LineBreaksRoundTripThroughOneLineText()
		{
			// Line breaks, tabs and braces are escaped with {, so the result holds no newline and
			// decodes back exactly.
			string text = "a\r\nb\tc{d\n";
			string line = sc.aMojiConvEscToText(text);
			Assert.DoesNotContain('\n', line);
			Assert.Contains("{n", line);
			Assert.Equal(text, sc.aMojiConvTextToEsc(line));
		}

		[Fact]
		public void TextChecksReportOnlyChanges()
		{
			string s = "あいう";
			// Each check fixes the text in place and returns true only when it changed it. あいう is
			// 6 bytes and is cut to 4 bytes, and x is outside 8 to 20, so it becomes 8.
			Assert.True(sc.TextMaxByteRetDel(ref s, 4));
			Assert.Equal("あい", s);
			s = "ab";
			Assert.False(sc.TextMaxByteRetDel(ref s, 2));
			s = "1a2";
			Assert.True(sc.TextGenteiCheck(ref s, "0123456789"));
			Assert.Equal("12", s);
			s = "12";
			Assert.False(sc.TextSujiHaniCheck(ref s, 8, 20));
			s = "x";
			Assert.True(sc.TextSujiHaniCheck(ref s, 8, 20));
			Assert.Equal("8", s);
		}

		[Fact]
		public void AfiGivesDefaultsAndWritesKeepOtherKeys()
		{
			// Missing keys read as the given default. Rewriting A replaces its line, so the file
			// keeps one line per key in first-written order, and B's value keeps its own =.
			sc.aAfiSet(Path.Combine(Dir, "new") + "/", "T.Afi", 15);
			Assert.Equal("def", sc.aAfiReadM("A", "def", 0));
			Assert.Equal(5, sc.aAfiReadN("A", "5", 0));
			sc.aAfiWriteM("A", "1");
			sc.aAfiWriteM("B", "x=y");
			sc.aAfiWriteM("A", "3");
			Assert.Equal(3, sc.aAfiReadN("A", "5", 0));
			Assert.Equal("x=y", sc.aAfiReadM("B", "", 0));
			Assert.Equal(new[] { "A=3", "B=x=y" }, File.ReadAllLines(Path.Combine(Dir, "new", "T.Afi")));
		}
	}
}
