using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEPDriversContainer;
using Microsoft.Win32;
using Xunit;

// The program's state is static (AppBase.app, AppBase.frm, the registry, the files beside the exe):
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SEPLink.Tests
{
	/// <summary>
	/// The drive stand-in on a pseudo-terminal, and the program joined as Main joins it: AppBase.app,
	/// then AppBase.frm, shown. The settings saved beside the exe point at the stand-in, so the start
	/// goes online on axis 0 as a user's second start does.
	/// </summary>
	public class ProgramFixture : IDisposable
	{
		public readonly string Dir;
		public readonly string Port;
		private readonly Process drive;

		public ProgramFixture()
		{
			Dir = Path.Combine(Path.GetTempPath(), "seplink-tests-" + Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(Dir);
			drive = StartDrive(Dir, "0,1");
			Port = Path.Combine(Dir, "COM7");

			string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
			foreach (string file in new[] { "Workspace.slw", "Docking.xml", "OrigDocking.xml", "ToolBars.dat", "MainFormSizeLocation.dat", "Fkeys.dat" })
				File.Delete(Path.Combine(exeDir, file));
			AppBase.app = new AppBase();
			AppBase.frm = new MainForm();
			CDriversContainer.settings = new CALDEVIA.SEPSerialBase.CommLine.CommLineSettings();
			CDriversContainer.settings.port = Port;
			CDriversContainer.settings.baudRate = 9600;
			AppBase.app.SaveCommunicationParam("\\0");
			AppBase.frm.Show();
			Pump(300);
		}

		public static Process StartDrive(string dir, string axes)
		{
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drive.py");
			ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + script + "\" --dir \"" + dir + "\" --axes " + axes);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			Process process = Process.Start(info);
			string ready = process.StandardOutput.ReadLine();
			Assert.StartsWith("ready", ready);
			return process;
		}

		public MainForm Form
		{
			get { return AppBase.frm; }
		}

		/// <summary>
		/// Lets the window handle what was posted to it (BeginInvoke, painting) for a while.
		/// </summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			} while (DateTime.Now < end);
		}

		/// <summary>
		/// A member of the main window that only the window itself reaches (a menu handler, a pane).
		/// </summary>
		public static object Member(object target, string name, params object[] args)
		{
			Type type = target.GetType();
			MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				return method.Invoke(target, args);
			FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return field.GetValue(target);
		}

		/// <summary>
		/// Clicks a menu item's handler the way the menu does.
		/// </summary>
		public void Click(string handler)
		{
			Member(Form, handler, Form, EventArgs.Empty);
			Pump(50);
		}

		/// <summary>
		/// From now on, every 100 ms, hands each open form of type T to action until action
		/// returns true: drives the modal dialogs that the next call opens.
		/// </summary>
		public static System.Windows.Forms.Timer WhenOpen<T>(Func<T, bool> action) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				timer.Stop();
				for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
					if (Application.OpenForms[i] is T && action((T)Application.OpenForms[i]))
						return;
				timer.Start();
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Runs body, then puts the map path the program keeps in the registry back as it was: Mono
		/// keeps its registry on disk, where every later start of the program reads it.
		/// </summary>
		public static void KeepingMapPath(Action body)
		{
			const string key = @"SOFTWARE\Talbebex\SEPLink";
			object before = null;
			using (RegistryKey read = Registry.LocalMachine.OpenSubKey(key))
				if (read != null)
					before = read.GetValue("MapFilePath");
			try
			{
				body();
			}
			finally
			{
				using (RegistryKey write = Registry.LocalMachine.CreateSubKey(key))
				{
					if (before == null)
						write.DeleteValue("MapFilePath", false);
					else
						write.SetValue("MapFilePath", before);
				}
			}
		}

		public void Dispose()
		{
			try { AppBase.app.Close(); } catch { }
			try { drive.Kill(); drive.WaitForExit(); } catch { }
		}
	}

	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<ProgramFixture>
	{
	}
}
