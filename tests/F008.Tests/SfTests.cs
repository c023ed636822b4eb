/*
 * Checks zClasSf's record files and text reading, along with two zClasPv calls. The first call
 * converts legacy fixed-width Shift-JIS records into an .ard record file, and the second formats a
 * fiscal period. Record builds the fixed-width lines from byte-padded fields. The record-file test
 * writes through one instance and reopens the file with another, checking the count, the next
 * record number, index order and the info areas. It then checks that DbInit empties the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Com1;
using Comp;
using Xunit;

namespace F008.Tests
{
	// Com1.zClasSf's record and text files, and the two calls of Comp.zClasPv that rest on them.
	public class SfTests : UiTest
	{
		/// <summary>
		/// Pads with spaces to a byte width and never truncates, so a field already wider than the
		/// width is kept whole.
		/// </summary>
		static string Field(string s, int bytes) => s + new string(' ', Math.Max(0, bytes - new zClasSc().aLenB(s)));

		// A 備考 longer than its 30 bytes (a double-byte character across its edge) takes the overflow from 工事番号.
		static string Record(string kind, string date, string teki, string kin, string biko) =>
			Field(kind, 2) + Field("00001", 5) + Field(date, 8) + Field("131", 6) + Field(teki, 3) + Field(kin, 14) +
			Field("1", 3) + Field(biko, 30) + Field("K-01", 41 - new zClasSc().aLenB(Field(biko, 30))) + Field("S-01", 11) + Field("M1", 7);

		[Fact]
		public void LegacyImportWritesRecordsAboveZero()
		{
			// 29 x plus the 2-byte 切 make 31 bytes, which leaves 41 − 31 = 10 bytes for K-01. The
			// kind-00 record is not written.
			WriteSjis(Path.Combine(Dir, "D:", "ARC_Data", "C008D.M01"),
				Record("01", "20030705", "001", "12000", new string('x', 29) + "切") + Record("00", "20030706", "002", "5", "skip") + Record("02", "20031231", "003", "300", "バス代"));
			new zClasPv().aDataConvert();

			var sf = new zClasSf();
			sf.DbDataSet(new int[10], Path.Combine(Dir, "D:", "ARC_Data", "普通170[2003_7].ard"), 0, 0, 0, "");
			// Only the kind 01 and 02 records arrive. Dates become year, month and day with
			// one-digit parts space-padded, and the overflowing 備考 reads back whole, followed by
			// K-01.
			Assert.Equal(2, sf.DbKensuCount());
			var g = new string[10];
			sf.DbDataGet(1, g);
			Assert.Equal(new[] { "2003. 7. 5", "001", "12000", "1", new string('x', 29) + "切", "K-01", "S-01" }, g.Skip(1).Take(7));
			sf.DbDataGet(2, g);
			Assert.Equal(new[] { "2003.12.31", "003", "300", "1", "バス代" }, g.Skip(1).Take(5));
		}

		[Fact]
		public void FiscalPeriodText()
		{
			var pv = new zClasPv();
			// Twelve months from April end in March of the next year, and twelve from January end
			// in December of the same year.
			Assert.Equal("2003年 4月　～　2004年 3月", pv.aKaikeiKikanDispString(2003, 4, 12));
			Assert.Equal("2003年 1月　～　2003年 12月", pv.aKaikeiKikanDispString(2003, 1, 12));
		}

		[Fact]
		public void RecordFileKeepsRecordsInfoAndIndexOrderWhenReopened()
		{
			string file = Path.Combine(Dir, "db", "t.ard");
			var sf = new zClasSf();
			sf.DbDataSet(new int[10], file, 0, 0, 0, "t");
			// A new file has no records, so the next free number is 1. Rewriting record 1 replaces
			// it, which is why reopening finds 3 records and next number 4.
			Assert.Equal(1, sf.DbGetNewRecNo(1));
			sf.DbDataPut(1, new[] { null, "b", "old" });
			sf.DbDataPut(2, new[] { null, "a" });
			sf.DbDataPut(3, new[] { null, "b" });
			sf.DbDataPut(1, new[] { null, "b", "x\r\ny\tz" });
			sf.DbInfoPut(1, 50, "名前");
			sf.DbInfoPut(51, 10, "No.1");

			var again = new zClasSf();
			again.DbDataSet(new int[10], file, 0, 0, 0, "t");
			Assert.Equal(3, again.DbKensuCount());
			Assert.Equal(4, again.DbGetNewRecNo(1));
			// Index "1" lists record 2 (a) before records 1 and 3 (b), keeping equal keys in
			// record order. Position 4 lies beyond the records and gives 0.
			Assert.Equal(new[] { 2, 1, 3, 0 }, new[] { 1, 2, 3, 4 }.Select(p => again.DbUseIndexGetRec("1", p)));
			var g = new string[4];
			again.DbDataGet(1, g);
			// The tab and line break stored in record 1 survive, and the unwritten third field
			// reads as empty.
			Assert.Equal(new[] { "b", "x\r\ny\tz", "" }, g.Skip(1));
			Assert.Equal(new[] { "名前", "No.1" }, new[] { again.DbInfoGet(1, 50), again.DbInfoGet(51, 10) });

			// After DbInit, reopening the file through the first instance finds neither records
			// nor info.
			Assert.True(again.DbInit());
			sf.DbDataSet(new int[10], file, 0, 0, 0, "t");
			Assert.Equal(0, sf.DbKensuCount());
			Assert.Equal("", sf.DbInfoGet(1, 50));
		}

		[Fact]
		public void TextFilesReadAsShiftJisUnlessUtf8Marked()
		{
			string sjis = Path.Combine(Dir, "s.txt"), utf8 = Path.Combine(Dir, "u.txt");
			WriteSjis(sjis, "現金ｱ\r\n");
			// UTF8Encoding(true) writes a byte-order mark. That mark is what the test expects to
			// set this file apart from the Shift-JIS one.
			File.WriteAllText(utf8, "現金ｱ\r\n", new UTF8Encoding(true));
			var sf = new zClasSf();
			// Both encodings read back the same text, and a missing file gives an empty string.
			Assert.Equal("現金ｱ\r\n", sf.FileAllLineRead(sjis));
			Assert.Equal("現金ｱ\r\n", sf.FileAllLineRead(utf8));
			Assert.Equal("", sf.FileAllLineRead(Path.Combine(Dir, "none.txt")));
		}
	}
}
