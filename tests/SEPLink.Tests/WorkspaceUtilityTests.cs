/*
 * Drives the running main window through its private handlers, reached by name through the
 * fixture. The tests prove that a saved workspace brings back tabs, scripts, watches, chart series
 * and settings, that a file from another version yields only its scripts, and that the window
 * place survives closing. They also check the Bit Manipulation tool, Ignite launching, motor files
 * and the resource menu. Tests that change the shared window first take a workspace snapshot and
 * reopen it in a finally block, so later tests in the collection find the state they began with.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.Forms.MotorDataBase;
using CALDEVIA.SEP_HMI.WindowsClasses;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// Workspace, window place, Bit Manipulation, Ignite, motor database and resources, through the
	/// main window's own handlers.
	/// </summary>
	[Collection("Program")]
	public class WorkspaceUtilityTests
	{
		private readonly ProgramFixture program;

		public WorkspaceUtilityTests(ProgramFixture program)
		{
			this.program = program;
		}

		private MainForm Form
		{
			get { return program.Form; }
		}

		private ScriptManager Pad
		{
			// The first tab's script. After Close Workspace one tab remains, so index 0 stays
			// valid throughout these tests.
			get { return (ScriptManager)Form.scriptManagerList[0]; }
		}

		[Fact]
		public void WorkspaceSavedClearedAndOpenedBringsBackScriptsWatchesChartAndSettings()
		{
			MainForm form = Form;
			// The snapshot lets the finally block put the workspace back whatever the assertions
			// do.
			string before = Snapshot();
			// Clear Workspace also clears the function keys, which a workspace does not hold.
			MainForm.SCRIPT_ASSIGN_INFO[] fkeys = (MainForm.SCRIPT_ASSIGN_INFO[])form.ScriptAssignInfo.Clone();
			// The texts and tooltips of the ten function-key buttons are kept as well, since
			// reopening the snapshot does not restore them.
			ToolBarButton[] keys = { form.toolBarButtonf1, form.toolBarButtonf2, form.toolBarButtonf3, form.toolBarButtonf4,
				form.toolBarButtonf5, form.toolBarButtonf6, form.toolBarButtonf7, form.toolBarButtonf8, form.toolBarButtonf9,
				form.toolBarButtonf10 };
			string[] keyTexts = new string[keys.Length];
			string[] keyTips = new string[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				keyTexts[i] = keys[i].Text;
				keyTips[i] = keys[i].ToolTipText;
			}
			try
			{
				// Starts a recording of POS so the chart gets a series. The pump gives it time
				// before the chart fetches the data, and finding POS in comboBoxVar1 after
				// reopening shows the series came back.
				AppBase.app.AppTransact("REC 20 1 POS CURRENT", true, true);
				ProgramFixture.Pump(300);
				Assert.True(form.axChartFX1.ExecuteGetCommand());
				Pad.Text = "ver";
				program.Click("menuItemAddTab_Click");
				((ScriptManager)form.scriptManagerList[1]).Text = "KP";
				form._filler.TabPages[1].Title = "Tuning";
				program.Click("menuItemAddWatch_Click");
				form.listViewWatches.Items[form.listViewWatches.Items.Count - 1].Text = "SPEED";
				// Each setting is moved off its usual value before saving, then to yet another
				// value after closing, so the asserts after Open pass only if the workspace file
				// set them.
				form.axChartFX1.TimeScale = 0.0625;
				form.Terminal_menuItemAsynchronous.Checked = true;
				AppBase.app.ScriptBackgroundColor = Color.LightYellow;
				string saved = Path.Combine(program.Dir, "saved.slw");
				// SaveWorkspace is private, so it is called by name through the fixture.
				ProgramFixture.Member(form, "SaveWorkspace", saved, false);

				// Close Workspace leaves one empty tab and no watches, which the next asserts
				// confirm before anything is reopened.
				program.Click("menuItemCloseWorkspace_Click");
				Assert.Equal(1, form._filler.TabPages.Count);
				Assert.Equal("", Pad.Text);
				Assert.Empty(form.listViewWatches.Items);
				form.axChartFX1.TimeScale = 0.5;
				form.Terminal_menuItemAsynchronous.Checked = false;
				AppBase.app.ScriptBackgroundColor = Color.White;

				Open(saved);
				Assert.Equal(2, form._filler.TabPages.Count);
				Assert.Equal("Tuning", form._filler.TabPages[1].Title);
				Assert.Equal("KP", ((ScriptManager)form.scriptManagerList[1]).Text);
				Assert.Equal("ver", Pad.Text);
				Assert.Equal("SPEED", form.listViewWatches.Items[form.listViewWatches.Items.Count - 1].Text);
				ComboBox series = (ComboBox)ProgramFixture.Member(form, "comboBoxVar1");
				Assert.True(series.Items.Contains("POS"));
				Assert.Equal(0.0625, form.axChartFX1.TimeScale);
				Assert.True(form.Terminal_menuItemAsynchronous.Checked);
				// Only the ARGB values are compared, because Color equality also compares whether
				// a colour is named, and a colour read back from a control may not be.
				Assert.Equal(Color.LightYellow.ToArgb(), Pad.BackColor.ToArgb());
			}
			finally
			{
				Open(before);
				fkeys.CopyTo(form.ScriptAssignInfo, 0);
				for (int i = 0; i < keys.Length; i++)
				{
					keys[i].Text = keyTexts[i];
					keys[i].ToolTipText = keyTips[i];
				}
			}
		}

		[Fact]
		public void WorkspaceOfAnotherVersionGivesItsScriptsOnly()
		{
			MainForm form = Form;
			string before = Snapshot();
			try
			{
				Pad.Text = "dump";
				// The version is swapped only around the save and restored in an inner finally, so
				// the file carries 2.9.9 while the running form keeps its own version.
				string version = form.SEPLinkVersion;
				string other = Path.Combine(program.Dir, "other.slw");
				form.SEPLinkVersion = "2.9.9";
				try
				{
					ProgramFixture.Member(form, "SaveWorkspace", other, false);
				}
				finally
				{
					form.SEPLinkVersion = version;
				}
				// Pad is emptied and a KI watch is added after saving, so the asserts can tell
				// which parts the file replaced: the script comes back as dump while the KI watch
				// stays.
				Pad.Text = "";
				program.Click("menuItemAddWatch_Click");
				form.listViewWatches.Items[form.listViewWatches.Items.Count - 1].Text = "KI";

				string caption = null;
				// The handler turns down any form whose type name lacks MessageBox, records the
				// message box caption and closes the box so that Open can return.
				using (ProgramFixture.WhenOpen<Form>(delegate(Form box)
				{
					if (!box.GetType().FullName.Contains("MessageBox"))
						return false;
					caption = box.Text;
					box.Close();
					return true;
				}))
					Open(other);

				Assert.Equal("Different SEPLink version", caption);
				Assert.Equal("dump", Pad.Text);
				Assert.Equal("KI", form.listViewWatches.Items[form.listViewWatches.Items.Count - 1].Text);

				// A file naming a type that no workspace holds is refused before any of it is built.
				string foreign = Path.Combine(program.Dir, "foreign.slw");
				using (Stream s = File.Create(foreign))
					new BinaryFormatter().Serialize(s, new System.Collections.ArrayList());
				using (Stream s = File.OpenRead(foreign))
					Assert.Throws<SerializationException>(() => ((BinaryFormatter)ProgramFixture.Member(form, "formatter")).Deserialize(s));
			}
			finally
			{
				Open(before);
			}
		}

		[Fact]
		public void WorkspaceAndWindowPlaceSavedOnClosingComeBackAtTheStart()
		{
			MainForm form = Form;
			string text = Pad.Text;
			Rectangle before = form.DesktopBounds;
			Rectangle chosen = new Rectangle(60, 40, 1000, 700);
			try
			{
				Pad.Text = "ver";
				form.DesktopBounds = chosen;
				ProgramFixture.Pump(100);
				// Calling the closing handler directly with a fresh CancelEventArgs saves the
				// workspace and window place without closing the form. The text and bounds are
				// then changed, so the load can only restore them from what was saved.
				ProgramFixture.Member(form, "MainForm_Closing", form, new CancelEventArgs());
				Pad.Text = "";
				form.DesktopBounds = before;
				ProgramFixture.Pump(100);

				// Running the load handler again reads back what closing stored: the Pad text, a
				// Manual start position with the chosen bounds, and the online state.
				ProgramFixture.Member(form, "MainForm_Load", form, EventArgs.Empty);
				ProgramFixture.Pump(100);
				Assert.Equal("ver", Pad.Text);
				Assert.Equal(FormStartPosition.Manual, form.StartPosition);
				Assert.Equal(chosen, form.DesktopBounds);
				Assert.True(AppBase.app.Online);
			}
			finally
			{
				Pad.Text = text;
				form.DesktopBounds = before;
				ProgramFixture.Pump(100);
			}
		}

		[Fact]
		public void BitManipulationWritesSetsClearsAndReadsBitsOfADriveWord()
		{
			using (BitManipulation bits = new BitManipulation())
			{
				// Bits are numbered from 1 at the lowest. After writing H1234, setting bit 1 and
				// clearing bit 3 turns the low digit 4 (0100) into 1 (0001), giving H1231; setting
				// bit 16 then adds H8000, giving H9231.
				Assert.Equal("H1234", Execute(bits, "op 2a0 1234"));
				Assert.Equal("H1231", Execute(bits, "op 2a0[1,3] [1,0]"));
				Assert.Equal("H9231", Execute(bits, "op 2a0[16] [1]"));
				// Bits 1, 5 and 6 of H9231 are set, bit 2 is not: H0031.
				Assert.Equal("49", Execute(bits, "op 2a0[1,2,5,6]"));
				// Reading bits leaves the word unchanged, as the plain read shows.
				Assert.Equal("H9231", Execute(bits, "op 2a0"));
			}
		}

		[Fact]
		public void LaunchIgniteRunsTheChosenProgramWaitsForItAndComesBackOnline()
		{
			string marker = Path.Combine(program.Dir, "ignite.ran");
			File.Delete(marker);
			// The script sleeps before touching the marker, so finding the marker right after the
			// click shows the handler waited for the program to end.
			string ignite = Script("ignite.sh", "sleep 0.3\ntouch '" + marker + "'\n");
			string previous = MainForm.ignitePath;
			// ignitePath is static and shared by the whole program, so it is put back in finally
			// even if the click throws.
			MainForm.ignitePath = ignite;
			try
			{
				program.Click("menuItemLaunchIgnite_Click");
			}
			finally
			{
				MainForm.ignitePath = previous;
			}
			Assert.True(File.Exists(marker));
			Assert.True(AppBase.app.Online);
			// Tag 1 on the online button and a drive answer to op 100 show that the link works
			// again, not just that it is flagged online.
			Assert.Equal("1", Form.toolBarButtonOfflineOnline.Tag.ToString());
			Assert.Equal("H00A5", AppBase.app.AppTransact("op 100", true, true).Trim());
		}

		[Fact]
		public void MotorFileListsItsMotorsAndTheChosenOneBecomesScriptText()
		{
			string file = Path.Combine(program.Dir, "motors.M03");
			using (FileStream fs = File.Create(file))
			{
				// The first record is a header and is not listed; the two after it are, by the
				// name held in sub-item 2.
				Motor(fs, "HEADER", 0, 0, 0);
				Motor(fs, "BLM-100", 1, 250, 4);
				Motor(fs, "LIN-7", 2, 400, 6);
			}
			// The motor table ships beside the exe; under the test host that is the host's folder.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MotorDatabase.mdb"),
				Path.Combine(AppBase.app.GetExePath(), "MotorDatabase.mdb"), true);
			string text = Pad.Text;
			string[] listed = null;
			try
			{
				using (ProgramFixture.WhenOpen<MotorManagerForm>(delegate(MotorManagerForm dialog)
				{
					ListView list = (ListView)ProgramFixture.Member(dialog, "listViewMotors");
					listed = new string[list.Items.Count];
					for (int i = 0; i < listed.Length; i++)
						listed[i] = list.Items[i].SubItems[2].Text;
					// Selecting the second listed row picks LIN-7 before Choose is called.
					list.Items[1].Selected = true;
					ProgramFixture.Member(dialog, "Choose");
					return true;
				}))
					Assert.True(Pad.OpenFile(file));

				Assert.Equal(new[] { "BLM-100", "LIN-7" }, listed);
				// The script is built from the LIN-7 record: type 2, a peak current of 400 shown
				// as MIPEAK=40, and gain 6 shown as MLGAINC=60.
				Assert.StartsWith(";Motor LIN-7, type 2", Pad.Text);
				Assert.Contains("MIPEAK=40", Pad.Text);
				Assert.Contains("MLGAINC=60", Pad.Text);
			}
			finally
			{
				Pad.Text = text;
			}
		}

		[Fact]
		public void ResourceAddedAppearsInTheMenuOpensAndGoesWhenRemoved()
		{
			// The process id keeps the name from matching a resource added by another run.
			string name = "Test resource " + Process.GetCurrentProcess().Id;
			string marker = Path.Combine(program.Dir, "resource.opened");
			File.Delete(marker);
			string resource = Script("resource.sh", "touch '" + marker + "'\n");
			using (FormResourceManager manager = new FormResourceManager())
			{
				// Shown, as the menu shows it, so that its list can hold a selection.
				manager.Show();
				ProgramFixture.Pump(100);
				((TextBox)ProgramFixture.Member(manager, "textBoxName")).Text = name;
				((TextBox)ProgramFixture.Member(manager, "textBoxPath")).Text = resource;
				ProgramFixture.Member(manager, "buttonAdd_Click", manager, EventArgs.Empty);

				MenuItem item = ResourceItem(name);
				Assert.NotNull(item);
				item.PerformClick();
				// Opening may return before the script has run, so the marker is polled for up to
				// 50 rounds of 50 ms, about 2.5 seconds.
				for (int i = 0; i < 50 && !File.Exists(marker); i++)
					ProgramFixture.Pump(50);
				Assert.True(File.Exists(marker));

				ListView list = (ListView)ProgramFixture.Member(manager, "listViewResources");
				// Only the test's row is selected, so Remove deletes just that resource, and its
				// menu item goes with it.
				foreach (ListViewItem row in list.Items)
					row.Selected = row.Text == name;
				ProgramFixture.Member(manager, "buttonRemove_Click", manager, EventArgs.Empty);
				Assert.Null(ResourceItem(name));
			}
		}

		/// <summary>
		/// The workspace as it is now, to go back to at the end of a test.
		/// </summary>
		private string Snapshot()
		{
			// Every call writes the same before.slw, so the file holds only the latest snapshot.
			string file = Path.Combine(program.Dir, "before.slw");
			ProgramFixture.Member(Form, "SaveWorkspace", file, false);
			return file;
		}

		private void Open(string file)
		{
			// The stream is closed once OpenWorkspace returns, and the short pump lets window
			// messages from the reload run before the asserts.
			using (Stream s = File.OpenRead(file))
				Form.OpenWorkspace(s, false);
			ProgramFixture.Pump(50);
		}

		private static string Execute(BitManipulation bits, string command)
		{
			// Runs a command as if typed into the tool and returns the hex box text with
			// surrounding spaces trimmed.
			ProgramFixture.Member(bits, "ExecuteCommand", command);
			return ((TextBox)ProgramFixture.Member(bits, "textBoxHex")).Text.Trim();
		}

		/// <summary>
		/// One 256-byte motor record as Forms/MotorDataBase/MotorDataBase.cs reads it.
		/// </summary>
		private static void Motor(Stream file, string name, short type, short peakCurrent, short gainC)
		{
			// Name bytes start at offset 0, one byte per character. Type, peak current and gain C
			// are shorts in the host's byte order at offsets 75, 77 and 135, and the record ends
			// with CR LF.
			byte[] record = new byte[256];
			for (int i = 0; i < name.Length; i++)
				record[i] = (byte)name[i];
			BitConverter.GetBytes(type).CopyTo(record, 75);
			BitConverter.GetBytes(peakCurrent).CopyTo(record, 77);
			BitConverter.GetBytes(gainC).CopyTo(record, 135);
			record[254] = 13;
			record[255] = 10;
			file.Write(record, 0, record.Length);
		}

		private string Script(string fileName, string body)
		{
			string path = Path.Combine(program.Dir, fileName);
			// The shebang, plus a chmod run as an external process, make the file runnable on a
			// Unix-like host. WaitForExit keeps the caller from starting the script before its
			// mode is set.
			File.WriteAllText(path, "#!/bin/sh\n" + body);
			Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		private MenuItem ResourceItem(string name)
		{
			// Matches the exact item text; null means the resource has no menu item.
			foreach (MenuItem item in Form.menuItemResources.MenuItems)
				if (item.Text == name)
					return item;
			return null;
		}
	}
}
