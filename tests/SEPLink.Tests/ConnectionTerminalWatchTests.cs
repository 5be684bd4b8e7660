/*
 * Each test drives the main window through its private handlers, called by name with
 * ProgramFixture.Member, and checks the terminal text, status bar panels, menu texts and the
 * connection state that follow. All tests share one fixture, so one form, AppBase.app and
 * CDriversContainer.settings. Tests that change the port, axis, mode or working folder put them
 * back in a finally block, mostly through Reconnect, so later tests start online on axis 0 at the
 * fixture's port. Dialogs are answered by the delegates given to ProgramFixture.WhenOpen, which
 * return true once they have handled the window they were shown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.Utilities.MapManager;
using CALDEVIA.SEPDriversContainer;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// The connection, the terminal and the watches, driven through the main window's handlers
	/// against the drive stand-in (axes 0 and 1).
	/// </summary>
	[Collection("Program")]
	public class ConnectionTerminalWatchTests
	{
		/// <summary>
		/// Fixture shared by every test in the "Program" collection; it supplies the form, the
		/// drive's port and the working folder Dir.
		/// </summary>
		private readonly ProgramFixture program;

		public ConnectionTerminalWatchTests(ProgramFixture program)
		{
			this.program = program;
		}

		private MainForm Form
		{
			get { return program.Form; }
		}

		/// <summary>
		/// Assumes the terminal holds at least one line; with no text, Lines is empty and the index
		/// would be -1.
		/// </summary>
		private string LastLine
		{
			get { string[] lines = Form.textBoxTerminal.Lines; return lines[lines.Length - 1]; }
		}

		/// <summary>
		/// Types a command in the terminal and presses Enter.
		/// </summary>
		private void Enter(string command)
		{
			// The text goes after whatever is already at the end, normally the prompt, so the
			// handler sees a line such as "-->KP".
			Form.textBoxTerminal.AppendText(command);
			Key(Keys.Enter);
		}

		private void Key(Keys key)
		{
			// The private key handler is called directly, not through a window message; the pump
			// then gives the reply time to reach the terminal.
			ProgramFixture.Member(Form, "textBoxTerminal_KeyDown", Form.textBoxTerminal, new KeyEventArgs(key));
			ProgramFixture.Pump(100);
		}

		/// <summary>
		/// Back to the fixture's state: the stand-in's port by its full path, online on axis 0.
		/// </summary>
		private void Reconnect(string directory)
		{
			// The folder comes back first, because the port saved next is the fixture's full path
			// and later tests look for files there.
			Environment.CurrentDirectory = directory;
			CDriversContainer.settings.port = program.Port;
			AppBase.app.SaveCommunicationParam("\\0");
			Assert.True(AppBase.app.ConnectWithExistingSettings());
		}

		/// <summary>
		/// Scans from the settings dialog, then picks axis 1 with its button and checks that the
		/// link, the toolbar and the status bar follow that axis.
		/// </summary>
		[Fact]
		public void SettingsAxisButtonConnectsToThatAxis()
		{
			// Kept so the finally block can return to it after the dialog has read ports from
			// program.Dir.
			string directory = Environment.CurrentDirectory;
			// The dialog lists the ports COM0..COM98 found in the working folder.
			Environment.CurrentDirectory = program.Dir;
			// The stored port is shown, not the first one in the list.
			string other = Path.Combine(program.Dir, "COM3");
			// An empty file named COM3 adds a second port to the list, ahead of COM7, so showing
			// COM7 proves the stored port was chosen.
			File.WriteAllText(other, "");
			CDriversContainer.settings.port = "COM7";
			try
			{
				// Both are set inside the dialog handler and checked only after the dialog has
				// closed.
				string port = null;
				bool scanned = false;
				using (ProgramFixture.WhenOpen<CommSetForm>(delegate(CommSetForm dialog)
				{
					port = ((ComboBox)ProgramFixture.Member(dialog, "comboBoxPort")).Text;
					// A Stop Scan while no scan runs does not end the next scan before it finds axis 0.
					((TextBox)ProgramFixture.Member(dialog, "txtSerialTimeOut")).Text = "120";
					ProgramFixture.Member(dialog, "buttonStopScan_Click", dialog, EventArgs.Empty);
					ProgramFixture.Member(dialog, "buttonScan_Click", dialog, EventArgs.Empty);
					ProgramFixture.Pump(1000);
					// A yellow axis 0 button is how the dialog marks an axis that the scan found.
					scanned = ((Button)ProgramFixture.Member(dialog, "buttonAxis0")).BackColor == System.Drawing.Color.Yellow;
					ProgramFixture.Member(dialog, "buttonStopScan_Click", dialog, EventArgs.Empty);
					ProgramFixture.Pump(300);
					ProgramFixture.Member(dialog, "buttonAxis_Click", ProgramFixture.Member(dialog, "buttonAxis1"), EventArgs.Empty);
					return true;
				}))
					program.Click("menuItemSettings_Click");

				Assert.Equal("COM7", port);
				Assert.True(scanned);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Axis 1", Form.toolBarButtonAxis.Text);
				// Panels 2, 3 and 4 hold the baud rate, the port and the online state.
				Assert.Equal("Baudrate: 9600", Form._statusBar.Panels[2].Text);
				Assert.Equal("Comm Port: COM7", Form._statusBar.Panels[3].Text);
				Assert.Equal("Online", Form._statusBar.Panels[4].Text);
				// The reply to "ver" names the axis that answered, so it confirms which drive axis
				// the link now reaches.
				Assert.Contains("axis 1", AppBase.app.AppTransact("ver", true, true));
			}
			finally
			{
				File.Delete(other);
				Reconnect(directory);
			}
		}

		[Fact]
		public void StartWithNoPortThereComesUpOfflineThenDoneConnects()
		{
			string directory = Environment.CurrentDirectory;
			// Declared outside the try because the dialog handler sets it and the assertions read
			// it after the dialog closes.
			bool offlineBehindDialog = false;
			try
			{
				// Saved settings name a port that is not there; the stand-in's COM7 is in the
				// working folder, where the dialog looks for ports.
				CDriversContainer.settings.port = "COM9";
				// Saving COM9, which does not exist, makes the load fail to connect and open the
				// settings dialog.
				AppBase.app.SaveCommunicationParam("\\0");
				Environment.CurrentDirectory = program.Dir;
				// A fresh window's menu.
				Form.SetOfflineMenue(true);
				using (ProgramFixture.WhenOpen<CommSetForm>(delegate(CommSetForm dialog)
				{
					// Read while the dialog is still open, to prove the window came up offline
					// behind it.
					offlineBehindDialog = !AppBase.app.Online && Form._statusBar.Panels[4].Text == "Offline";
					ProgramFixture.Member(dialog, "btnConnect_Click", dialog, EventArgs.Empty);
					return true;
				}))
					ProgramFixture.Member(Form, "MainForm_Load", Form, EventArgs.Empty);
				ProgramFixture.Pump(100);

				Assert.True(offlineBehindDialog);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Axis 0", Form.toolBarButtonAxis.Text);
				// The second item of the third menu is the online/offline toggle; its text names
				// the action it will take next.
				Assert.Equal("Go Offline (Ctrl+S)", Form.mainMenu.MenuItems[2].MenuItems[1].Text);
			}
			finally
			{
				Reconnect(directory);
			}
		}

		[Fact]
		public void SettingsDialogRefusesToLoadAFileThatHoldsNoSettings()
		{
			string file = Path.Combine(program.Dir, "notes.SepCom");
			File.WriteAllText(file, "not settings at all");
			// Kept so that Assert.Same can check the very same settings object is still in use.
			CALDEVIA.SEPSerialBase.CommLine.CommLineSettings before = CDriversContainer.settings;
			string message = null;
			try
			{
				using (CommSetForm dialog = new CommSetForm(before))
				{
					// Mono's file dialog gets the name and Open, then the message box is read and closed.
					FileDialog files = (FileDialog)ProgramFixture.Member(dialog, "openFileDialog1");
					files.InitialDirectory = program.Dir; // not Mono's remembered folder, which may be gone
					// Reads private fields of the FileDialog implementation by name, so it depends
					// on that implementation having these fields.
					Func<string, Control> part = name => (Control)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files);
					using (ProgramFixture.WhenOpen<Form>(delegate(Form window)
					{
						// Every form that opens passes through here: the file dialog is told apart
						// by its file name box, the message box by its type name.
						if (window.Controls.Contains(part("fileNameComboBox")))
						{
							part("fileNameComboBox").Text = file;
							((Button)part("openSaveButton")).PerformClick();
						}
						else if (window.GetType().Name == "MessageBoxForm")
						{
							message = (string)ProgramFixture.Member(window, "msgbox_text");
							window.Close();
						}
						// Returning false for the file dialog keeps the handler waiting for the
						// message box that follows.
						return message != null;
					}))
						ProgramFixture.Member(dialog, "menuItem3_Click", dialog, EventArgs.Empty);
				}
				// The settings in use are kept.
				Assert.Same(before, CDriversContainer.settings);
			}
			finally
			{
				CDriversContainer.settings = before;
			}
			// Checked after the finally block, so the settings are already restored if this
			// assertion fails.
			Assert.Equal("Error opening XML settings file", message);
		}

		[Fact]
		public void LineThatBreaksGoesOfflineAndOneCtrlSReconnects()
		{
			// A separate folder keeps this drive's COM7 apart from the fixture's drive.
			string dir = Path.Combine(program.Dir, "broken");
			Directory.CreateDirectory(dir);
			Process drive = ProgramFixture.StartDrive(dir, "0");
			try
			{
				CDriversContainer.settings.port = Path.Combine(dir, "COM7");
				AppBase.app.SaveCommunicationParam("\\0");
				Assert.True(AppBase.app.ConnectWithExistingSettings());
				// Killing the drive breaks the line; the pump lets the program notice, mark itself
				// offline and write a message containing "broke".
				drive.Kill();
				drive.WaitForExit();
				ProgramFixture.Pump(500);
				Assert.Contains("broke", Form.textBoxTerminal.Text);
				Assert.Equal("Offline", Form._statusBar.Panels[4].Text);

				// A new drive in the same folder serves the same port path, so one Ctrl+S can
				// connect again.
				drive = ProgramFixture.StartDrive(dir, "0");
				Key(Keys.Control | Keys.S);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Online", Form._statusBar.Panels[4].Text);
			}
			finally
			{
				// Back on the fixture's line first, so that this drive's end breaks no line.
				Reconnect(Environment.CurrentDirectory);
				// Killed only after Reconnect has moved the program back to the fixture's line.
				drive.Kill();
				drive.WaitForExit();
			}
		}

		[Fact]
		public void AbsentAxisIsNotTakenAsOnline()
		{
			try
			{
				AppBase.app.SaveCommunicationParam("\\5");
				Assert.False(AppBase.app.ConnectWithExistingSettings());
				Assert.Equal("NC-->", AppBase.app.Prompt);
			}
			finally
			{
				Reconnect(Environment.CurrentDirectory);
			}
		}

		[Fact]
		public void AxisMenuSelectsTheAxisItNames()
		{
			// Item 0 selects axis 0, item 1 axis 1, and the last item "Axis M".
			Menu axes = Form.toolBarButtonAxis.DropDownMenu;
			try
			{
				axes.MenuItems[1].PerformClick();
				Assert.Equal("Axis 1", Form.toolBarButtonAxis.Text);
				Assert.Contains("axis 1", AppBase.app.AppTransact("ver", true, true));

				// "Axis M" is axis 22, which the stand-in does not have.
				axes.MenuItems[axes.MenuItems.Count - 1].PerformClick();
				Assert.Equal("Axis M", Form.toolBarButtonAxis.Text);
				Assert.Equal("NC-->", AppBase.app.Prompt);
			}
			finally
			{
				// Back to axis 0 even if an assertion failed; the prompt check after it confirms
				// that the link is live again.
				axes.MenuItems[0].PerformClick();
			}
			Assert.Equal("-->", AppBase.app.Prompt);
		}

		[Fact]
		public void TerminalCommandShowsReplyAndFreshPrompt()
		{
			// Clearing leaves only the prompt "-->".
			program.Click("Terminal_menuItemClear_Click");
			Assert.Equal("-->", Form.textBoxTerminal.Text);

			Enter("KP");
			Enter("nosuch");
			// Nothing typed since the reply: Undo leaves the screen as it is.
			program.Click("Terminal_menuItemUndo_Click");

			// Each command gives three things in order: its echo after the prompt, the reply, then
			// a fresh prompt.
			Assert.Equal(new[] { "-->KP", "1200", "-->nosuch", "ERR: unknown command", "-->" }, Form.textBoxTerminal.Lines);
		}

		[Fact]
		public void BackspaceDeletesTheTypedTextButNotThePrompt()
		{
			program.Click("Terminal_menuItemClear_Click");
			Enter("KP");
			Form.textBoxTerminal.AppendText("abc");
			// The caret goes to the end so each backspace acts on the last character typed.
			Form.textBoxTerminal.SelectionStart = Form.textBoxTerminal.Text.Length;

			// As the window gets the key: its key-down, then the character it types.
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			// Six backspaces: three remove "abc" and three more would eat into "-->", which must
			// stay. 0x100 and 0x102 are the Win32 key-down and character messages.
			for (int i = 0; i < 6; i++)
			{
				wndProc.Invoke(Form.textBoxTerminal, new object[] { Message.Create(Form.textBoxTerminal.Handle, 0x100, (IntPtr)Keys.Back, IntPtr.Zero) });
				wndProc.Invoke(Form.textBoxTerminal, new object[] { Message.Create(Form.textBoxTerminal.Handle, 0x102, (IntPtr)'\b', IntPtr.Zero) });
			}
			ProgramFixture.Pump(50);

			Assert.Equal(new[] { "-->KP", "1200", "-->" }, Form.textBoxTerminal.Lines);
		}

		[Fact]
		public void HistoryRecallsCommandsAndF12SendsThePrevious()
		{
			// Up on an empty terminal has no prompt to keep: it only brings the command back.
			Enter("KI");
			// Clear removes the prompt as well, leaving a terminal with no prompt to keep.
			Form.textBoxTerminal.Clear();
			Key(Keys.Up);
			Assert.Equal("KI", LastLine);
			program.Click("Terminal_menuItemClear_Click");
			Enter("KP");
			Enter("SPEED");

			// Up steps back from the newest command, Down steps forward again, and Escape drops
			// the recalled text, leaving the bare prompt.
			Key(Keys.Up);
			Assert.Equal("-->SPEED", LastLine);
			Key(Keys.Up);
			Assert.Equal("-->KP", LastLine);
			Key(Keys.Down);
			Assert.Equal("-->SPEED", LastLine);
			Key(Keys.Escape);
			Assert.Equal("-->", LastLine);

			// After Up, Up, Down and Escape, F12 sends KP, so the terminal ends with its echo, the
			// reply 1200 and a fresh prompt.
			Key(Keys.F12);
			string[] lines = Form.textBoxTerminal.Lines;
			Assert.Equal(new[] { "-->KP", "1200", "-->" }, new[] { lines[lines.Length - 3], lines[lines.Length - 2], lines[lines.Length - 1] });
		}

		[Fact]
		public void OfflineFromTheMenuThenOnlineWithCtrlS()
		{
			program.Click("Terminal_menuItemClear_Click");
			try
			{
				program.Click("menuItemOfflineOnline_Click");
				Assert.False(AppBase.app.Online);
				Assert.Equal("Offline", Form._statusBar.Panels[4].Text);
				Assert.Equal("Go Online (Ctrl+S)", Form.mainMenu.MenuItems[2].MenuItems[1].Text);
				Enter("KP");
				// Offline, the command is marked as not sent and no reply such as 1200 appears.
				Assert.Contains(">>>> OFFLINE", Form.textBoxTerminal.Text);
				Assert.DoesNotContain("1200", Form.textBoxTerminal.Text);

				Key(Keys.Control | Keys.S);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Online", Form._statusBar.Panels[4].Text);
				Assert.Equal("Go Offline (Ctrl+S)", Form.mainMenu.MenuItems[2].MenuItems[1].Text);
			}
			finally
			{
				// A reconnect is needed only if Ctrl+S failed to bring the link back.
				if (!AppBase.app.Online)
					Reconnect(Environment.CurrentDirectory);
			}
		}

		[Fact]
		public void AsynchronousModeSendsKeysAndShowsTheDrivesEcho()
		{
			program.Click("Terminal_menuItemClear_Click");
			// The same menu item toggles the mode, so clicking it again in the finally block
			// switches it back off.
			program.Click("menuItemAsynchronous_Click");
			try
			{
				Assert.True(AppBase.app.AsyncCommunication);
				// In this mode each character is handed to the key-press handler, and the terminal
				// shows what the drive echoes back, so the wait after Enter is longer.
				foreach (char c in "KP")
					ProgramFixture.Member(Form, "textBoxTerminal_KeyPress", Form.textBoxTerminal, new KeyPressEventArgs(c));
				Key(Keys.Enter);
				ProgramFixture.Pump(400);

				Assert.Equal(new[] { "-->KP", "1200", "-->" }, Form.textBoxTerminal.Lines);
			}
			finally
			{
				program.Click("menuItemAsynchronous_Click");
			}
			Assert.False(AppBase.app.AsyncCommunication);
		}

		/// <summary>
		/// Set Mask with the choice and text given, then OK; true when OK took them. An error box,
		/// if OK shows one, is closed, and so is the dialog.
		/// </summary>
		private bool SetMask(string choice, string text)
		{
			// Two handlers are active: the first closes an error box if OK raises one, the second
			// fills in and confirms the mask dialog.
			bool taken = false;
			using (ProgramFixture.WhenOpen<Form>(delegate(Form box)
			{
				if (box.GetType().Name != "MessageBoxForm")
					return false;
				box.Close();
				return true;
			}))
			using (ProgramFixture.WhenOpen<Form>(delegate(Form dialog)
			{
				if (dialog.GetType().Name != "frmChooseMask")
					return false;
				((RadioButton)ProgramFixture.Member(dialog, choice)).Checked = true;
				((TextBox)ProgramFixture.Member(dialog, "textBoxMask")).Text = text;
				ProgramFixture.Member(dialog, "buttonOk_Click", dialog, EventArgs.Empty);
				// The result is read before it is forced to OK; forcing it closes the dialog even
				// when OK was refused.
				taken = dialog.DialogResult == DialogResult.OK;
				dialog.DialogResult = DialogResult.OK;
				return true;
			}))
				program.Click("menuItemSetWatchMask_Click");
			return taken;
		}

		[Fact]
		public void WatchShowsItsValueInEachFormatAndMasked()
		{
			string map = Path.Combine(program.Dir, "watch.map");
			// Each map line gives an address and then a symbol, so _speed sits at 100, the address
			// that "op 100" reads directly.
			File.WriteAllLines(map, new[] { "00000100   _speed", "00000102   _axis" });
			MapFileManager mapFile = (MapFileManager)ProgramFixture.Member(Form, "_MapFileManager");
			// MapFilePath may be null; an empty string stands in so it can be set back.
			string mapBefore = mapFile.MapFilePath ?? "";
			object watches = ProgramFixture.Member(Form, "WatchMngr");
			ListView list = Form.listViewWatches;
			ProgramFixture.KeepingMapPath(delegate
			{
				try
				{
					mapFile.MapFilePath = map;
					program.Click("menuItemAddWatch_Click");
					program.Click("menuItemAddWatch_Click");
					list.Items[0].Text = "op 100";
					list.Items[1].Text = "rd @_speed";
					// Clicking column 0 checks every row, which starts the watches.
					ProgramFixture.Member(Form, "listViewWatches_ColumnClick", list, new ColumnClickEventArgs(0));
					Assert.True(list.Items[0].Checked && list.Items[1].Checked);

					list.Items[0].Selected = true;
					string[] shown = new string[4];
					string[] formats = { "Binary", "Decimal", "Hex", "Default" };
					for (int i = 0; i < formats.Length; i++)
					{
						program.Click("menuItemWatchFormat" + formats[i] + "_Click");
						ProgramFixture.Member(watches, "Update", true);
						shown[i] = list.Items[0].SubItems[1].Text;
					}
					// 165 is 0xA5, which is 10100101 in binary; Default shows the same four-digit
					// hex as Hex.
					Assert.Equal(new[] { "B10100101", "D165", "H00A5", "H00A5" }, shown);
					Assert.Equal("H00A5", list.Items[1].SubItems[1].Text);

					// Set Mask acts on the row the mouse went down on.
					ProgramFixture.Member(Form, "listViewWatches_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					Assert.True(SetMask("radioButtonSetMask", "hF"));
					ProgramFixture.Member(watches, "Update", true);
					// The mask hF keeps only the low hex digit: 0xA5 AND 0xF gives 5, shown as
					// "H5".
					Assert.Equal("H5", list.Items[0].SubItems[1].Text);

					// No Mask with the mask text left empty is taken by OK.
					Assert.True(SetMask("radioButtonNoMask", ""));
					ProgramFixture.Member(watches, "Update", true);
					Assert.Equal("H00A5", list.Items[0].SubItems[1].Text);
				}
				finally
				{
					// The first row is selected and removed on each pass until the list is empty.
					while (list.Items.Count > 0)
					{
						list.Items[0].Selected = true;
						program.Click("menuItemRemoveWatch_Click");
					}
					mapFile.MapFilePath = mapBefore;
				}
			});
		}
	}
}
