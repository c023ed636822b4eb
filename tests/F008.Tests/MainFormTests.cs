/*
 * Drives the main window through its menu and checks which screens each item opens. The test class
 * finds the non-public static Main by reflection, invokes it, and expects a MainForm to be shown.
 * The first three menu items each open a dialog owned by the main window, the fourth adds one MDI
 * child, and the last closes the window. When the licence key file reads KeyF=sample, the sample
 * guide opens as well and only the last two items stay enabled.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace F008.Tests
{
	public class MainFormTests : UiTest
	{
		/// <summary>
		/// Single throws when no item or more than one item carries the text, so a renamed or
		/// duplicated entry fails here.
		/// </summary>
		static MenuItem Item(Form main, string text) => main.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);

		[Fact]
		public void MainRunsTheMainWindow()
		{
			Form shown = null;
			Dialogs(() => typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), f => { shown = f; f.Close(); });
			Assert.IsType<MainForm>(shown);
		}

		[Fact]
		public void StartOpensMdiMainWindowWhoseItemsOpenEachScreen()
		{
			var main = Open<MainForm>();
			Assert.True(main.IsMdiContainer);
			Assert.Equal("現金出納帳システム", main.Text);
			Assert.Equal(new[] { "コードファイルの初期化", "オプション", "バックアップ", "ヘルプ", "終了" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.True(main.Menu.MenuItems.Cast<MenuItem>().All(m => m.Enabled));
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Y_Sample);

			foreach (var screen in new[] { ("コードファイルの初期化", typeof(T_FileIni02)), ("オプション", typeof(T_Option01)), ("バックアップ", typeof(T_Backup)) })
			{
				Form opened = null, owner = null;
				Dialogs(() => Item(main, screen.Item1).PerformClick(), f => { opened = f; owner = f.Owner; f.Close(); });
				Assert.IsType(screen.Item2, opened);
				Assert.Same(main, owner);
			}

			Item(main, "ヘルプ").PerformClick();
			Assert.IsType<X_Help>(Assert.Single(main.MdiChildren));

			Item(main, "終了").PerformClick();
			Assert.True(main.IsDisposed || !main.Visible);
		}

		[Fact]
		public void SampleKeyShowsGuideAndDisablesSettingsScreens()
		{
			WriteAfi(ArcFile("ARC_Key", "F008", "Licence.Key"), "KeyF=sample");
			var main = Open<MainForm>();
			Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Y_Sample);
			Assert.Equal(new[] { false, false, false, true, true }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Enabled));
		}
	}
}
