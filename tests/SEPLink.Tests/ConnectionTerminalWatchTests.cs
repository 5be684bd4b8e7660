using System;
using System.IO;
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
		private readonly ProgramFixture program;

		public ConnectionTerminalWatchTests(ProgramFixture program)
		{
			this.program = program;
		}

		private MainForm Form
		{
			get { return program.Form; }
		}

		private string LastLine
		{
			get { string[] lines = Form.textBoxTerminal.Lines; return lines[lines.Length - 1]; }
		}

		/// <summary>
		/// Types a command in the terminal and presses Enter.
		/// </summary>
		private void Enter(string command)
		{
			Form.textBoxTerminal.AppendText(command);
			Key(Keys.Enter);
		}

		private void Key(Keys key)
		{
			ProgramFixture.Member(Form, "textBoxTerminal_KeyDown", Form.textBoxTerminal, new KeyEventArgs(key));
			ProgramFixture.Pump(100);
		}

		/// <summary>
		/// From now on, every 200 ms, hands each open form of type T to action until action
		/// returns true: drives a modal dialog that the next call opens.
		/// </summary>
		private static Timer WhenOpen<T>(Func<T, bool> action) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				timer.Stop();
				foreach (Form open in Application.OpenForms)
					if (open is T && action((T)open))
						return;
				timer.Start();
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Back to the fixture's state: the stand-in's port by its full path, online on axis 0.
		/// </summary>
		private void Reconnect(string directory)
		{
			Environment.CurrentDirectory = directory;
			CDriversContainer.settings.port = program.Port;
			AppBase.app.SaveCommunicationParam("\\0");
			Assert.True(AppBase.app.ConnectWithExistingSettings());
		}

		[Fact]
		public void SettingsAxisButtonConnectsToThatAxis()
		{
			string directory = Environment.CurrentDirectory;
			// The dialog lists the ports COM0..COM98 found in the working folder.
			Environment.CurrentDirectory = program.Dir;
			try
			{
				string port = null;
				using (WhenOpen<CommSetForm>(delegate(CommSetForm dialog)
				{
					port = ((ComboBox)ProgramFixture.Member(dialog, "comboBoxPort")).Text;
					ProgramFixture.Member(dialog, "buttonAxis_Click", ProgramFixture.Member(dialog, "buttonAxis1"), EventArgs.Empty);
					return true;
				}))
					program.Click("menuItemSettings_Click");

				Assert.Equal("COM7", port);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Axis 1", Form.toolBarButtonAxis.Text);
				Assert.Equal("Baudrate: 9600", Form._statusBar.Panels[2].Text);
				Assert.Equal("Comm Port: COM7", Form._statusBar.Panels[3].Text);
				Assert.Equal("Online", Form._statusBar.Panels[4].Text);
				Assert.Contains("axis 1", AppBase.app.AppTransact("ver", true, true));
			}
			finally
			{
				Reconnect(directory);
			}
		}

		[Fact]
		public void StartWithNoPortThereComesUpOfflineThenDoneConnects()
		{
			string directory = Environment.CurrentDirectory;
			bool offlineBehindDialog = false;
			try
			{
				// Saved settings name a port that is not there; the stand-in's COM7 is in the
				// working folder, where the dialog looks for ports.
				CDriversContainer.settings.port = "COM9";
				AppBase.app.SaveCommunicationParam("\\0");
				Environment.CurrentDirectory = program.Dir;
				// A fresh window's menu.
				Form.SetOfflineMenue(true);
				using (WhenOpen<CommSetForm>(delegate(CommSetForm dialog)
				{
					offlineBehindDialog = !AppBase.app.Online && Form._statusBar.Panels[4].Text == "Offline";
					ProgramFixture.Member(dialog, "btnConnect_Click", dialog, EventArgs.Empty);
					return true;
				}))
					ProgramFixture.Member(Form, "MainForm_Load", Form, EventArgs.Empty);
				ProgramFixture.Pump(100);

				Assert.True(offlineBehindDialog);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Axis 0", Form.toolBarButtonAxis.Text);
				Assert.Equal("Go Offline (Ctrl+S)", Form.mainMenu.MenuItems[2].MenuItems[1].Text);
			}
			finally
			{
				Reconnect(directory);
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
				axes.MenuItems[0].PerformClick();
			}
			Assert.Equal("-->", AppBase.app.Prompt);
		}

		[Fact]
		public void TerminalCommandShowsReplyAndFreshPrompt()
		{
			program.Click("Terminal_menuItemClear_Click");
			Assert.Equal("-->", Form.textBoxTerminal.Text);

			Enter("KP");
			Enter("nosuch");
			// Nothing typed since the reply: Undo leaves the screen as it is.
			program.Click("Terminal_menuItemUndo_Click");

			Assert.Equal(new[] { "-->KP", "1200", "-->nosuch", "ERR: unknown command", "-->" }, Form.textBoxTerminal.Lines);
		}

		[Fact]
		public void HistoryRecallsCommandsAndF12SendsThePrevious()
		{
			program.Click("Terminal_menuItemClear_Click");
			Enter("KP");
			Enter("SPEED");

			Key(Keys.Up);
			Assert.Equal("-->SPEED", LastLine);
			Key(Keys.Up);
			Assert.Equal("-->KP", LastLine);
			Key(Keys.Down);
			Assert.Equal("-->SPEED", LastLine);
			Key(Keys.Escape);
			Assert.Equal("-->", LastLine);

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
				Assert.Contains(">>>> OFFLINE", Form.textBoxTerminal.Text);
				Assert.DoesNotContain("1200", Form.textBoxTerminal.Text);

				Key(Keys.Control | Keys.S);
				Assert.True(AppBase.app.Online);
				Assert.Equal("Online", Form._statusBar.Panels[4].Text);
				Assert.Equal("Go Offline (Ctrl+S)", Form.mainMenu.MenuItems[2].MenuItems[1].Text);
			}
			finally
			{
				if (!AppBase.app.Online)
					Reconnect(Environment.CurrentDirectory);
			}
		}

		[Fact]
		public void AsynchronousModeSendsKeysAndShowsTheDrivesEcho()
		{
			program.Click("Terminal_menuItemClear_Click");
			program.Click("menuItemAsynchronous_Click");
			try
			{
				Assert.True(AppBase.app.AsyncCommunication);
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

		[Fact]
		public void WatchShowsItsValueInEachFormatAndMasked()
		{
			string map = Path.Combine(program.Dir, "job7.map");
			File.WriteAllLines(map, new[] { "00000100   _speed", "00000102   _axis" });
			MapFileManager mapFile = (MapFileManager)ProgramFixture.Member(Form, "_MapFileManager");
			string mapBefore = mapFile.MapFilePath;
			object watches = ProgramFixture.Member(Form, "WatchMngr");
			ListView list = Form.listViewWatches;
			try
			{
				mapFile.MapFilePath = map;
				program.Click("menuItemAddWatch_Click");
				program.Click("menuItemAddWatch_Click");
				list.Items[0].Text = "op 100";
				list.Items[1].Text = "rd @_speed";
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
				Assert.Equal(new[] { "B10100101", "D165", "H00A5", "H00A5" }, shown);
				Assert.Equal("H00A5", list.Items[1].SubItems[1].Text);

				// Set Mask acts on the row the mouse went down on.
				ProgramFixture.Member(Form, "listViewWatches_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				using (WhenOpen<Form>(delegate(Form dialog)
				{
					if (dialog.GetType().Name != "frmChooseMask")
						return false;
					((RadioButton)ProgramFixture.Member(dialog, "radioButtonSetMask")).Checked = true;
					((TextBox)ProgramFixture.Member(dialog, "t")).Text = "hF";
					ProgramFixture.Member(dialog, "buttonOk_Click", dialog, EventArgs.Empty);
					return true;
				}))
					program.Click("menuItemSetWatchMask_Click");
				ProgramFixture.Member(watches, "Update", true);
				Assert.Equal("H5", list.Items[0].SubItems[1].Text);
			}
			finally
			{
				while (list.Items.Count > 0)
				{
					list.Items[0].Selected = true;
					program.Click("menuItemRemoveWatch_Click");
				}
				mapFile.MapFilePath = mapBefore;
			}
		}
	}
}
