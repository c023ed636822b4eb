using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace F008.Tests
{
	// Each test gets its own ARC folders (ARC_ROOT), the stand-ins of stubs/ on PATH, and a log of what they were started with.
	public abstract class UiTest : IDisposable
	{
		protected readonly string Dir = Path.Combine(Path.GetTempPath(), "f008-" + Guid.NewGuid().ToString("N"));
		protected string Log => Path.Combine(Dir, "stub.log");
		protected readonly string ExeFolder = AppDomain.CurrentDomain.BaseDirectory;
		static readonly string Stubs = FindStubs();
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		protected UiTest()
		{
			Directory.CreateDirectory(Dir);
			Directory.SetCurrentDirectory(Dir);
			Environment.SetEnvironmentVariable("ARC_ROOT", Path.Combine(Dir, "arc"));
			Environment.SetEnvironmentVariable("STUB_LOG", Log);
			string path = Environment.GetEnvironmentVariable("PATH");
			if (!path.StartsWith(Stubs)) Environment.SetEnvironmentVariable("PATH", Stubs + ":" + path);
		}

		public virtual void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
			Directory.SetCurrentDirectory(ExeFolder);
			Directory.Delete(Dir, true);
		}

		static string FindStubs()
		{
			var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
			return Path.Combine(d.FullName, "stubs");
		}

		protected static string StubExe(string name) => Path.Combine(Stubs, name);

		protected static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

		protected static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

		protected static void Click(object form, string button) => Get<Button>(form, button).PerformClick();

		protected static T Open<T>() where T : Form, new()
		{
			var f = new T();
			f.Show();
			return f;
		}

		// Runs trigger; each form that becomes visible meanwhile (a dialog, a message box) is handed to onOpen once,
		// from that form's message loop, so that onOpen may open further modal boxes.
		protected static void Dialogs(Action trigger, Action<Form> onOpen)
		{
			var before = Application.OpenForms.Cast<Form>().ToList();
			var seen = new HashSet<Form>(before);
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				bool late = ++ticks > 200;
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f.Visible && seen.Add(f)) f.BeginInvoke((Action)(() => onOpen(f)));
					if (late && !before.Contains(f)) f.Close();   // a dialog still open after 10 s fails the test instead of hanging it
				}
			};
			timer.Start();
			try { trigger(); }
			finally { timer.Stop(); timer.Dispose(); }
		}

		static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");

		// Runs trigger, answering each message box with answer; returns the texts shown. Other forms go to other.
		protected static List<string> Messages(Action trigger, DialogResult answer = DialogResult.Yes, Action<Form> other = null)
		{
			var texts = new List<string>();
			Dialogs(trigger, f =>
			{
				if (f.GetType() != MessageBoxForm) { other?.Invoke(f); return; }
				texts.Add((string)MessageBoxForm.GetField("msgbox_text", Any).GetValue(f));
				f.DialogResult = answer;
			});
			return texts;
		}

		protected string ArcFile(string kind, string code, string file) => Path.Combine(Dir, "arc", kind, code, file);

		protected static void WriteAfi(string file, params string[] lines)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, lines);
		}

		protected static Dictionary<string, string> ReadAfi(string file) =>
			File.ReadAllLines(file).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));

		// What the stand-ins were started with; waits a little for them to write.
		protected string StubLog(string expected)
		{
			for (int i = 0; i < 50 && !(File.Exists(Log) && File.ReadAllText(Log).Contains(expected)); i++) Thread.Sleep(100);
			return File.Exists(Log) ? File.ReadAllText(Log) : "";
		}

		protected static void WriteSjis(string file, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, text, Encoding.GetEncoding(932));
		}
	}
}
