using System;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using System.Data;
using System.Threading;
using System.Runtime.Serialization;

namespace CALDEVIA.SEP_HMI.WindowsClasses
{
    /// <summary>
    /// Rich text box that holds an operator script and runs it line by line on a separate thread.
    /// Plain lines are sent to the device. Lines starting with '#' are interpreted locally. Results
    /// are logged to a data file under the "user" folder next to the executable. Only appearance
    /// and text survive serialization; all run state is rebuilt as idle.
    /// </summary>
    [Serializable]
    [ClassInfo.Creator("Dan Miller",
                       "04.08.2004",
                       version = 1.1)]
    public class ScriptManager : RichTextBox, ISerializable
    {
        #region Private members

        // the scripts data file
        static StreamWriter scriptDatFile;
        // scripts data file path
        string scriptDatFilePath;
        // the operator chars in the script language
        char[] Operators = new char[4];
        // the index of the current line the script is being executed 
        int ScriptLineIndex = 0;

        #endregion

        #region members

        // member for sleeping the script thread
        public bool GoToSleep = false;

        /// <summary>
        /// The state of the script thread
        /// </summary>
        public enum SuspendedState
        {
            /// <summary>
            /// The thread blocks before the next line and waits to be resumed from outside.
            /// </summary>
            Suspend,
            /// <summary>
            /// The idle and normal running state. FinishRuningScript always returns the control to
            /// this state.
            /// </summary>
            Continue,
            /// <summary>
            /// Step mode. SuspendIfNeeded blocks before every line and, unlike Suspend, does not
            /// fall back to Continue after resuming.
            /// </summary>
            RunOneCommand
        }
        // the state of the script thread
        public SuspendedState _SuspendedState = SuspendedState.Continue;

        // a thread to run the script in
        [NonSerialized]
        public Thread scriptThread = null;

        /// <summary>
        /// A class to manipulate the indexes of the wanted lines to run
        /// </summary>
        public class SetLinesToRun
        {
            /// <summary>
            /// A CTOR
            /// </summary>
            public SetLinesToRun() 
            { 
                // A value of -1 means "not set". RunScript then starts at line 0 and runs to the
                // end of the text.
                receivedStartLineIndex = receivedEndLineIndex = -1; 
            }

            /// <summary>
            /// The starting line to run in the script
            /// </summary>
            public int receivedStartLineIndex;
          
            /// <summary>
            /// The ending line to run in the script
            /// </summary>
            public int receivedEndLineIndex; 
        }

        /// <summary>
        /// Member to set the lines to run in the script
        /// </summary>
        public SetLinesToRun _SetLinesToRun = new SetLinesToRun(); 
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            CALDEVIA.SEP_HMI.Utilities.HELPER_FUNCTIONS.HelperFuncs.BreakLinesAtCR(this);
            base.OnTextChanged(e);
        }

        #region CTOR

        /// <summary>
        /// the CTOR
        /// </summary>
        public ScriptManager()
        {
            // assignning chars to the operator array
            Operators[0] = '>';
            // Any of these four characters ends the left operand in GetExpression. Runs of them
            // form the operator, so ">=", "<=", "!=" and "==" are built from them.
            Operators[1] = '=';
            Operators[2] = '!';
            Operators[3] = '<';
        }
        #endregion

        #region Open & Save script FUNCTIONS

