/*
 * Runs the script editor tabs, the watch list and the function-key shortcuts of the main form. Key
 * presses in any editor drive an autocomplete list that '#' (Shift+D3) opens. The list filters on
 * the letters typed after it and inserts its choice on Enter, Tab or Space. Scripts run on their
 * own thread: CurrentScriptManager is the tab being edited and CurrentRunningScript is the tab
 * whose thread was last started, so Go, Pause and Stop act on the thread even after the user
 * switches tabs. scriptManagerList is kept index for index with the tabs of _filler, and tab 0 is
 * the pad that shortcuts, comparisons and pad-opening methods write into. Watch masks and formats
 * are kept in lists parallel to the rows of listViewWatches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;
using System.Runtime.CompilerServices;
using System.IO;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;

using CALDEVIA.SEP_HMI.WindowsClasses;

using CALDEVIA.SEPSerialBase;

using CALDEVIA.SEP_HMI.ClassInfo;

using CALDEVIA.SEP_HMI.Intillisense;



namespace CALDEVIA.SEP_HMI.Forms
{
	#region MainForm

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Keeps the typed buffer in step with what the user enters while the list is open, so each
		/// new letter re-selects the first matching item. Up and Down are consumed here while the
		/// list is shown, so the caret does not move.
		/// </summary>
		private void scriptManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)  
		{

			// This is the caret index, but the final branch reuses the variable as its loop
			// counter.
			int selectionStart = CurrentScriptManager.SelectionStart;
			string precedingChar = "";
			// At the start of the text there is no preceding character, so a Backspace there can
			// never count as deleting a '#'.
			if (selectionStart > 0)
				precedingChar = CurrentScriptManager.Text.Substring(selectionStart - 1, 1); 
			
			// these are for Ctrl+F
			if (e.Control && e.KeyCode == Keys.F)
			{
				// Each Ctrl+F opens a new modeless FindReplace on the current editor, seeded with
				// the selected text.
				FindReplace frf = new FindReplace(CurrentScriptManager,CurrentScriptManager.SelectedText);
				frf.Show();
			}

			// Only opening the list depends on AutoCompleteEnabled. The same keys while it is open
			// close it and drop the typed letters.
			if (e.KeyCode == Keys.D3 && e.Shift && AutoCompleteEnabled)
			{
				if (!listBoxIntellisense.Visible)
				{
					// The caret position is in the editor's client coordinates, so the form
					// offsets of the tab control are added below.
					Point Location = CurrentScriptManager.GetPositionFromCharIndex(CurrentScriptManager.SelectionStart); 
					// The list is placed at the caret position, offset from the tab control by
					// 10 pixels horizontally and by 23 pixels vertically.
					listBoxIntellisense.Location = new Point(_filler.Left + 10 + Location.X, _filler.Top + 23 + Location.Y);
					listBoxIntellisense.BringToFront();
					listBoxIntellisense.Show();
				}
				else // if listbox is visible
				{
					listBoxIntellisense.Hide();
					typed = "";
				}
			}
			else if (e.KeyCode == Keys.Back)
			{
				// Backspace removes the last buffered letter so the match stays in line with the
				// text. If the character being deleted is the '#' that opened the list, the list
				// and tooltip close.
				if (typed.Length > 0)
				{
					typed = typed.Substring(0, typed.Length - 1);
				}
				if (precedingChar == "#")
				{
					showIntellisenseToolTip(false);
					listBoxIntellisense.Hide();
				}
			} // the next two (up and down) are if the box is visible.
			else if (e.KeyCode == Keys.Up)
			{
				// Selection stops at the first item rather than wrapping, and wordMatched is
				// raised so the tooltip shows the highlighted item.
				if (listBoxIntellisense.Visible)
				{
					wordMatched = true;
					if (listBoxIntellisense.SelectedIndex > 0)
						listBoxIntellisense.SelectedIndex--;
					showIntellisenseToolTip(true);
					e.Handled = true;
					return;
				}
			}
			else if (e.KeyCode == Keys.Down)
			{
				if (listBoxIntellisense.Visible)
				{
					wordMatched = true;
					// The bound is Count - 1, so Down on the last item leaves the selection there.
					if (listBoxIntellisense.SelectedIndex < listBoxIntellisense.Items.Count - 1)
						listBoxIntellisense.SelectedIndex++;
					showIntellisenseToolTip(true);
					e.Handled = true;
					return;
				}
			}

				// up,down,left,right,enter
			else if (e.KeyValue < 48 || (e.KeyValue >= 58 && e.KeyValue <= 64) 
				|| (e.KeyValue >= 91 && e.KeyValue <= 96) || e.KeyValue > 122)
			{
				
				// Shift alone changes no list: it comes before '#' and capital letters.
				if (listBoxIntellisense.Visible && e.KeyCode != Keys.ShiftKey)
				{
					// 13 is the enter key, in which case we'll leave to prevent from writing the enter
					//9 is the tab
					if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab
                        || e.KeyCode == Keys.Space)
					{
						// wordMatched is raised only around selectItem, which inserts the
						// highlighted item. SuppressKeyPress keeps the Enter, Tab or Space itself
						// out of the text.
						wordMatched = true;
						selectItem();
						typed = "";
						wordMatched = false;
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
					// Any other key in this range while the list is open, such as Left, Right or a
					// code in 58–64 or 91–96, closes the list. If the list is hidden, these keys
					// change nothing here.
					showIntellisenseToolTip(false);
                    listBoxIntellisense.Hide();
					return;
				}
			}

			else
			{
				// Reached for key codes 48–57, 65–90 and 97–122. (char)KeyValue gives the
				// uppercase letter for a letter key, but both sides are lowered before comparing.
				// For example, typing A then B makes typed "AB", and the first item starting with
				// "ab" is selected. If none matches, wordMatched stays false and the selection is
				// unchanged.
				if (listBoxIntellisense.Visible)
				{
					char c = (char)e.KeyValue;
					typed += c;
					wordMatched = false;
					for (selectionStart = 0; selectionStart < listBoxIntellisense.Items.Count; selectionStart++)
					{
						if (listBoxIntellisense.Items[selectionStart].ToString().ToLower().StartsWith(typed.ToLower()))
						{
							wordMatched = true;
							listBoxIntellisense.SelectedIndex = selectionStart;
							break;
						}
					}
					showIntellisenseToolTip(false);
				}
				else
				{
					// With the list closed, the buffer is emptied so old letters are not used the
					// next time the list opens.
					showIntellisenseToolTip(false);
					typed = "";
				}
			}
		}

		/// <summary>
		/// Attached to every editor in CreateNewScript.
		/// </summary>
		private void scriptManager_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)  
		{
		}

		/// <summary>
		/// A suspended thread of the tab being edited is resumed in Continue mode rather than
		/// restarted. Any other live script is stopped, and the code waits BuffAdvWait_TIMEOUT
		/// before a new thread starts on the current tab.
		/// </summary>
		private void ScriptGo()
		{
			if (CurrentRunningScript != null && CurrentRunningScript.scriptThread != null)
			{
				if (CurrentRunningScript == CurrentScriptManager && CurrentRunningScript.scriptThread.ThreadState == System.Threading.ThreadState.Suspended)
				{
					CurrentRunningScript._SuspendedState = ScriptManager.SuspendedState.Continue;
					CurrentRunningScript.scriptThread.Resume();
					ChangeRunStateVisual(1);
					return;
				}
				else
				{
					ScriptStop();
					System.Threading.Thread.Sleep(AppBase.app.BuffAdvWait_TIMEOUT);
				}
			}

			// A finished Thread cannot be started again, so every run gets a new thread running
			// RunScript.
			CurrentScriptManager.scriptThread = new System.Threading.Thread(new ThreadStart(CurrentScriptManager.RunScript));
			CurrentScriptManager.scriptThread.Name = "Script Thread";
			CurrentScriptManager.scriptThread.Priority = System.Threading.ThreadPriority.Normal;
			CurrentScriptManager.scriptThread.Start();
			// Recorded after the start so that Stop and Pause target this thread even if another
			// tab is selected later.
			CurrentRunningScript = CurrentScriptManager;

			ChangeRunStateVisual(1);
		}

		private void ScriptLoad()
		{
			// Nothing is opened when the dialog is cancelled. A false result from OpenFile shows a
			// message.
			if (openFileDialogScript.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
				if (!CurrentScriptManager.OpenFile(openFileDialogScript.FileName))
					MessageBox.Show("File does not exist", "File Open Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void ScriptOpenOnPad(string fileName)
		{
			// Tab 0 is the pad. Both the current manager and the visible tab are switched to it
			// before its file is loaded.
			CurrentScriptManager = (ScriptManager)scriptManagerList[0];
			_filler.SelectedIndex = 0;
			(scriptManagerList[0] as ScriptManager).OpenFile(fileName);
		}

		public void ScriptTextOpenOnPad(string text)
		{
			// Same as ScriptOpenOnPad, but the pad text is replaced directly, with no file read.
			CurrentScriptManager = (ScriptManager)scriptManagerList[0];
			_filler.SelectedIndex = 0;
			(scriptManagerList[0] as ScriptManager).Text = text;
		}

		private void ScriptSave()
		{
			if (saveFileDialogScript.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
				CurrentScriptManager.SaveFile(saveFileDialogScript.FileName);	
		}

		/// <summary>
		/// CurrentRunningScript is not cleared here, so each later ScriptGo passes through this
		/// stop and its wait again. With no script ever started, the null reference is caught by
		/// the empty handler.
		/// </summary>
		private void ScriptStop()
		{
			try
			{
				ChangeRunStateVisual(3);
				
				// A thread running a wait command is woken by the abort itself: Mono's runtime fails when a
				// waiting thread is interrupted and aborted at once.
				if (CurrentRunningScript.scriptThread.ThreadState == System.Threading.ThreadState.Suspended)
				{
					// if the thread was suspended waiting for user, let it rip
					CurrentRunningScript.scriptThread.Resume();
				}
				// Join blocks the UI thread until the aborted script thread has ended, so the
				// following collection runs after the thread is gone.
				CurrentRunningScript.scriptThread.Abort();
				CurrentRunningScript.scriptThread.Join();
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			catch (Exception e)
			{
			}
		}

		private void buttonScriptLoad_Click(object sender, System.EventArgs e)
		{ 
			ScriptLoad();
		}

		/// <summary>
		/// Marks the current manager active, not necessarily the sender.
		/// </summary>
		private void scriptManager_Enter(object sender, System.EventArgs e)
		{
			CurrentScriptManager.SetActive(true);
		}

		private void buttonScriptSave_Click(object sender, System.EventArgs e)
		{
			ScriptSave();
		}

		private void buttonScriptGo_Click(object sender, System.EventArgs e)
		{
			ScriptGo();
		}

		private void buttonScriptStop_Click(object sender, System.EventArgs e)
		{
			ScriptStop();
		}

		/// <summary>
		/// First press on a running script sets Suspend and leaves the thread to act on it. Later
		/// presses set RunOneCommand and resume, stepping one command at a time. Resume on a thread
		/// that is not suspended throws, and the empty handler swallows that.
		/// </summary>
		private void buttonScriptPause_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CurrentRunningScript != null && CurrentRunningScript.scriptThread != null)
				{
					if (CurrentRunningScript._SuspendedState == ScriptManager.SuspendedState.Continue)
						CurrentRunningScript._SuspendedState = ScriptManager.SuspendedState.Suspend;
					else
					{
						CurrentRunningScript._SuspendedState = ScriptManager.SuspendedState.RunOneCommand;
						CurrentRunningScript.scriptThread.Resume();
					}
				}
				else
				{
					// Set before the thread starts, so it stops before the first command.
					CurrentScriptManager._SuspendedState = ScriptManager.SuspendedState.RunOneCommand;
					ScriptGo();
				}
			}
			catch (Exception e1)
			{
			}
		}

		private void buttonScriptClear_Click(object sender, System.EventArgs e)
		{ 
			clearScript();
		}

		private void clearScript()
		{
			// The script is stopped before the text is cleared, so no thread runs on an emptied
			// editor.
			ScriptStop();
			CurrentScriptManager.Clear();
		}

		private void menuItemScriptGo_Click(object sender, System.EventArgs e)
		{
			ScriptGo();
		}

		/// <summary>
		/// Narrows the run to the selected lines by matching the first selected line's text against
		/// the script lines, then starts the current tab. The first line with identical text wins,
		/// so a repeated line picks its earliest occurrence.
		/// </summary>
		private void menuItemScriptRunSelection_Click(object sender, System.EventArgs e)
		{
			string selSelection = CurrentScriptManager.SelectedText;
			string[] lineArray = selSelection.Split('\n');
			int adjust = 0; // if we select lines such as if there is no line until the cursor...
			if (lineArray[lineArray.Length - 1] == "") adjust = 1;

			for (int i = 0; i < CurrentScriptManager.Lines.Length; ++i)
			{
				// If no script line equals the first selected line, the range fields keep their
				// previous values and the run still starts.
				if (lineArray[0] == CurrentScriptManager.Lines[i])
				{
					CurrentScriptManager._SetLinesToRun.receivedStartLineIndex = i;
					CurrentScriptManager._SetLinesToRun.receivedEndLineIndex = i + lineArray.Length - adjust;
					break;
				}
			}
			ScriptGo();
		}

		private void menuItemScriptStop_Click(object sender, System.EventArgs e)
		{ 
			ScriptStop();
		}

		private void buttonScriptDump_Click(object sender, System.EventArgs e)
		{ 
			// The script thread is stopped and the code waits first, so the dump does not share
			// the link with a running script.
			ScriptStop(); 
			System.Threading.Thread.Sleep(AppBase.app.BuffAdvWait_TIMEOUT);
			_statusBar.Panels[0].Text = "Executing DUMP command...";
			// ExecuteDump runs on the UI thread and holds the message loop, so the status text is
			// painted now or it would not appear until the dump ends.
			this.Update();
			CurrentScriptManager.ExecuteDump();
			_statusBar.Panels[0].Text = "Script off";
		}

		private void buttonScriptDriveEESave_Click(object sender, System.EventArgs e)
		{ 
			// Same sequence as the dump button, with the save command.
			ScriptStop();
			System.Threading.Thread.Sleep(AppBase.app.BuffAdvWait_TIMEOUT);
			_statusBar.Panels[0].Text = "Executing SAVE command...";			
			this.Update();
			CurrentScriptManager.ExecuteSave();
			_statusBar.Panels[0].Text = "Script off";		
		}

		private void menuItemScriptLoad_Click(object sender, System.EventArgs e)
		{ 
			ScriptLoad();
		}

		private void menuItemScriptSave_Click(object sender, System.EventArgs e)
		{ 
			ScriptSave();
		}

		private void menuItemScriptClear_Click(object sender, System.EventArgs e)
		{ 
			clearScript();
		}

		private void menuItemAutoComplete_Click(object sender, EventArgs e)
		{
			// The check mark and AutoCompleteEnabled are flipped together, so the menu always
			// shows the current setting.
			if (((MenuItem)sender).Checked)
			{
				AutoCompleteEnabled = false;
				((MenuItem)sender).Checked = false;
			}
			else
			{
				AutoCompleteEnabled = true;
				((MenuItem)sender).Checked = true;
			}
		}

		private void menuItemScriptBackColor_Click(object sender, System.EventArgs e)
		{
			FancyColorDialog.ColorForm cdlg = new FancyColorDialog.ColorForm();
			cdlg.ShowDialog();
			// The colour is stored app-wide and applied to every tab, including ones created later
			// through SetScriptColors. The dialog is disposed whether or not it was accepted.
			if (cdlg.DlgResult)
			{
				AppBase.app.ScriptBackgroundColor = cdlg.color;
				for (int i = 0; i < scriptManagerList.Count; ++i)
				{
					SetScriptColors((ScriptManager)scriptManagerList[i]);
				}
			}
			cdlg.Dispose();
		}

		private void menuItemScriptTextColor_Click(object sender, System.EventArgs e)
		{
			FancyColorDialog.ColorForm cdlg = new FancyColorDialog.ColorForm();
			cdlg.ShowDialog();
			if (cdlg.DlgResult)
			{
				AppBase.app.ScriptTextColor = cdlg.color;
				for (int i = 0; i < scriptManagerList.Count; ++i)
				{
					SetScriptColors((ScriptManager)scriptManagerList[i]);
				}
			}
			cdlg.Dispose();
		}

		public void SetScriptColors(ScriptManager SM)
		{
			SM.BackColor = AppBase.app.ScriptBackgroundColor;
			SM.ForeColor = AppBase.app.ScriptTextColor;
		}


		private void menuItemAssignScript_Click(object sender, System.EventArgs e)
		{
			(new ScriptAssignForm()).ShowDialog();
		}


		private void menuItemCompareScripts_Click(object sender, EventArgs e)
		{
			CompParams();
		}

		private void CompParams()
		{
			FormScriptCompare form = new FormScriptCompare();
            // Index_For_Compare is the tab index last set by _filler_SelectedIndexChanged.
            form.CurrScriptIdx = Index_For_Compare;
			this.Update();
			// The comparison result overwrites the pad text, and the pad becomes the current tab.
			if (form.ShowDialog() == DialogResult.OK)
			{
				(scriptManagerList[0] as ScriptManager).Text = form.CompareResult;
				CurrentScriptManager = (ScriptManager)scriptManagerList[0];
                _filler.SelectedIndex = 0;
			}
		}

		private void menuItemScriptCut_Click(object sender, EventArgs e)
		{
			CurrentScriptManager.Cut();
		}

		private void menuItemScriptCopy_Click(object sender, EventArgs e)
		{
			CurrentScriptManager.Copy();
		}

		private void menuItemScriptPaste_Click(object sender, EventArgs e)
		{
			CurrentScriptManager.Paste();
		}

		private void menuItemScriptUndo_Click(object sender, EventArgs e)
		{
			if (CurrentScriptManager.CanUndo)
			{
				CurrentScriptManager.Undo();
				// The undo buffer is cleared after each undo, so at most one step can be undone
				// before new edits are made.
				CurrentScriptManager.ClearUndo();
			}
		}

		private void menuItemScriptSelectAll_Click(object sender, EventArgs e)
		{
			CurrentScriptManager.SelectAll();
		}

		private void listViewWatches_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// A click on the first column header sets all watch checks, unless all watches with
			// variables are already checked, in which case it clears them.
			if (e.Column == 0)
			{
				if (WatchMngr.AllWatchesWithVarsChecked())
					WatchMngr.ClearWatchChecks();
				else
					WatchMngr.SetWatchChecks(true);
			}
		}

		private void StopWatchesThread()
		{
			// WatchInProcess is cleared and the watches emptied before the thread ends. A
			// suspended thread is resumed first so that Abort can proceed, and Join waits up to
			// 2000 ms.
			WatchMngr.WatchInProcess = false;
			WatchMngr.ClearWatches(true, true, true);
			if (WatchMngr.watchThread != null)
			{
				if (WatchMngr.watchThread.ThreadState == System.Threading.ThreadState.Suspended)
					WatchMngr.watchThread.Resume();
				WatchMngr.watchThread.Abort();
				WatchMngr.watchThread.Join(2000);
			}
		}

		internal bool StartWatchesThread()
		{
			// A thread is created only while watchThread is null; otherwise nothing starts and
			// false is returned. Background status means the thread does not keep the process
			// alive.
			if (WatchMngr.watchThread == null)
			{
				WatchMngr.WatchInProcess = true;
				WatchMngr.watchThread = new System.Threading.Thread(
					new ThreadStart(WatchMngr.watchFunction));
				WatchMngr.watchThread.Name = "Watch Thread";
				WatchMngr.watchThread.IsBackground = true;
				WatchMngr.watchThread.Priority = System.Threading.ThreadPriority.Lowest;
				WatchMngr.watchThread.Start();
				return true;
			}
			return false;
		}

		public void ChangeWatchThreadStatus(int status)
		{
			object[] param = new object[]{status};
			// Callers on other threads go through BeginInvoke, which queues the change on the UI
			// thread and returns without waiting for it.
			if (InvokeRequired)
				this.BeginInvoke(new InvokeWatchDelegate(this.InvokeWatchStatusChange), param); 
			else
				InvokeWatchStatusChange(status);
		}

		internal void InvokeWatchStatusChange(int status)
		{
			try
			{
				// Status 1 stops watching, 2 restarts it and resumes the thread, and 3 refreshes
				// the display. Other values do nothing. Resuming a thread that is not suspended
				// throws ThreadStateException, which is ignored.
				switch (status)
				{
					case 1:
						WatchMngr.WatchInProcess = false;
						break;
					case 2:
						WatchMngr.WatchInProcess = true;
						WatchMngr.watchThread.Resume();
						break;
					case 3:
						WatchMngr.Update(true);
						break;
				}
			}
			catch (System.Threading.ThreadStateException)
			{
			}
		}

		private void textBoxValue_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The sender and click point are kept for ShowWatchMaskDlg, which places its dialog
			// there.
			WatchMenuSender = sender;
			WatchMenuLocation.X = e.X;
			WatchMenuLocation.Y = e.Y;
		}

		private void listViewWatches_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			WatchMenuSender = sender;
			// With no row selected, senderIndex keeps the row from an earlier click.
			if(listViewWatches.SelectedItems.Count>0)
				senderIndex = listViewWatches.SelectedItems[0].Index;
			WatchMenuLocation.X = e.X;
			WatchMenuLocation.Y = e.Y;
		}

		private void menuItemSetWatchMask_Click(object sender, System.EventArgs e)
		{	this.ShowWatchMaskDlg(); }

		private void menuItemWatchFormatBinary_Click(object sender, System.EventArgs e)
		{
			try
			{
				// WatchFormat is indexed like the list rows. With no row selected, the index
				// throws and the message box shows the exception.
				WatchMngr.WatchFormat[listViewWatches.SelectedItems[0].Index] = ((object)(WatchManager.WATCH_FORMAT.Binary));
			}
			catch(Exception ex)
			{				
				MessageBox.Show("Exception caught :\n\n"+ex.ToString(),"SEPLink Watch Error");
			}
		}

		private void menuItemWatchFormatDecimal_Click(object sender, System.EventArgs e)
		{
			try
			{
				WatchMngr.WatchFormat[listViewWatches.SelectedItems[0].Index] = ((object)(WatchManager.WATCH_FORMAT.Decimal));
			}
			catch(Exception ex)
			{				
				MessageBox.Show("Exception caught :\n\n"+ex.ToString(),"SEPLink Watch Error");
			}
		}

		private void menuItemWatchFormatHex_Click(object sender, System.EventArgs e)
		{
			try
			{
				WatchMngr.WatchFormat[listViewWatches.SelectedItems[0].Index] = ((object)(WatchManager.WATCH_FORMAT.Hexadecimal));
			}
			catch(Exception ex)
			{				
				MessageBox.Show("Exception caught :\n\n"+ex.ToString(),"SEPLink Watch Error");
			}
		}

		private void menuItemWatchFormatDefault_Click(object sender, System.EventArgs e)
		{
			try
			{
				WatchMngr.WatchFormat[listViewWatches.SelectedItems[0].Index] = ((object)(WatchManager.WATCH_FORMAT.Default));
			}
			catch(Exception ex)
			{				
				MessageBox.Show("Exception caught :\n\n"+ex.ToString(),"SEPLink Watch Error");
			}
		}

		private void menuItemAddWatch_Click(object sender, System.EventArgs e)
		{
			// A row, a mask and a format are added together, so the three lists keep the same
			// indexes.
			ListViewItem item = new ListViewItem("");
			item.SubItems.Add("");
			listViewWatches.Items.Add(item);
			this.NUM_WATCHES++;
            WatchMngr._WatchMaskList.AddMask();
            WatchMngr.WatchFormat.Add((object)(WatchManager.WATCH_FORMAT.Default));
			// Mono's list view lets no click reach an empty name, so the new row's name is opened
			// for typing here.
			item.BeginEdit();
		}

		private void menuItemRemoveWatch_Click(object sender, System.EventArgs e)
		{
			if (listViewWatches.SelectedItems.Count > 0)
			{
                // The mask and format are removed while SelectedItems[0] still refers to the row.
                // Removing the row first would change which item that is.
                WatchMngr._WatchMaskList.RemoveMask(listViewWatches.SelectedItems[0].Index);
                WatchMngr.WatchFormat.RemoveAt(listViewWatches.SelectedItems[0].Index);
				listViewWatches.Items.Remove(listViewWatches.SelectedItems[0]);

				this.NUM_WATCHES--;
			}
			else
				MessageBox.Show("Please choose an item to remove");
		}

		private void ShowWatchMaskDlg()
		{
			frmChooseMask f = new frmChooseMask();
			f.Location = listViewWatches.PointToScreen(WatchMenuLocation);
			// Works on the row from the last MouseDown, not on the current selection.
			string name = "Watch " + Convert.ToString(senderIndex);
			int index = (senderIndex);
			f.Text += " " + name;
            f.textBoxMask.Text = WatchMngr._WatchMaskList.getMask(index)._StrMaskValue;
			f.radioButtonSetMask.Checked = WatchMngr._WatchMaskList.getMask(index)._UseMask;
			f.radioButtonNoMask.Checked = !WatchMngr._WatchMaskList.getMask(index)._UseMask;
			f.textBoxMask.Enabled = WatchMngr._WatchMaskList.getMask(index)._UseMask;
			switch(f.ShowDialog())
			{
				case DialogResult.OK:
					if (f.radioButtonSetMask.Checked)
					{
                        WatchMngr._WatchMaskList.setUse(index, f.radioButtonSetMask.Checked);
						// A leading h or H marks hex, so "hFF" sets 255 and "255" sets 255. Text
						// that does not parse makes Convert.ToInt32 throw before setStrVal runs.
						if (f.textBoxMask.Text.IndexOf('h')==0 || f.textBoxMask.Text.IndexOf('H') ==0)
							WatchMngr._WatchMaskList.setVal(index, Convert.ToInt32(f.textBoxMask.Text.Substring(1), 16));
						else
							WatchMngr._WatchMaskList.setVal(index, Convert.ToInt32(f.textBoxMask.Text));
					}
					else
                        WatchMngr._WatchMaskList.setUse(index, f.radioButtonSetMask.Checked?true:false);
                    // The raw text is stored in both OK cases, so choosing no mask keeps what was
                    // typed for next time.
                    WatchMngr._WatchMaskList.setStrVal(index, f.textBoxMask.Text);
					break;
				case DialogResult.Cancel:
					break;
				default:
					break;
			}
		}

		private void _filler_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tab indexes map straight into scriptManagerList, which relies on the two staying in
			// the same order.
			CurrentScriptManager = (ScriptManager)scriptManagerList[(_filler.SelectedIndex)];
			Index_For_Compare = (_filler.SelectedIndex);
		}

		private void CreateNewScript(int index)
		{
			// Each new editor gets the shared context menu and the key and mouse handlers of this
			// form, so the autocomplete list works in every tab.
			scriptManagerList.Insert(index,new ScriptManager());
			((ScriptManager)scriptManagerList[index]).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			((ScriptManager)scriptManagerList[index]).AutoSize = true;
			SetScriptColors((ScriptManager)scriptManagerList[index]);
			((ScriptManager)scriptManagerList[index]).ContextMenu = this.contextMenuScript;
			((ScriptManager)scriptManagerList[index]).Cursor = System.Windows.Forms.Cursors.IBeam;
			((ScriptManager)scriptManagerList[index]).Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			((ScriptManager)scriptManagerList[index]).HideSelection = false;
			((ScriptManager)scriptManagerList[index]).Location = new System.Drawing.Point(328, 480);
			((ScriptManager)scriptManagerList[index]).Name = "NewScript";
			((ScriptManager)scriptManagerList[index]).Size = new System.Drawing.Size(40, 56);
			((ScriptManager)scriptManagerList[index]).TabIndex = 24;
			((ScriptManager)scriptManagerList[index]).Text = "";
			((ScriptManager)scriptManagerList[index]).KeyDown += new System.Windows.Forms.KeyEventHandler(this.scriptManager_KeyDown);
			((ScriptManager)scriptManagerList[index]).MouseDown += new System.Windows.Forms.MouseEventHandler(this.scriptManager_MouseDown);
			((ScriptManager)scriptManagerList[index]).KeyUp += new System.Windows.Forms.KeyEventHandler(this.scriptManager_KeyUp);
			((ScriptManager)scriptManagerList[index]).WordWrap = false;
			((ScriptManager)scriptManagerList[index]).ScrollBars = RichTextBoxScrollBars.Both;
		}

		private void menuItemAddTab_Click(object sender, EventArgs e)
		{
			// The post-increment passes the old count as the index, so the editor is appended. For
			// example, with 3 scripts the new one goes to index 3, is titled "Script3" and is
			// selected, and the count becomes 4.
			CreateNewScript(NUMBER_OF_SCRIPTS++);
			_filler.TabPages.Add(new Crownwood.Magic.Controls.TabPage("Script" + (NUMBER_OF_SCRIPTS - 1).ToString(), (ScriptManager)scriptManagerList[NUMBER_OF_SCRIPTS - 1]));
			CurrentScriptManager = (ScriptManager)scriptManagerList[NUMBER_OF_SCRIPTS - 1];
			_filler.SelectedIndex = NUMBER_OF_SCRIPTS - 1;
		}

		private void menuItemRemoveTab_Click(object sender, EventArgs e)
		{
			int selectedIndex = _filler.SelectedIndex;
			// Tab 0 is the pad, which is never removed, so other code can always write to index 0.
			if (selectedIndex == 0)
			{
				MessageBox.Show("The pad tab is not removable!", "Error Removing Script");
				return;
			}
			_filler.TabPages.RemoveAt(selectedIndex);
			// The tab and its editor are removed at the same index to keep both lists aligned.
			scriptManagerList.RemoveAt(selectedIndex);
			NUMBER_OF_SCRIPTS--;
		}

		private void menuItemRenameTab_Click(object sender, EventArgs e)
		{
			int selectedIndex = _filler.SelectedIndex;
			if (selectedIndex == 0)
			{
				MessageBox.Show("The pad tab can not be renamed!", "Error Renaming Script");
				return;
			}
			string userInput = "";
			Point location = this.PointToScreen(new Point(_filler.Bounds.Left, _filler.Bounds.Bottom));
			// The title changes only on OK. The input box opens below the bottom-left corner of
			// the tab control.
			if (GetInputFromUser(location, _filler.TabPages[selectedIndex].Title, false, "Rename Tab",
				ref userInput) == DialogResult.OK)
			{
				_filler.TabPages[selectedIndex].Title = userInput;
			}
		}

		private void buttonAssignScript_Click(object sender, EventArgs e)
		{
			(new ScriptAssignForm()).ShowDialog();
		}

		private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F1 to F10 map to assignment slots 0 to 9, so ScriptAssignInfo needs ten entries.
			// Handled stops the key from reaching other controls.
			switch(e.KeyCode)
			{
				case Keys.F1:
					handleScriptButton(0);
					e.Handled = true;
					break;
				case Keys.F2:
					handleScriptButton(1);
					e.Handled = true;
					break;
				case Keys.F3:
					handleScriptButton(2);
					e.Handled = true;
					break;
				case Keys.F4:
					handleScriptButton(3);
					e.Handled = true;
					break;
				case Keys.F5:
					handleScriptButton(4);
					e.Handled = true;
					break;
				case Keys.F6:
					handleScriptButton(5);
					e.Handled = true;
					break;
				case Keys.F7:
					handleScriptButton(6);
					e.Handled = true;
					break;
				case Keys.F8:
					handleScriptButton(7);
					e.Handled = true;
					break;
				case Keys.F9:
					handleScriptButton(8);
					e.Handled = true;
					break;
				case Keys.F10:
					handleScriptButton(9);
					e.Handled = true;
					break;
			}
		
		}

		/// <summary>
		/// Removes the text up to the first '|' from originalStr and returns it. For example, "a|b"
		/// yields "a", then "b", and then false once the text is empty. A leading '|' yields an
		/// empty command, and any exception, such as a null string, is rethrown as "finished
		/// looping".
		/// </summary>
		private bool GetNextCmd(ref string originalStr, ref string outputStr)
		{
			try
			{
				int sepIndex = originalStr.IndexOf("|");
				if (sepIndex == -1 && originalStr.Length == 0)
					return false;
				if (sepIndex == -1 && originalStr.Length > 0)
				{
					outputStr = originalStr;
					originalStr = "";
					return true;
				}

				outputStr = originalStr.Substring(0, sepIndex);
				originalStr = originalStr.Remove(0, sepIndex + 1);
				return true;
			}
			catch
			{
				throw new Exception("finished looping");
			}
		}

		private void handleScriptButton(int btnIndex)
		{
			// An unassigned slot sends its command text to the terminal. An assigned slot stops
			// the running script, loads its text into the pad and runs it there.
			if (!ScriptAssignInfo[btnIndex].ScriptChosen)
			{
				RunSequenceInTerminal(ScriptAssignInfo[btnIndex].cmd);
			}
			else
			{
				ScriptStop();
				CurrentScriptManager = (ScriptManager)scriptManagerList[0];
				_filler.SelectedIndex = 0;
				CurrentScriptManager.Text = ScriptAssignInfo[btnIndex].Script;	
				ScriptGo();
			}
		}
	}
	#endregion
}
