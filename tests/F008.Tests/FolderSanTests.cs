/*
 * Checks the folder chooser as opened from the option dialog. A missing folder is refused and the
 * chooser stays open, while Enter and a double-click navigate. OK fills the data-folder label or
 * the code-file label, Cancel changes nothing, and the option dialog's OK stores all three
 * settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace F008.Tests
{
	public class FolderSanTests : UiTest
	{
		[Fact]
		public void ChosenFoldersFillBothLabelsAndOkStoresThem()
		{
			Directory.CreateDirectory(Path.Combine(Dir, "led"));
			var f = Open<T_Option01>();
			bool stayedOpen = false;
			var texts = Messages(() => Click(f, "buttonFolder1"), DialogResult.OK, d =>
			{
				Get<TextBox>(d, "textBoxFolder").Text = Path.Combine(Dir, "missing");
				Click(d, "buttonOK");
				// Visible is read after the refused OK to prove the chooser did not close.
				stayedOpen = d.Visible;
				Get<TextBox>(d, "textBoxFolder").Text = Dir;
				Call(d, "textBoxFolder_KeyPress", d, new KeyPressEventArgs('\r'));
				var list = Get<ListBox>(d, "listBoxFolder");
				list.SelectedItem = "led";
				Call(d, "listBoxFolder_DoubleClick", list, EventArgs.Empty);
				Click(d, "buttonOK");
			});
			Assert.Equal(new[] { "指定されたフォルダが存在しません。\r\nフォルダを指定して下さい。" }, texts);
			Assert.True(stayedOpen);
			Assert.Equal(Dir + "/led/", Get<Label>(f, "labelFolder").Text);

			Dialogs(() => Click(f, "buttonFolder2"), d => { Get<TextBox>(d, "textBoxFolder").Text = Dir; Click(d, "buttonOK"); });
			// The code-folder button shows the chosen folder joined with the default file name.
			Assert.Equal(Dir + "/科目コード.ard", Get<Label>(f, "labelFolderCode").Text);

			Dialogs(() => Click(f, "buttonFolder1"), d => { Get<TextBox>(d, "textBoxFolder").Text = Dir; Click(d, "buttonCAN"); });
			Assert.Equal(Dir + "/led/", Get<Label>(f, "labelFolder").Text);

			Click(f, "buttonOK");
			var afi = ReadAfi(ArcFile("ARC_Info", "F008", "MainInfo.Afi"));
			// DataFolder keeps its trailing separator, and the code folder and file name are
			// stored as separate keys.
			Assert.Equal(new[] { Dir + "/led/", Dir + "/", "科目コード.ard" }, new[] { afi["DataFolder"], afi["CodeFolder"], afi["CodeFile"] });
		}
	}
}