        /// <summary>
        /// A FUNCTION to open a file
        /// </summary>
        /// <param name="FileName"></param>
        public bool OpenFile(string FileName)
        {
            // is the file a motor profile?
            if(FileName.ToUpper().IndexOf(".M03", 0) != -1)
            {
                try
                {
                    // Files with ".M03" anywhere in the name, in any case, are motor profiles.
                    // They are edited in their own dialog instead of being loaded as script text.
                    CALDEVIA.SEP_HMI.Forms.MotorDataBase.MotorManagerForm frm = 
                        new CALDEVIA.SEP_HMI.Forms.MotorDataBase.MotorManagerForm(FileName);

                    frm.ShowDialog();

                    // The control's text is replaced by whatever the dialog reports when it
                    // closes.
                    this.Text = frm.DialogResultStr;

                    return true;
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.ToString());
                    return false;
                }
            }
                //else we open the file
            else
            {
                // checking if the file exists
                if(File.Exists(FileName))
                {
                    // nad finally loading it to the script manager
                    this.LoadFile(FileName, RichTextBoxStreamType.PlainText);
                    // Any other file is loaded as plain text. A missing file returns false and
                    // leaves the current text unchanged.
                    return true;
                }
                else return false;
            }
        }

        #endregion

        #region Execute FUNCTIONS

        /// <summary>
        /// A FUNCTION to set the running or drawing mode of the controll (keys lock)
        /// </summary>
        public void SetActive(bool active)
        {
        }

        /// <summary>
        /// A FUNCTION to execute the Dump command
        /// </summary>
        public void ExecuteDump()
        {
            
            // Clearing the script data file
            this.Clear();
            
            // writing the versions to the script manager
            this.Text = ";Version information...\r";
            // Each version line is prefixed with ';' so that the whole block becomes script
            // comments. FormatLine skips those lines if the dump is run again as a script.
            string verRes = AppBase.app.AppTransact("ver", true, true);
            while (verRes != "")
            {
                this.Text += ";";
                // Each pass takes the text up to and including the next '\r' (or the rest, when the
                // last line has none) as one line, and removes exactly that line from the reply.
                int index = verRes.IndexOf('\r');
                if (index == -1)
                    index = verRes.Length - 1;
                string curVerLine = verRes.Substring(0, index + 1);
                this.Text += curVerLine;
                verRes = verRes.Substring(curVerLine.Length);
            }

            // A blank line separates the version comments from the dump output.
            this.Text += "\r";

            // executing the dump
            verRes = AppBase.app.AppTransact("dump", true, true);
            // The dump output is appended as it is returned, so it can be edited and replayed as
            // script lines.
            this.Text += verRes;
        }

        /// <summary>
        /// A FUNCTION to execute the Save command
        /// </summary>
        public void ExecuteSave()
        {
            // Only sends the command; the reply is not checked.
            AppBase.app.AppTransact("save", true, true);
        }
        #endregion

        #region RUN SCRIPT FUNCTIONS
		
		/// <summary>
		/// A Function to save a file
		/// </summary>
		/// <param name="FileName"></param>
		public void SaveFile(string FileName)	
		{
			// Saved as plain text, so the script reloads through OpenFile without formatting.
			this.SaveFile(FileName, RichTextBoxStreamType.PlainText);
		}

        /// <summary>
        /// A FUNCTION to run the script
        /// </summary>
        public void RunScript()
        {
            // The watch thread is switched to status 1 for the run and switched back to status 2
            // in FinishRuningScript. Every exit path must reach that method.
            AppBase.frm.ChangeWatchThreadStatus(1);

            // The default data file is script.dat in the user folder. LOG, NEWLOG and ENDLOG can
            // redirect it for the rest of the run.
            ScriptLineIndex = 0;
            scriptDatFilePath = AppBase.app.GetExePath() + "\\user\\script.dat";

            try
            {
                // Status text is overwritten for every line, and SuspendIfNeeded and
                // InterpretPause append pause hints to it.
                AppBase.frm._statusBar.Panels[0].Text = "Running script...";

                // CREATE A SCRIPT DATA FILE
                this.CreateScriptFile(false);

                // #set command parameters and reset
                ScriptLineIndex = (_SetLinesToRun.receivedStartLineIndex == -1) ? 0 : _SetLinesToRun.receivedStartLineIndex;
                // The requested range is consumed here, so the next run covers the whole script
                // unless a range is set again.
                _SetLinesToRun.receivedStartLineIndex = -1;
                // The end index is exclusive. For example, a start of 2 and an end of 5 run lines
                // 2, 3 and 4.
                int endLineIndex = (_SetLinesToRun.receivedEndLineIndex == -1) ? this.Lines.Length : _SetLinesToRun.receivedEndLineIndex;
                _SetLinesToRun.receivedEndLineIndex = -1;

                // Handlers overwrite this through the ref parameter, and it is shown in the error
                // dialog for the failing line.
                string errMsg = ""; // string for the ERR: message
                // flag for asking whether to continue for collective errors
                bool YesToAll = false;

                // run every line in the script until the end of the text
                while (ScriptLineIndex < endLineIndex)
                {
                    // showing
                    AppBase.frm._statusBar.Panels[0].Text = "Running script line   " + this.Lines[ScriptLineIndex];

                    // sleeping if needed
                    SleepIfNeeded();

                    //if the script was required to be suspended
                    SuspendIfNeeded();

                    // if the line was formatted with errors
                    if (FormatLine(this.Lines[ScriptLineIndex], ref errMsg) == false)
                    {
                        // if the user didn't select to the run the script far all collective errors
                        if (YesToAll == false)
                        {
                            // A custom box is used because the standard message box cannot offer a
                            // third "Yes To All" answer.
                            Utils.MessageBoxExLib.MessageBoxEx msgBx = null;
                            msgBx = Utils.MessageBoxExLib.MessageBoxExManager.CreateMessageBox("Script Error");
                            // assignning buttons
                            msgBx.AddButton("Yes", "Yes");
                            msgBx.AddButton("No", "No");
                            msgBx.AddButton("Yes To All", "Yes To All");
                            // building the error message
                            msgBx.Text = "The following error was encountered when running the script line:\n" +
                                this.Lines[this.ScriptLineIndex] + "\n\n" +
                                errMsg + "\n\n" + "Would you like to continue running the script?";
                            // the message box caption
                            msgBx.Caption = "Script Error";
                            // the message box icon
                            msgBx.Icon = Utils.MessageBoxExLib.MessageBoxExIcon.Error;
                            // playing alert sound
                            msgBx.PlayAlsertSound = true;
                            // getting the response
                            string result = msgBx.Show();

                            // The box is created and deleted by name on each error, so the name
                            // must stay the same in both calls.
                            Utils.MessageBoxExLib.MessageBoxExManager.DeleteMessageBox("Script Error");

                            // if the response is "No"
                            if (result == "No")
                            {
                                // Stopping on "No" highlights the failing line in the script color
                                // so the operator can see where the run ended.
                                AppBase.frm.ChangeRunStateVisual(3);
                                // scrolling to the current line 
                                this.ScrollToLine(this.Lines[this.ScriptLineIndex],
                                                    this.ScriptLineIndex,
                                                    AppBase.app.ScriptTextColor);
                                // Leaves the loop so that FinishRuningScript still closes the data
                                // file and restores the watch state.
                                break;
                            }
                            else if (result == "Yes To All")
                                YesToAll = true;

                            else
                                errMsg = "";
                        }
                        // Cleared after every failing line, including with Yes To All, so one
                        // line's message does not carry into the next.
                        errMsg = "";
                    }

                    // incrementing the line pointer
                    ScriptLineIndex++;

                }// end while

                // Normal end of the run. Whatever file is current at this point is closed, whether
                // that is the default file or a LOG file.
                this.FinishRuningScript();
            }

            catch (ThreadAbortException)
            {
                // deselecting the selected text
                this.SelectionLength = 0;
                // An aborted thread still has to close the data file and restore the form. Without
                // this, the next run could not reopen the file for appending.
                this.FinishRuningScript();
            }
        }// end RunScript

        /// <summary>
        /// A FUNCTION doing the restore work
        /// </summary>
        private void FinishRuningScript()
        {
            // closing the data file
            scriptDatFile.Close();
            // sending a message when script is finished
            AppBase.frm._statusBar.Panels[0].Text = "Script off";
            // changing the watch thread status
            AppBase.frm.ChangeWatchThreadStatus(2);
            // disposing the scriptThread
            scriptThread = null;
            // changing the run state visual
            AppBase.frm.ChangeRunStateVisual(3);
            // if the script was running in one command each time mode
            if (_SuspendedState == SuspendedState.RunOneCommand)
            {
                // deselecting the selected text
                this.SelectionLength = 0;
            }
            // setting the script state back to continue
            _SuspendedState = SuspendedState.Continue;
        }
        /// <summary>
        /// A FUNCTION for checking if to suspend the thread
        /// </summary>
        private void SuspendIfNeeded()
        {
            // The script thread reaches this point before every line. The pause is therefore only
            // picked up at a line boundary, never inside a running command.
            try
            {
                // In step mode the thread blocks before every line. Each resume therefore executes
                // exactly one line.
                if (this._SuspendedState == SuspendedState.Suspend || 
                    this._SuspendedState == SuspendedState.RunOneCommand)
                {
                    // The pause hint is appended to the "Running script line" text set just
                    // before, so it is lost when the next line starts.
                    AppBase.frm._statusBar.Panels[0].Text += " (Paused)";
                    // changing the run state visual
                    AppBase.frm.ChangeRunStateVisual(2);
                    // scrolling to the current line 
                    this.ScrollToLine(this.Lines[this.ScriptLineIndex],
                                        this.ScriptLineIndex,
                                        AppBase.app.ScriptTextColor);
                    // suspending the script thread
                    scriptThread.Suspend();
                }
            }

            catch (Exception)
            {
                // If suspending fails, plain pause falls back to running. Step mode is kept, so
                // the next line still tries to stop.
                if (this._SuspendedState != SuspendedState.RunOneCommand)
                    this._SuspendedState = SuspendedState.Continue;

                // deselecting the selected text
                this.SelectionLength = 0;
            }

            // if the script state is Continue
            if (this._SuspendedState != SuspendedState.RunOneCommand)
            {
                // After a resume, a plain pause is dropped so the script runs on. Pausing again
                // requires the state to be set once more from outside.
                this._SuspendedState = SuspendedState.Continue;
                // deselecting the selected text
                this.SelectionLength = 0;
            }
        }

        /// <summary>
        /// A FUNCTION for checking if to sleep the thread
        /// </summary>
        private void SleepIfNeeded()
        {
            // GoToSleep parks the thread at a line boundary. Thread.Interrupt from outside wakes
            // it up.
            try
            {
                // sleeping if needed
                if (this.GoToSleep)
                {
                    // The event is raised before sleeping so that whoever set GoToSleep knows the
                    // thread has reached a safe point.
                    AppBase.app.ScriptSleepEvent.Set();
                    // This sleep only ends through ThreadInterruptedException. The empty catch
                    // below then lets the script carry on with the current line.
                    Thread.Sleep(Timeout.Infinite);
                }
            }

            catch (ThreadInterruptedException)
            {
            }
        }
        /// <summary>
        /// A FUNCTION for scrolling to a line in the dialog and selecting this line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="line_Number"></param>
        private void ScrollToLine(string textToScroll, int line_Number)
        {
            // This overload takes a 1-based line number. Line 0 and negative numbers do nothing.
            if (line_Number < 1)
                return;

            // The start offset adds up the lengths of the earlier lines without their line breaks,
            // so the search begins at or before the target line. For lines "ab" and "cde", line 2
            // searches from offset 2.
            int count = 0;

            for (int i = 0; i < line_Number - 1; i++)
                count += this.Lines[i].Length;

            // Find returns the character position of the first match at or after the start offset.
            count = this.Find(textToScroll, count, RichTextBoxFinds.None);
            this.Focus();
            // Places the caret one character after the start of the match, without selecting
            // anything.
            this.Select(count + 1, 0);

        }
        /// <summary>
        /// A FUNCTION for scrolling to a line in the dialog and selecting this line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="line_Number"></param>
        private void ScrollToLine(string textToScroll, int line_Number, Color color)
        {
            // This overload takes a 0-based line number, as used with ScriptLineIndex, and also
            // colors the line.
            if (line_Number < 0)
                return;

            int count = 0;

            // Adds up the lengths of the lines before line_Number. For example, line 1 after "ab"
            // starts the search at offset 2.
            for (int i = 0; i < line_Number; i++)
                count += this.Lines[i].Length;

            count = this.Find(textToScroll, count, RichTextBoxFinds.None);
            this.Focus();
            // Selects the whole matched text so that SelectionColor below colors exactly that
            // line.
            this.Select(count, textToScroll.Length);
            this.SelectionColor = color;

        }

        /// <summary>
        /// A FUNCTION for creating and deleting a script data file
        /// </summary>
        /// <param name="reset"></param>
        public void CreateScriptFile(bool reset)
        {
            // checking if the wanted data dir exsits
            int pathIndex = scriptDatFilePath.LastIndexOf("\\");
            string folderPath = scriptDatFilePath.Remove(pathIndex, scriptDatFilePath.Length - pathIndex);

            // The user folder is created on first use so that a fresh install can write logs.
            if (!Directory.Exists(folderPath))
                // if not, create the wanted data dir
                Directory.CreateDirectory(folderPath);

            // if case we are deleting the old file and creating a new one
            if (reset)
            {
                // if the file exists closing the opened handler and deleting the script.dat file
                if (File.Exists(scriptDatFilePath))
                {
                    // closing the data file
                    scriptDatFile.Close();
                    // deleting the script data file
                    File.Delete(scriptDatFilePath);
                }

                // now creating the file for writing
                scriptDatFile = File.CreateText(scriptDatFilePath);
            }

            // only if case we need the writer handler 
            else
            {
                // Append mode keeps earlier results, so several runs collect into the same file
                // until RESET or NEWLOG.
                try
                {

                    // creating a stream writer
                    scriptDatFile = File.AppendText(scriptDatFilePath);
                }
                catch (Exception e)
                {
                    // On failure the static writer is left as it was before this call.
                    MessageBox.Show(e.ToString());
                }
            }
        }

        #endregion

        #region FORMAT FUNCTION

        /// <summary>
        /// A FUNCTION to format the given  line
        /// </summary>
        /// <param name="line"></param>
        /// <returns>A flag wheather the result is ERR: or not</returns>
        private bool FormatLine(string line, ref string ErrMsg)
        {
            // trimming the line from untyped spaces and comma signs
            line = line.Trim();

            // an empty line needs no action
            if (line == "") return true;

            // if we have a ';' sign - removing the comments
            int sign_index = line.IndexOf(';');
            // A line starting with ';' is a full comment and is counted as success.
            if (sign_index == 0) return true;
            // Text from the first ';' onward is a trailing comment and is never sent.
            if (sign_index != -1)
                line = line.Remove(sign_index, line.Length - sign_index);

            // trimming the line from untyped spaces and the comment
            line = line.Trim();

            // if we have an '@' sign - doing the conversion
            int index;

            // Each "@name" token is replaced by the address returned by the map file manager. For
            // example, "rd @pos 1" becomes "rd <address of pos> 1". The loop repeats until no '@'
            // is left.
            while ((index = line.IndexOf('@')) != -1)
            {
                // filling the variable string
                string varName = "";
                // The name runs from the '@' to the next space or the end of the line, and
                // includes the '@' itself.
                for (int i = index; i < line.Length; i++)
                {
                    // if it is a regular space finishing the assigning process
                    if (line[i] == ' ') break;

                    varName += line[i];
                }

                // assigning the value to the return variable
                string varAddress;
                try
                {
                    // The lookup is done without the leading '@'. An exception from it fails the
                    // line, and its text is shown in the error dialog.
                    varAddress = AppBase.frm._MapFileManager.findVarAddress(varName.Substring(1));
                }
                catch (Exception e)
                {
                    // returning the error message
                    ErrMsg = e.ToString();
                    return false;
                }

                int start_index = 0;

                // Only the first occurrence is replaced on each pass; later ones are handled by
                // further passes.
                if ((start_index = line.IndexOf(varName)) != -1)
                {
                    // removing the wanted string from the original one
                    line = line.Remove(start_index, varName.Length);

                    // inserting the value insted
                    line = line.Insert(start_index, varAddress);
                }
            }

            // if the line has a "#" sign - need to interpret...
            sign_index = line.IndexOf('#');
            // Only a '#' in the first column marks a local command. A '#' elsewhere in the line
            // goes to the device as it is.
            if (sign_index == 0)
                return InterpretLine(line, ref ErrMsg);

            // else - transacting the command to the dsp
            else
            {
                // getting the return message
                ErrMsg = AppBase.app.AppTransact(line, true, true);
                // Any reply starting with "ERR", in any case, counts as a failure, and the reply
                // itself becomes the error message.
                string ErrMsgUp = ErrMsg.ToUpper();

                // if the interpretation resulted in a failure
                if (ErrMsgUp.IndexOf("ERR") == 0)
                    return false;

                // if the interpretation result was OK thus sending the result to the script file
                else
                    return true;
            }
        }

        /// <summary>
        /// A FUNCTION to write lines to the script file
        /// </summary>
        /// <param name="line"></param>
        private void WriteToDataFile(string line)
        {
            // Every handler writes through this static writer, so it must be open whenever a
            // script line runs.
            scriptDatFile.WriteLine(line);
        }

        /// <summary>
        /// A FUNCTION to convert from an array of chars to an array of bytes
        /// </summary>
        /// <param name="chArray"></param>
        /// <returns></returns>
        private byte[] CharArrToByteArr(char[] chArray)
        {
            // Each char is narrowed to a byte, so only the low 8 bits of each character are kept.
            byte[] retByteArray = new byte[chArray.Length];
            for (int i = 0; i < chArray.Length; i++)
            {
                retByteArray[i] = (byte)chArray[i];
            }
            return retByteArray;
        }

        #endregion

        #region Interpret line function and sub functions

        /// <summary>
        /// A FUNCTION to interpret the given line
        /// </summary>
        /// <param name="line"></param>
        /// <returns>A flag wheather the result is ERR: or not</returns>
        private bool InterpretLine(string line, ref string ErrMsg)
        {
            // make the line upper cases
            line = line.ToUpper();

            // Any exception from a handler counts as success. A malformed DELAY, a non-digit
            // RECING reply or an empty SKIPIF never shows the error dialog. The line is
            // upper-cased above, so commands ignore case. The tests match by prefix, so "#PADLOG"
            // must stay before "#PAD", which would also match it.
            try
            {
                //PLOT command
                if (line.Length >= 5 && line.Substring(0, 5) == "#PLOT")
                    return this.InterpretPlot(line, ref ErrMsg);
                //LABEL or MACRO command
                if ((line.Length >= 6 && line.Substring(0, 6) == "#MACRO") ||
                    (line.Length >= 6 && line.Substring(0, 6) == "#LABEL"))
                    // dummy
                    return true;
                //DELAY command
                if (line.Length >= 6 && line.Substring(0, 6) == "#DELAY")
                    return this.InterpretDelay(line, ref ErrMsg);
                //RESET command
                if (line.Length >= 6 && line.Substring(0, 6) == "#RESET")
                    return this.InterpretReset(line, ref ErrMsg);
                //PRINT command
                if (line.Length >= 6 && line.Substring(0, 6) == "#PRINT")
                    return this.InterpretPrint(line, ref ErrMsg);
                //PAUSE command
                if (line.Length >= 6 && line.Substring(0, 6) == "#PAUSE")
                    return this.InterpretPause(line, ref ErrMsg);
                //GOTO command
                if (line.Length >= 5 && line.Substring(0, 5) == "#GOTO")
                    return this.InterpretGoTo(line, ref ErrMsg);
                //LOG command
                if (line.Length >= 4 && line.Substring(0, 4) == "#LOG")
                    return this.InterpretLog(line, ref ErrMsg);
                //NEWLOG command
                if (line.Length >= 7 && line.Substring(0, 7) == "#NEWLOG")
                    return this.InterpretNewLog(line, ref ErrMsg);
                //MESSAGE command
                if (line.Length >= 8 && line.Substring(0, 8) == "#MESSAGE")
                    return this.InterpretMessage(line, ref ErrMsg);
                //ENDLOG command
                if (line.Length >= 7 && line.Substring(0, 7) == "#ENDLOG")
                    return this.InterpretEndLog(line, ref ErrMsg);
                //PADLOG command
                if (line.Length >= 7 && line.Substring(0, 7) == "#PADLOG")
                    return this.InterpretPadLog(line, ref ErrMsg);
                //WATCH command
                if (line.Length >= 6 && line.Substring(0, 6) == "#WATCH")
                    return this.InterpretWatch(line, ref ErrMsg);
                //TERMINAL command
                if (line.Length >= 9 && line.Substring(0, 9) == "#TERMINAL")
                    return this.InterpretTerminal(line, ref ErrMsg);
                //PAD comand
                if (line.Length >= 4 && line.Substring(0, 4) == "#PAD")
                    return this.InterpretPad(line, ref ErrMsg);

                //CLEARPAD comand
                if (line.Length >= 9 && line.Substring(0, 9) == "#CLEARPAD")
                    return this.InterpretClearPad(line, ref ErrMsg);

                //SKIPIF comand
                if (line.Length >= 7 && line.Substring(0, 7) == "#SKIPIF")
                    return this.InterpretSkipIf(line, ref ErrMsg);

                //WAITFOR comand
                if (line.Length >= 8 && line.Substring(0, 8) == "#WAITFOR")
                    return this.InterpretWaitFor(line, ref ErrMsg);

                //YAXIS comand
                if (line.Length >= 6 && line.Substring(0, 6) == "#YAXIS")
                    return this.InterpretYAxis(line, ref ErrMsg);


                // only if the line is not one of the command line commands

                // removing the '#'
                line.Trim();
                // An unknown '#' command is sent without the '#'. Its reply is logged as
                // "command=value" with spaces and carriage returns trimmed. For example, "#POS"
                // replying "1200\r" writes "POS=1200".
                line = line.Remove(0, 1);

                // executing the command
                ErrMsg = AppBase.app.AppTransact(line, true, true);
                // The same "ERR" rule as in FormatLine applies; a failing reply is not logged.
                string ErrMsgUp = ErrMsg.ToUpper();

                if (ErrMsgUp.IndexOf("ERR") == 0)
                    return false;

                else
                    // writing the line and it's value to the data file for plotting it later
                    this.WriteToDataFile(line.Trim() + "=" + ErrMsg.Trim().Trim(new char[] { (char)13 }));
            }
            catch (Exception)
            {
                // errors while interpreting are ignored
                return true;
            }

            // returning true if the interpretaion was of
            return true;
        }

        #region Interpret single commands

        /// <summary>
        /// A FUNCTION to proccess the returned stream from the DSP
        /// Used by for acqering the motor's parameters
        /// </summary>
        /// <returns></returns>
        private bool InterpretPlot(string line, ref string ErrMsg)
        {
            // building a string for showing the current command is being executed
            AppBase.frm._statusBar.Panels[0].Text = "Running script line   #Plot : Waiting for record to finish";

            // One 300-second limit, which is 5 minutes, is used separately for the recording wait
            // and for the chart transfer.
            TimeSpan timeToWait = new TimeSpan(0, 0, 300);		// waiting 5 min
            // The wait starts from the first RECING poll.
            DateTime curTime = DateTime.Now;

            // The "1" seed forces at least one RECING query. The loop continues while the first
            // character of the reply is '1'.
            string result = "1";

            // waiting for recording
            while( Convert.ToInt32( result[0].ToString() , 10 ) == 1)
            {
                // exiting the loop on timeout
                if (DateTime.Now - curTime > timeToWait)
                {
                    // The recording is not stopped here; only the script line fails.
                    ErrMsg = "Timeout while waiting for the record to finish";
                    return false;
                }

                // The device is polled as fast as replies come back; there is no delay between
                // queries.
                result = AppBase.app.AppTransact("RECING", true, true);
                if (result.IndexOf("ERR") == 0)
                {
                    // The device text is replaced with a fixed message.
                    ErrMsg = "Recording error";
                    return false;
                }
            }

            // building a string for showing the current command is being executed
            AppBase.frm._statusBar.Panels[0].Text = "Running script line   #Plot : Bringing the data to the chart";

            // sleeping the main thread untill the file to plot created
            Thread.Sleep(10);

            // flag to know wheteher the chart is finised or not
            AppBase.frm.PlotInProcess = true;

            // calling the Plot() FUNCTION
            AppBase.frm.Plot();

            // restarting the timeout
            curTime = DateTime.Now;

            // waiting for the parameters file to be brought from the motor
            while (AppBase.frm.PlotInProcess)
            {
                // PlotInProcess is set to true before Plot is called. This loop ends only once it
                // is cleared elsewhere or after 5 minutes.
                Thread.Sleep(10);

                if (DateTime.Now - curTime > timeToWait)
                {
                    // The chart may still be filling when this message is shown.
                    ErrMsg = "Timeout while bringing the recorded data";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the delay command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretDelay(string line, ref string ErrMsg)
        {
            // deleting the word DELAY from the line
            line = line.Remove(0, 6);
            // trimming the remaining string
            line.Trim();

            // converting the remaining string to 32 bit integer
            int i = Int32.Parse(line);

            // and finally delaying...I mean sleeping the thread for i milliseconds 
            Thread.Sleep(i);

            // returning sucsses value
            ErrMsg = "";
            // The text after "#DELAY" is parsed as a whole number of milliseconds. For example,
            // "#DELAY 500" waits half a second on the script thread.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the print command in the script language
        /// it prints a text from the script file to the script data file
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretPrint(string line, ref string ErrMsg)
        {
            // deleting the word PRINT from the line
            line = line.Remove(0, 6);

            // trimming the remaining string
            line.Trim();

            // writing the line to the script data file
            WriteToDataFile(line.Trim());

            // returning sucsses value
            ErrMsg = "";
            // The text is written after the first six characters and the surrounding spaces are
            // removed. It is upper-case because InterpretLine upper-cased the line.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the pause command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretPause(string line, ref string ErrMsg)
        {
            // building a message for change in the run state and it's visual
            AppBase.frm._statusBar.Panels[0].Text += "  (Run to continue,Stop to quit,Pause+ to step)";
            // The status hint tells the operator how to leave the pause. A plain run resumes, and
            // stepping switches to RunOneCommand.
            AppBase.frm.ChangeRunStateVisual(2);

            // scrolling to the current line 
            this.ScrollToLine(line, this.ScriptLineIndex, AppBase.app.ScriptTextColor);

            // suspending the script thread
            this._SuspendedState = SuspendedState.Suspend;
            // The script thread blocks here until it is resumed from outside. The state is set to
            // Suspend first so that the resumed pass of SuspendIfNeeded clears it.
            scriptThread.Suspend();

            // returning sucsses value
            ErrMsg = "";
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the GOTO command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretGoTo(string line, ref string ErrMsg)
        {
            // cutting the #GOTO from the string and making all upper cases and trimming 
            string labelName = line.Remove(0, 6).ToUpper().Trim();

            // Six characters are cut off, which is "#GOTO" plus the separating space.
            int i;
            // The whole text is searched from the top, so the first matching label wins, even if
            // it lies outside the requested line range.
            for (i = 0; i < this.Lines.Length; i++)
            {
                // removing the current line from all characters that indicates we are
                // in a label
                string temp = this.Lines[i].ToUpper().Trim();

                // if the current line is a "#LABEL" command
                if (temp.IndexOf("#LABEL") != -1)
                {
                    // removing the word "#LABEL" from the line
                    temp = temp.Remove(0, 7).Trim();

                    // removing the comment from the label name if needed
                    temp = temp.Split(new char[] { ';' })[0];

                    // checking if the wanted string has the same characters as the one we indicated
                    // for example "#label dont_do_this" has the same characters as "#label don" but
                    // we want to catch specific label names
                    try
                    {
                        // Together the two tests require the names to be equal. For example, "DON"
                        // does not match "DONT_DO_THIS". A label shorter than the wanted name
                        // throws and is skipped.
                        if (temp.Substring(0, labelName.Length) == labelName &&
                            temp.Length == labelName.Length)
                        {
                            // assignning the current looked line to the ScriptLineIndex parameter
                            this.ScriptLineIndex = i;
                            // RunScript increments the index after this returns, so execution
                            // continues with the line after the label.
                            return true;
                        }
                    }

                    catch (Exception) { }
                }
            }

            // only if the lable was not found
            ErrMsg = "Failed to locate the Label \"" + labelName + "\"";
            // Execution continues with the line after the GOTO if the user chooses to go on.
            return false;
        }

        /// <summary>
        /// A FUNCTION to interpret the RESET command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretReset(string line, ref string ErrMsg)
        {
            // resetting the current data file
            CreateScriptFile(true);

            // returning sucsses value
            ErrMsg = "";
            // This deletes and recreates the current data file, not necessarily script.dat if LOG
            // is active.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the LOG command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretLog(string line, ref string ErrMsg)
        {
            // deleting the word LOG from the line
            line = line.Remove(0, 4);

            // trimming the string
            string scriptFileName = line.Trim();

            // checking if the file name has a .dat extension
            if (scriptFileName.ToUpper().IndexOf(".DAT") == -1)
            {
                // The name must contain ".DAT" somewhere, in any case, before the current file is
                // closed. A bad name therefore leaves the current log open.
                ErrMsg = "Please use the extension *.DAT for this type of file";
                return false;
            }

            // closing the currently opened data file
            scriptDatFile.Close();

            // creating the path for the script data file
            if (scriptFileName.IndexOf(":\\") != -1)
                scriptDatFilePath = scriptFileName;
            else
                scriptDatFilePath = AppBase.app.GetExePath() + "\\user\\" + scriptFileName;

            // if the file exists - we need to append text to the exsisting one
            if (File.Exists(scriptDatFilePath))
                CreateScriptFile(false);

            // if not - creating a new file for writing
            else
                CreateScriptFile(true);

            // returning sucsses value
            ErrMsg = "";
            // A name containing ":\" is used as a full path; any other name goes under the user
            // folder. An existing file is appended to, and a missing one is created.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the NEWLOG command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretNewLog(string line, ref string ErrMsg)
        {
            // deleting the word NEWLOG from the line
            line = line.Remove(0, 7);

            // trimming the string
            string scriptFileName = line.Trim();

            // checking if the file name has a .dat extension
            if (scriptFileName.ToUpper().IndexOf(".DAT") == -1)
            {
                // The same check as in LOG, done before closing the current file.
                ErrMsg = "Please use the extension *.DAT for this type of file";
                return false;
            }

            // closing the currently opened data file
            scriptDatFile.Close();

            // creating the path for the script data file
            if (scriptFileName.IndexOf(":\\") != -1)
                scriptDatFilePath = scriptFileName;
            else
                scriptDatFilePath = AppBase.app.GetExePath() + "\\user\\" + scriptFileName;

            // we only need to create a new file not to append the old one
            CreateScriptFile(true);

            // returning sucsses value
            ErrMsg = "";
            // The file is always truncated, even if it already exists.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the MESSAGE command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretMessage(string line, ref string ErrMsg)
        {
            // deleting the word MESSAGE from the line
            line = line.Remove(0, 8);

            // trimming the string
            line = line.Trim();

            // Cleared before the dialog, since answering No is not treated as an error.
            ErrMsg = "";

            // showing the message and asking if to finish the script
            if (MessageBox.Show(line + "\n\nWould you like to continue running the script?",
                                "Script Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                // to stop the script simply run the ScriptLineIndex out of the index containing 
                // the text of the whole script
                this.ScriptLineIndex = this.Lines.Length;


            // returning sucsses value
            ErrMsg = "";
            // Answering No moves the index to the line count. After the loop increments it, the
            // run ends through FinishRuningScript as usual.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the ENDLOG command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretEndLog(string line, ref string ErrMsg)
        {
            // closing the log data file
            scriptDatFile.Close();

            // creating the path of the standard script data file
            scriptDatFilePath = AppBase.app.GetExePath() + "\\user\\script.dat";

            // creating the script data file for writing
            CreateScriptFile(false);

            // returning sucsses value
            ErrMsg = "";
            // Logging returns to script.dat and appends to it, so the earlier default results are
            // kept.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the PADLOG command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretPadLog(string line, ref string ErrMsg)
        {
            // if the current running script is the command pad one - doing nothing
            if (this.scriptThread == ((ScriptManager)AppBase.frm.scriptManagerList[0]).scriptThread)
            {
                // returning sucsses value
                ErrMsg = "";
                // Same self-check as in #PAD, so the pad never loads the log over its own running text.
                return true;
            }

            // closing the log data file
            scriptDatFile.Close();

            // opening the file to a separated dialog
            ((ScriptManager)AppBase.frm.scriptManagerList[0]).OpenFile(scriptDatFilePath);

            // creating the script data file for writing
            CreateScriptFile(false);

            // returning sucsses value
            ErrMsg = "";
            // The file is closed first so that it can be loaded into the first script manager, and
            // is then reopened for appending. The first pad's text is replaced by the log
            // contents.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the WATCH command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretWatch(string line, ref string ErrMsg)
        {
            // Only passes status 3 on to the form; the rest of the line is ignored.
            AppBase.frm.InvokeWatchStatusChange(3);

            // returning sucsses value
            ErrMsg = "";
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #terminal command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretTerminal(string line, ref string ErrMsg)
        {
            // cutting the #terminal word
            line = line.Remove(0, 9);

            // trimming the line
            string termCommand = line.Trim();

            // Everything after "#TERMINAL" is passed on as one upper-cased sequence.
            AppBase.frm.RunSequenceInTerminal(termCommand);

            // returning sucsses value
            ErrMsg = "";
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #pad command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretPad(string line, ref string ErrMsg)
        {
            // the parts of the #pad command are:
            //1) #pad			2) command			3) equal sign		4) command's value

            // if the current running script is the command pad one - doing nothing
            if (this.scriptThread == ((ScriptManager)AppBase.frm.scriptManagerList[0]).scriptThread)
            {
                // returning sucsses value
                ErrMsg = "";
                // Counts as success so that pad scripts can share lines with other scripts.
                return true;
            }

            // cutting the #pad word
            line = line.Remove(0, 4);

            // setting all chars to be uppercase
            string command = line.ToUpper();

            // trimming the line
            command = command.Trim();

            // getting the sent command  
            string retValue = AppBase.app.AppTransact(command, true, true);

            // Unlike plain device lines, a failing reply here is checked with a case-sensitive
            // "ERR" prefix.
            if (retValue.IndexOf("ERR") == 0)
            {
                // The device reply becomes the error message.
                ErrMsg = retValue;
                return false;
            }

            // sending the command and the received value to the main command pad
            ((ScriptManager)AppBase.frm.scriptManagerList[0]).AppendText(command + "=" + retValue);

            // returning sucsses value
            ErrMsg = "";
            // The reply is appended as it is, with no line break added.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #ClearPad command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretClearPad(string line, ref string ErrMsg)
        {
            // the parts of the #ClearPad command are:
            //1) #ClearPad

            // if the current running script is the command pad one - doing nothing
            if (this.scriptThread == ((ScriptManager)AppBase.frm.scriptManagerList[0]).scriptThread)
            {
                // returning sucsses value
                ErrMsg = "";
                // Same self-check as in #PAD, so the pad never clears itself while running.
                return true;
            }

            // clearing the command pad text
            ((ScriptManager)AppBase.frm.scriptManagerList[0]).Clear();

            // returning sucsses value
            ErrMsg = "";
            // Clears the first pad only; logs and the chart are unaffected.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #skipif command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretSkipIf(string line, ref string ErrMsg)
        {
            // cutting the #SkipIf word and making all upper cases and trimming 
            string expression = line.Remove(0, 7).ToUpper().Trim();

            // parsing the expression to 3 strings
            string[] expressionParts = new string[3];

            // The text after "#SKIPIF" must be "left op right". For example, "POS>=100" splits
            // into "POS", ">=" and "100".
            if (GetExpression(expressionParts, expression, ref ErrMsg) == false)
                return false;

            // The left side is sent to the device as a command. Its reply is the value that is
            // compared.
            string operand1 = AppBase.app.AppTransact(expressionParts[0], true, true);

            // A true condition moves the index one extra line, so with the loop's increment the
            // next line is skipped.
            if (EvaluateExpression(operand1, expressionParts[1], expressionParts[2]))
                this.ScriptLineIndex++;

            // returning sucsses value
            ErrMsg = "";
            // A false or unparsable comparison is not an error; the next line simply runs.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #waitfor command in the script language
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretWaitFor(string line, ref string ErrMsg)
        {
            // cutting the #WaitFor word and making all upper cases and trimming 
            string expression = line.Remove(0, 8).ToUpper().Trim();

            // parsing the expression to 3 strings
            string[] expressionParts = new string[3];

            // Uses the same "left op right" form as SKIPIF.
            if (GetExpression(expressionParts, expression, ref ErrMsg) == false)
                return false;

            // The first query is made before any comparison.
            string operand1 = AppBase.app.AppTransact(expressionParts[0], true, true);

            // The device is polled back to back with no delay and no timeout. An unparsable reply
            // compares as false, so the loop keeps waiting.
            while (!EvaluateExpression(operand1, expressionParts[1], expressionParts[2]))
                operand1 = AppBase.app.AppTransact(expressionParts[0], true, true);

            // returning sucsses value
            ErrMsg = "";
            // Reached only once the condition holds.
            return true;
        }

        /// <summary>
        /// A FUNCTION to interpret the #YAxis command in the script language (changes the chart parameters)
        /// </summary>
        /// <param name="line"></param>
        private bool InterpretYAxis(string line, ref string ErrMsg)
        {
            // cutting the #YAxis word and making all upper cases and trimming 
            string intervalLine = line.Remove(0, 6).ToUpper().Trim();

            // in this local function the 'WORDS' are the Min,Max
            string[] IntervalWords = new string[2];

            // finding the ' ' index
            int SpaceIndex = intervalLine.IndexOf(" ");

            // We're going from middle to both axis
            if (SpaceIndex == -1 && intervalLine.Length != 0)
            {
                // cahnging to integer
                double MinMaxVal = 0;

                // A single value sets a range that is symmetric around zero. For example, "#YAXIS
                // 5" sets -5 to 5.
                IntervalWords[0] = intervalLine;

                try
                {
                    // Parsed with the current culture's number format.
                    MinMaxVal = Convert.ToDouble(IntervalWords[0]);

                }
                catch
                {
                    // The chart is left unchanged.
                    ErrMsg = "Syntax error: incorect parameter";
                    return false;
                }

                // The minimum is set before the maximum.
                AppBase.frm.axChartFX1.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Min = -(MinMaxVal);
                AppBase.frm.axChartFX1.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Max = MinMaxVal;

                // The error text from an earlier line is not cleared on this path.
                return true;
            }
            // if we need to find the space
            else if (SpaceIndex != -1)
            {
                // extremly important  from the beginning until before the (space = " ") - this is
                // the beginning of the wanted edited line
                IntervalWords[0] = intervalLine.Substring(0, SpaceIndex);
                // trimming IntervalWords[0]
                IntervalWords[0] = IntervalWords[0].Trim();

                // removing the part containing the Min from the currceterLine string
                intervalLine = intervalLine.Remove(0, IntervalWords[0].Length);
            }
            // else if there is no space all axes are in the same value
            else
            {
                // only recalculating the axis because max and min values are the same                
                AppBase.frm.axChartFX1.RecalcScale();
                // Reached only when nothing follows "#YAXIS"; the chart then works out its own
                // scale.
                return true;
            }

            // trimming the string
            intervalLine = intervalLine.Trim();

            // everything left is the Max
            IntervalWords[1] = intervalLine;

            // converting the words to double numbers
            double Min, Max, maxTmp, minTmp;

            // Everything after the first space is taken as the second value.
            try
            {
                // Either value failing to parse falls to the catch below.
                Min = Convert.ToDouble(IntervalWords[0]);
                Max = Convert.ToDouble(IntervalWords[1]);

                // Two equal values are rejected because they would give an empty range.
                if (Min == Max)
                {
                    ErrMsg = "Syntax error : entered values must be different";
                    return false;
                }

                // assgining the max and min with the corresponding values
                maxTmp = (Min > Max) ? Min : Max;
                // The order is irrelevant. For example, "#YAXIS 10 -2" sets -2 to 10.
                minTmp = (Min < Max) ? Min : Max;

                // setting the new intervals to the chart
                AppBase.frm.axChartFX1.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Min = minTmp;
                // The minimum is applied before the maximum.
                AppBase.frm.axChartFX1.Axis[ChartfxLib.CfxAxisIndex.AXIS_Y].Max = maxTmp;

                // returning sucsses value
                ErrMsg = "";
                // Success clears the message.
                return true;
            }

            catch
            {
                // returning error value
                ErrMsg = "Syntax error: incorect parameters";
                // Covers either value failing to parse.
                return false;
            }
        }

        #endregion


        /// <summary>
        /// A FUNCTION to evaluate the result of a given expression
        /// </summary>
        /// <param name="expressionParts"></param>
        /// <param name="expression"></param>
        private bool EvaluateExpression(string strOperand1, string strOperator, string strOperand2)
        {
            // Both sides must be whole numbers. A non-numeric device reply or operand makes the
            // condition false instead of raising an error.
            try
            {
                // Leading and trailing spaces are allowed by Int32.Parse.
                int operand1 = Int32.Parse(strOperand1);
                int operand2 = Int32.Parse(strOperand2);


                // Only these six operators are recognised. Anything else, including a single '=',
                // evaluates to false.
                if (strOperator == ">")
                    return (operand1 > operand2);
                else if (strOperator == ">=")
                    return (operand1 >= operand2);
                else if (strOperator == "<")
                    return (operand1 < operand2);
                else if (strOperator == "<=")
                    return (operand1 <= operand2);
                else if (strOperator == "!=")
                    return (operand1 != operand2);
                else if (strOperator == "==")
                    return (operand1 == operand2);
                else
                    return false;
            }

            catch (Exception)
            {
                // Overflow and format errors both end up here.
                return false;
            }
        }

        /// <summary>
        /// A FUNCTION to get the epression parts
        /// </summary>
        /// <param name="expressionParts"></param>
        /// <param name="expression"></param>
        private bool GetExpression(string[] expressionParts, string expression, ref string ErrMsg)
        {
            // The expression is read in one pass: first the left operand, then a run of operator
            // characters, then the rest as the right operand.
            int index = 0;
            // All three parts start empty because they are built by concatenation.
            expressionParts[0] = expressionParts[1] = expressionParts[2] = "";

            // first not to find the first operator in the expression
            // (cos it means that the expression does not have a first part)
            if (IsOperator(expression[0]))
            {
                // An empty expression throws on expression[0] here, and InterpretLine then treats
                // the line as success.
                ErrMsg = "Syntax error : first expression not found";
                return false;
            }

            // getting the first part
            while (true)
            {
                // The left operand is collected up to the first operator character.
                expressionParts[0] += expression[index];

                try
                {
                    // Reading past the end throws; the catch then stops collecting.
                    if (IsOperator(expression[++index]))
                        break;
                }

                catch (Exception)
                {
                    // Leaves index at the length, which the check below reports as a missing
                    // operator.
                    break;
                }
            }

            // trimming
            expressionParts[0] = expressionParts[0].Trim();

            // cheking thst the expression is not over after the first part
            if (expression.Length <= index)
            {
                // No operator character was found after the left operand.
                ErrMsg = "Syntax error : No operator was found";
                return false;
            }

            // getting the operator
            while (true)
            {
                // Every consecutive operator character belongs to the operator. For example,
                // "A>=!5" gives the operator ">=!", which EvaluateExpression then rejects.
                expressionParts[1] += expression[index];

                try
                {
                    // Stops at the first character that is not an operator.
                    if (!IsOperator(expression[++index]))
                        break;
                }

                catch (Exception)
                {
                    // Reached when the expression ends right after the operator.
                    break;
                }
            }

            // trimming
            expressionParts[1] = expressionParts[1].Trim();

            // cheking thst the expression is not over after the operator
            if (expression.Length <= index)
            {
                // Nothing follows the operator.
                ErrMsg = "Syntax error : second expression not found";
                return false;
            }

            // getting the second part
            while (true)
            {
                // All remaining characters form the right operand, including any further operator
                // characters.
                expressionParts[2] += expression[index++];

                // Stops at the end of the expression.
                if (index >= expression.Length)
                    break;
            }

            // trimming
            expressionParts[2] = expressionParts[2].Trim();

            // returning sucess
            return true;
        }

        /// <summary>
        /// a FUNCTION to check if a char is an operator
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsOperator(char c)
        {
            // A linear scan is enough for four characters.
            for (int i = 0; i < this.Operators.Length; i++)
                if (c == this.Operators[i])
                    return true;
            // Any character outside the operator set is part of an operand.
            return false;

        }

        #endregion

        #region ISerializabel implementation

        /// <summary>
        /// Populates a serialization info with the data needed to serialize this instance.
        /// </summary>
        /// <param name="info">The serialization info to populate.</param>
        /// <param name="context">The destination context of the serialization.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only these six values are stored. The script's run state, thread, pending line range
            // and data file are not.
            info.AddValue("Enabled", this.Enabled);

            info.AddValue("BackColor", this.BackColor);

            info.AddValue("ForeColor", this.ForeColor);

            info.AddValue("Text", this.Text);

            info.AddValue("Left", this.Left);

            info.AddValue("Top", this.Top);
        }

        /// <summary>
        /// The special constructor is used to deserialize values.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The destination context of the serialization.</param>
        protected ScriptManager(SerializationInfo info, StreamingContext context) : this()
        {
            // Run state is set to idle defaults because no thread survives deserialization.
            this.GoToSleep = false;

            this._SuspendedState = SuspendedState.Continue;

            this.scriptThread = null;

            // A fresh range with both ends at -1 means the next run covers the whole script.
            this._SetLinesToRun = new SetLinesToRun();

            // The keys must match the names written in GetObjectData.
            this.Enabled = info.GetBoolean("Enabled");

            this.BackColor = (Color)info.GetValue("BackColor", this.BackColor.GetType());

            this.ForeColor = (Color)info.GetValue("ForeColor", this.ForeColor.GetType());

            this.Text = info.GetString("Text");

            this.Left = info.GetInt32("Left");

            this.Top = info.GetInt32("Top");
        }
        #endregion
    }
}
