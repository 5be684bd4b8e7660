/*
 * Runs scripts, function keys and editor actions through the main window's private handlers.
 * Results are read from the drive, the pad text, the status bar and the script.dat log in the user
 * folder. RunInPad presses Run, then pumps and polls until the pad's scriptThread is null, handing
 * each newly shown window to a callback so dialogs raised during the run can be answered. Tests
 * share one program through the Program collection, so each puts drive values, tabs, function keys
 * and pad text back as it found them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.WindowsClasses;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// Scripts, function keys, Compare Parameters and the script editor's aids, run as the main window runs them.
	/// </summary>
	[Collection("Program")]
	public class ScriptTests
	{
		private readonly ProgramFixture program;

		public ScriptTests(ProgramFixture program)
		{
			this.program = program;
		}

		private ScriptManager Pad
		{
			get { return (ScriptManager)program.Form.scriptManagerList[0]; }
		}

		private static string UserDir
		{
			get { return Path.Combine(AppBase.app.GetExePath(), "user"); }
		}

		private static string[] Log()
		{
			// The run's log, one entry per line: #PRINT text in upper case, and #NAME reads as
			// NAME=value.
			return File.ReadAllLines(Path.Combine(UserDir, "script.dat"));
		}

		/// <summary>
		/// Starts the text in the pad, then waits for the script thread to end,
		/// handing each window that opens meanwhile to the callback once.
		/// </summary>
		private void RunInPad(string text, Func<Form, bool> onWindow)
		{
			MainForm form = program.Form;
			StartInPad(text);
			List<Form> handled = new List<Form>();
			DateTime end = DateTime.Now.AddSeconds(20);
			// Waits at most 20 seconds; the assert after the loop fails if the thread is still
			// running.
			while (Pad.scriptThread != null && DateTime.Now < end)
			{
				ProgramFixture.Pump(20);
				// OpenForms is copied before walking it, because closing a form while the
				// collection is enumerated would throw.
				foreach (Form window in new List<Form>(EnumerateForms()))
					if (window != form && window.Visible && !handled.Contains(window) && onWindow != null && onWindow(window))
						handled.Add(window);
			}
			Assert.Null(Pad.scriptThread);
		}

		/// <summary>
		/// Puts the text in the pad and presses Run.
		/// </summary>
		private void StartInPad(string text)
		{
			// Selects the first tab and makes the pad current, so Run acts on this pad.
			program.Form._filler.SelectedIndex = 0;
			program.Form.CurrentScriptManager = Pad;
			Pad.Text = text;
			program.Click("buttonScriptGo_Click");
		}

		private static IEnumerable<Form> EnumerateForms()
		{
			foreach (Form window in Application.OpenForms)
				yield return window;
		}

		private static void Press(Form window, string buttonText)
		{
			// Only the window's direct controls are searched.
			foreach (Control control in window.Controls)
				if (control is Button && control.Text == buttonText)
					window.Invoke((MethodInvoker)delegate { ((Button)control).PerformClick(); });
		}

		[Fact]
		public void ScriptSetsWaitsForSkipsLoopsAndLogsDriveValuesOnAFreshInstall()
		{
			// Removes the user folder, so the run itself has to create it and the log.
			if (Directory.Exists(UserDir))
				Directory.Delete(UserDir, true);

			// POS is waited on until it reaches 600 and then logged; KP>1000 skips the #PRINT. The
			// loop logs KI=50, raises KI to 70, logs KI=70, then KI>=60 skips #GOTO raise and the
			// run ends at done.
			RunInPad("; a fresh install has no user folder yet\n" +
				"KI=50\nPOS=0\nTARGET=600\n#WAITFOR POS>=600\n#POS\n" +
				"#SKIPIF KP>1000\n#PRINT low gain\n" +
				"#LABEL again\n#KI\n#SKIPIF KI>=60\n#GOTO raise\n#GOTO done\n" +
				"#LABEL raise\nKI=70\n#GOTO again\n#LABEL done\nKI=50\n", null);

			Assert.Equal(new[] { "POS=600", "KI=50", "KI=70" }, Log());
			// The status bar reads Script off once the run has ended.
			Assert.Equal("Script off", program.Form._statusBar.Panels[0].Text);
		}

		[Fact]
		public void RunSelectionRunsOnlyTheSelectedLine()
		{
			Pad.Text = "KI=51\nKI=52\nKI=53";
			Pad.Select(6, 6);	// "KI=52" and its line end
			program.Form.CurrentScriptManager = Pad;
			program.Click("menuItemScriptRunSelection_Click");
			DateTime end = DateTime.Now.AddSeconds(20);
			while (Pad.scriptThread != null && DateTime.Now < end)
				ProgramFixture.Pump(20);
			// KI is read before being set back to 50, so later tests start from 50.
			string ki = AppBase.app.AppTransact("KI", true, true).Trim();
			AppBase.app.AppTransact("KI=50", true, true);
			Pad.Clear();
			Assert.Equal("52", ki);
		}

		[Fact]
		public void FailingLinesShowTheErrorDialogYesGoesOnAndNoStopsTheRun()
		{
			// The old log is removed so only this run's lines remain in it.
			File.Delete(Path.Combine(UserDir, "script.dat"));
			List<string> messages = new List<string>();
			string[] answers = { "Yes", "No" };

			RunInPad("#GOTO nowhere\n#PRINT after goto\nFOO=1\n#PRINT after foo\n", delegate(Form window)
			{
				if (window.Text != "Script Error")
					return false;
				foreach (Control control in window.Controls)
					if (control is Label)
						messages.Add(control.Text);
				// Each dialog's label text is added before pressing, so the count picks Yes for
				// the first dialog and No for the second.
				Press(window, answers[messages.Count - 1]);
				return true;
			});

			Assert.Equal(2, messages.Count);
			Assert.Contains("#GOTO nowhere", messages[0]);
			// The label name appears upper-cased in the message.
			Assert.Contains("Failed to locate the Label \"NOWHERE\"", messages[0]);
			Assert.Contains("FOO=1", messages[1]);
			Assert.Contains("ERR: unknown parameter", messages[1]);
			// Yes after the failed #GOTO goes on to the next #PRINT, and No after FOO=1 stops
			// before the last one.
			Assert.Equal(new[] { "AFTER GOTO" }, Log());
			// The failing line stays selected in the pad.
			Assert.Equal("FOO=1", Pad.SelectedText);
		}

		[Fact]
		public void PadLogInAScriptRunFromThePadLeavesThePadAndLoggingGoesOn()
		{
			File.Delete(Path.Combine(UserDir, "script.dat"));
			string script = "#PRINT one\n#PADLOG\n#PRINT after padlog\n#KI\n";

			RunInPad(script, null);
			string text = Pad.Text;
			Pad.Clear();

			Assert.Equal("Script off", program.Form._statusBar.Panels[0].Text);
			Assert.Equal(script, text);
			// #KI still logs after #PADLOG, and the pad keeps the script text unchanged.
			Assert.Equal(new[] { "ONE", "AFTER PADLOG", "KI=50" }, Log());
		}

		[Fact]
		public void StopEndsAWaitOnTheDriveAndShowsNoException()
		{
			MainForm form = program.Form;
			// Clears the terminal so the text left after Stop can be compared whole.
			program.Click("Terminal_menuItemClear_Click");
			StartInPad("#WAITFOR POS>=100000\n");
			ProgramFixture.Pump(300);
			bool waiting = Pad.scriptThread != null;
			program.Click("buttonScriptStop_Click");
			ProgramFixture.Pump(300);
			string terminal = form.textBoxTerminal.Text;
			Pad.Clear();

			Assert.True(waiting);
			// Only the prompt is left, so Stop wrote nothing else to the terminal.
			Assert.Equal("-->", terminal);
		}

		[Fact]
		public void DumpsInTwoTabsComparedShowTheChangedValueInThePad()
		{
			MainForm form = program.Form;
			form._filler.SelectedIndex = 0;
			// Dumps the drive's parameters into the first tab's pad.
			program.Click("buttonScriptDump_Click");
			// Each version line is kept whole, though the second starts with a letter of the first.
			Assert.Equal(new[] { ";SEP drive stand-in", ";Software version 1.0 axis 0" }, new[] { Pad.Lines[1], Pad.Lines[2] });
			program.Click("menuItemAddTab_Click");
			// The second tab's dump is taken with KP at 1300, and KP goes back to 1200 afterwards.
			AppBase.app.AppTransact("KP=1300", true, true);
			program.Click("buttonScriptDump_Click");
			AppBase.app.AppTransact("KP=1200", true, true);

			using (ProgramFixture.WhenOpen<FormScriptCompare>(delegate(FormScriptCompare window)
			{
				((ComboBox)ProgramFixture.Member(window, "comboBoxScript1")).SelectedIndex = 0;
				((ComboBox)ProgramFixture.Member(window, "comboBoxScript2")).SelectedIndex = 1;
				((Button)ProgramFixture.Member(window, "buttonOk")).PerformClick();
				return true;
			}))
				program.Click("menuItemCompareScripts_Click");
			string[] result = Pad.Lines;

			// The added tab is removed and the pad cleared before asserting, so a failed assert
			// still leaves the shared window as it was.
			form._filler.SelectedIndex = 1;
			program.Click("menuItemRemoveTab_Click");
			form._filler.SelectedIndex = 0;
			Pad.Clear();

			Assert.Equal(";Pad and Script1", result[1]);
			int diff = Array.IndexOf(result, ";********SECTION DIFFERENCE***********");
			// The two lines after the difference heading are the KP values of both dumps; they are
			// sorted because their order is not checked.
			string[] changed = { result[diff + 1], result[diff + 2] };
			Array.Sort(changed);
			Assert.Equal(new[] { ";KP=1200", ";KP=1300" }, changed);
			int equal = Array.IndexOf(result, ";********SECTION EQUAL***********");
			// KI=50 is the same in both dumps, so it is listed after the equal heading.
			Assert.True(Array.IndexOf(result, ";KI=50") > equal);
		}

		[Fact]
		public void FunctionKeyRunsItsCommandSequenceInTheTerminalAndComesBackAtTheNextStart()
		{
			MainForm form = program.Form;
			// Slot 2 belongs to F3: commands separated by |, with the button captioned Gain.
			form.ScriptAssignInfo[2].cmd = "KP=1250|KP";
			form.ScriptAssignInfo[2].btnName = "Gain";
			form.ScriptAssignInfo[2].ScriptChosen = false;

			// F3 through the form's KeyDown handler sends each command to the terminal in turn, so
			// the terminal shows KP=1250, then KP and its answer 1250.
			ProgramFixture.Member(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.F3));
			string terminal = form.textBoxTerminal.Text;
			AppBase.app.AppTransact("KP=1200", true, true);
			Assert.EndsWith("KP=1250\n-->KP\n1250\n-->", terminal);

			// Calling with false stores the keys; the slot is then wiped, and calling with true
			// loads them back as the next start would.
			ProgramFixture.Member(form, "SaveLoadFkeys", false);
			form.ScriptAssignInfo[2] = new MainForm.SCRIPT_ASSIGN_INFO();
			ProgramFixture.Member(form, "SaveLoadFkeys", true);
			string cmd = form.ScriptAssignInfo[2].cmd;
			string label = form.toolBarButtonf3.Text;
			string unassigned = form.toolBarButtonf4.Text;

			// Slot and button captions are reset to F1 to F10 before the asserts, so a failure
			// leaves them as the other tests expect.
			form.ScriptAssignInfo[2] = new MainForm.SCRIPT_ASSIGN_INFO();
			ToolBarButton[] keys = { form.toolBarButtonf1, form.toolBarButtonf2, form.toolBarButtonf3, form.toolBarButtonf4,
				form.toolBarButtonf5, form.toolBarButtonf6, form.toolBarButtonf7, form.toolBarButtonf8, form.toolBarButtonf9,
				form.toolBarButtonf10 };
			for (int i = 0; i < keys.Length; i++)
				keys[i].Text = "F" + (i + 1);
			Assert.Equal("KP=1250|KP", cmd);
			Assert.Equal("Gain", label);
			// A key with nothing assigned keeps its F caption.
			Assert.Equal("F4", unassigned);
		}
			[Fact]
		public void AutoCompleteInsertsTheCommandChosenWithEnterAndTheKeyIsNotTyped()
		{
			MainForm form = program.Form;
			MenuItem autoComplete = (MenuItem)ProgramFixture.Member(form, "menuItemAutoComplete");
			Control list = (Control)ProgramFixture.Member(form, "listBoxIntellisense");
			form._filler.SelectedIndex = 0;
			form.CurrentScriptManager = Pad;
			Pad.Clear();
			// The item starts checked while completion is off: the first click turns it off, the second on.
			ProgramFixture.Member(form, "menuItemAutoComplete_Click", autoComplete, EventArgs.Empty);
			ProgramFixture.Member(form, "menuItemAutoComplete_Click", autoComplete, EventArgs.Empty);

			// Each key as the script box passes it: KeyDown first, then the character typed.
			ProgramFixture.Member(form, "scriptManager_KeyDown", Pad, new KeyEventArgs(Keys.D3 | Keys.Shift));
			Pad.SelectedText = "#";
			bool opened = list.Visible;
			// Shift before a capital letter leaves the list open.
			ProgramFixture.Member(form, "scriptManager_KeyDown", Pad, new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
			foreach (char c in "Wa")
			{
				// A letter's key code is its upper-case character.
				ProgramFixture.Member(form, "scriptManager_KeyDown", Pad, new KeyEventArgs((Keys)char.ToUpper(c)));
				Pad.SelectedText = c.ToString();
			}
			KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
			// Enter takes the list's match for #Wa and replaces the typed text with #WAITFOR.
			ProgramFixture.Member(form, "scriptManager_KeyDown", Pad, enter);
			string text = Pad.Text;
			bool closed = !list.Visible;

			// Turns completion off again and sets the item checked, as it started.
			ProgramFixture.Member(form, "menuItemAutoComplete_Click", autoComplete, EventArgs.Empty);
			autoComplete.Checked = true;
			Pad.Clear();
			Assert.True(opened);
			Assert.True(closed);
			Assert.Equal("#WAITFOR", text);
			// SuppressKeyPress keeps the Enter from also adding a line break.
			Assert.True(enter.SuppressKeyPress);
		}

		[Fact]
		public void CtrlFFindNextSelectsEachMatchAndReplaceReplacesIt()
		{
			MainForm form = program.Form;
			form._filler.SelectedIndex = 0;
			form.CurrentScriptManager = Pad;
			Pad.Text = "SPEED=1000\nKP=1000\n";
			// The caret starts at the beginning, so the first match found is the earliest one.
			Pad.Select(0, 0);
			ProgramFixture.Member(form, "scriptManager_KeyDown", Pad, new KeyEventArgs(Keys.Control | Keys.F));
			FindReplace find = null;
			foreach (Form window in EnumerateForms())
				if (window is FindReplace)
					find = (FindReplace)window;
			((TextBox)ProgramFixture.Member(find, "textBoxFind")).Text = "1000";
			((TextBox)ProgramFixture.Member(find, "textBoxReplace")).Text = "1500";

			ProgramFixture.Member(find, "buttonFindNext_Click", find, EventArgs.Empty);
			int first = Pad.SelectionStart;
			ProgramFixture.Member(find, "buttonFindNext_Click", find, EventArgs.Empty);
			int second = Pad.SelectionStart;
			ProgramFixture.Member(find, "buttonReplace_Click", find, EventArgs.Empty);
			ProgramFixture.Member(find, "buttonFindNext_Click", find, EventArgs.Empty);
			int wrapped = Pad.SelectionStart;
			string text = Pad.Text;

			find.Close();
			Pad.Clear();
			// 1000 is found first at 6 in SPEED=1000 and then at 14 on the next line. Replace
			// changes the second, selected match, and the next Find Next wraps back to 6.
			Assert.Equal(new[] { 6, 14, 6 }, new[] { first, second, wrapped });
			Assert.Equal("SPEED=1000\nKP=1500\n", text);
		}
	}
}
