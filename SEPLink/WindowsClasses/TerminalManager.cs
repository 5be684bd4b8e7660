using System;
using System.Runtime.Serialization;

using CALDEVIA.SEP_HMI;
using CALDEVIA.SEP_HMI.ClassInfo;
using CALDEVIA.SEPSerialBase;
using CALDEVIA.SEPDriversContainer;

using CALDEVIA.SEP_HMI.WindowsClasses;

using System.Collections;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;


////////////////////////
//Terminal definitions//
////////////////////////

namespace CALDEVIA.SEP_HMI.WindowsClasses
{
    [Serializable()]
    [Creator("Sample Author", "04.08.2004", version = 1.1)]
    public class TerminalManager : RichTextBox, ISerializable
    {
        /// <summary>
        /// The int selects the output style in InvokeFunction: 1 text plus CRLF, 2 raw text, 3
        /// green message, 4 red error; any other value shows nothing.
        /// </summary>
        private delegate void InvokeDelegate(string s, int t);  //used to marshal output calls to the UI thread

        /// <summary>
        /// Shared with the key handlers; Enter adds the typed line, and the Up, Down and F12 keys
        /// read back from it.
        /// </summary>
        internal CommandBuffer cmdBuf;
        
        protected override void OnTextChanged(EventArgs e)
        {
            CALDEVIA.SEP_HMI.Utilities.HELPER_FUNCTIONS.HelperFuncs.BreakLinesAtCR(this);
            base.OnTextChanged(e);
        }

        // Constructor.
        public TerminalManager()
        {
            BackColor = Color.Black;		//chane background to black.
            cmdBuf = new CommandBuffer();
        }
        //a KeyPress event handler.
        public void Terminal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is narrowed to one byte, so characters above 255 lose their high bits before
            // they are sent.
            byte c = (byte)e.KeyChar;		//get the char from the KeyPressEvent

            // CTRL is pressed
            if (!AppBase.app.AsyncCommunication && ModifierKeys == Keys.Control)
                return;

            // BACKSPACE is pressed
            if (!AppBase.app.AsyncCommunication && e.KeyChar == '\b')
                return;

            // BACKSPACE is pressed  - AsyncCommunication only
            if (AppBase.app.AsyncCommunication && e.KeyChar == '\b')
            {
                // Send BS to the terminal -- for those terminals that support editing 
                AppBase.app.ContainerSend(c);
                return;
            }

            // Moving the caret to the end first makes any text the key adds land after the
            // existing output rather than at the click point.
            base.Select(this.Text.Length, 0);		//go to the end of the line (selection actually)
            base.SelectionColor = Color.Black;		//set color to black.
            // The array built here is replaced at once by Lines, so only that assignment matters.
            string[] s = new string[base.Lines.Length];	//lines array...
            s = base.Lines;					//assign value

            string str;
            if (s.Length > 0)
            {
                // With s.Length above zero the last index is always valid, so the fallback to the
                // first line is never reached.
                try
                {
                    //get the last in in the array (the last line in the screen)
                    str = s[s.Length - 1];
                }
                catch
                {
                    //get the last in in the array (the last line in the screen)
                    str = s[0];
                }
            }
            else
                str = "";
                        
            // The history is updated before the send in both modes, so a command is kept even if
            // the transaction fails or the link is offline.
            if (c == '\r') 
            {				//if 'enter' was pressed.
                // TrimStart removes any leading characters that occur in the prompt, not the
                // prompt as a whole string; a command starting with a prompt character loses it
                // too.
                cmdBuf.Add(str.TrimStart(AppBase.app.Prompt.ToCharArray()));
            }
			
            // ASYNCHRONOUS COMM PORT
            if(AppBase.app.AsyncCommunication)
            {
                // In async mode every key, Enter included, is sent as it is typed, and the
                // controller's echo is what appears on screen.
                AppBase.app.ContainerSend(c);
            }
            // SYNCHRONOUS COMM PORT
            else if (c == '\r')
            {				//if 'enter' was pressed
                // Trimmed again because str still holds the untrimmed line; the copy sent to the
                // history was a separate value.
                str = str.TrimStart(AppBase.app.Prompt.ToCharArray());
                // Synchronous mode sends the whole line only on Enter and waits here for the
                // reply, blocking the UI thread.
                string result = AppBase.app.AppTransact(str, true, true);
                //call the communication function and store the answer in "result".

                //////////////////////////////////////
                //get result from the SlaveController.
                /////////////////////////////////////
				
                if (AppBase.app.Online || AppBase.app.CommDriver == CDriversContainer.DriverNames.NetUser)
                {
                    if (result != "")
                    {					//if 'result' is not empty
                        // The leading CR starts the reply on a new line after the echoed command;
                        // false means no line break is added after it.
                        ShowChar("\r" + result, false);			//show it in terminal
                    }
                    else
                    {
                        base.AppendText("\r");	//start a new line in terminal.
                    }
                    // The prompt is appended only on this path; after the offline message no
                    // prompt is shown until the text is cleared.
                    base.AppendText(AppBase.app.Prompt);	//show prompt in terminal
                }
                else
                {
                    ShowMsg(">>>> OFFLINE\r");	//if offline - dispaly OFFLINE
                }
            }
            // Focus is taken back so the next keystroke still reaches this control after buttons
            // or menus were used.
            base.Focus();	//make sure that the terminal is in focus.
        }
        
        //KeyDown event handler
        public void Terminal_KeyDown(object sender, KeyEventArgs e)
		
        {	
            //if down-arrow was pressed
            if (e.KeyCode == Keys.Down)
            {
                // Returns so that a Down key can never also trigger the Up or F12 handling below.
                NextCmd();
                return;
            }
            //if up-arrow was pressed
            if (e.KeyCode == Keys.Up)
                PrevCmd();


            //if F12 was pressed --- F12 is reserved because it simulates the pressing
            // of agent STOP/RUN button
            if (e.KeyCode == Keys.F12)
            {
                // F12 fetches the previous command and then sends it, as if the user had pressed
                // Up and then Enter.
                PrevCmd();
                // the invocation of the following function simulates the pressing
                // of 'Enter'
                Terminal_KeyPress(this, new KeyPressEventArgs('\r') );
            }
        }


        /// <summary>
        /// Resets the screen to a bare prompt; the command history is kept.
        /// </summary>
        public void Clear_Text()
        {
            this.Text = "";
            this.Text = AppBase.app.Prompt;
            base.Focus();
        }

        /// <summary>
        /// Builds a red error block from the message and any inner message; can be called from
        /// worker threads.
        /// </summary>
        public void ShowException(CommPortException e)
        {
            string exceptionMsg = ">>>> EXCEPTION\r\n";
            exceptionMsg += e.Message;			//get exception message
            if (e.InnerException != null)
            {
                exceptionMsg += ("\r\n" + e.InnerException.Message);
            }
            exceptionMsg += "\r\n>>>> END EXCEPTION";

            object[] o = new object[2];
            o[0] = exceptionMsg;
            o[1] = 4;

            // if main thread - synchronous invocation is done, else - asynchronous invocation is done.
            if (this.InvokeRequired)
            {
                // BeginInvoke needs the arguments as an object array that matches InvokeDelegate's
                // (string, int) order.
                this.BeginInvoke(new InvokeDelegate(this.InvokeFunction), o);
            }
            else
            {
                this.InvokeFunction(exceptionMsg, 4);
            }
        }

        /// <summary>
        /// Same text and colour as the CommPortException overload, for any other exception type.
        /// </summary>
        public void ShowException(System.Exception e)
        {
            string exceptionMsg = ">>>> EXCEPTION\r\n";
            exceptionMsg += e.Message;			//get exception message
            if (e.InnerException != null)
            {
                exceptionMsg += ("\r\n" + e.InnerException.Message);
            }
            exceptionMsg += "\r\n>>>> END EXCEPTION";

            object[] o = new object[2];
            o[0] = exceptionMsg;
            o[1] = 4;

            // if main thread - synchronous invocation is done, else - asynchronous invocation is done.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new InvokeDelegate(this.InvokeFunction), o);
            }
            else
            {
                this.InvokeFunction(exceptionMsg, 4);
            }
        }

        //show a char in the terminal
        public void ShowChar(string s, bool nl)
        {

            // DO NOT SHOW LINE FEED
            if (s == "\n")
                return;
            // DO NOT SHOW BELL ( char #7 ) OR BACKSPACE ( char #8 )
            if (s == ((char)7).ToString() || s == ((char)8).ToString())
                return;

            // The object array is used only for BeginInvoke; the direct call on the UI thread
            // passes s and t instead.
            object[] o = new object[2];
            int t = nl ? 1 : 2;
            o[0] = s;
            o[1] = t;

            // if main thread - synchronous invocation is done, else - asynchronous invocation is done.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new InvokeDelegate(this.InvokeFunction), o);
            }
            else
            {
                this.InvokeFunction(s, t);
            }
        }

        /// <summary>
        /// Runs only on the UI thread; all output reaches the control through here.
        /// </summary>
        private void InvokeFunction(string s, int t)
        {
            switch (t)
            {
                case 1:
                    base.AppendText(s);	//show the char.
                    base.AppendText("\r\n");	//go to new line.
                    break;
                case 2:
                    base.AppendText(s);	//show char
                    break;
                case 3:
                    {	// regular msg - GREEN
                        // The selection colour is put back afterwards so that later appended text
                        // does not stay green.
                        Color oldfg = base.SelectionColor;	//save color.
                        base.SelectionColor = Color.Green;	//change color to green.
                        base.AppendText("\r\n" + s + "\r\n");	//show the msg
                        base.SelectionColor = oldfg;	//go back to old color (black).
                        break;
                    }
                case 4:
                    {	// Error msg - RED
                        // As with green, the colour is restored so that only this block is shown
                        // in red.
                        Color oldfg1 = base.SelectionColor;	//save color.
                        base.SelectionColor = Color.Red;	//change color to red.
                        base.AppendText("\r\n" + s + "\r\n");	//show the msg
                        base.SelectionColor = oldfg1;		//go back to old color (black).
                        break;
                    }
                // Code 5 and unknown codes are ignored on purpose, with no output.
                case 5:
                default:
                    return;
            }
        }

        //show msgs in green
        public void ShowMsg(string s)
        {

            object[] o = new object[2];
            int t = 3;
            o[0] = s;
            o[1] = t;

            // if main thread - synchronous invocation is done, else - asynchronous invocation is done.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new InvokeDelegate(this.InvokeFunction), o);
            }
            else
            {
                this.InvokeFunction(s, t);
            }
        }

        //get the NEXT command from the cmdBuf
        public void NextCmd()
        {
            // The command line is cleared first so that the recalled command replaces the current
            // input instead of being added to it.
            clearLastLine();

            if(AppBase.app.AsyncCommunication)
            {
                // In async mode the recalled command is sent character by character and shown
                // through the controller's echo, not appended locally.
                char[] chars = cmdBuf.GetNext().ToCharArray();
                for(int i=0; i < chars.Length; i++)
                    AppBase.app.ContainerSend((byte)chars[i]);
            }
            else
            {
                base.AppendText(cmdBuf.GetNext());

            }
            
        }

        //get the PREV command from the cmdBuf
        public void PrevCmd()
        {
            clearLastLine();
            if(AppBase.app.AsyncCommunication)
            {
            char[] chars = cmdBuf.GetPrev().ToCharArray();
            for(int i=0; i < chars.Length; i++)
                    AppBase.app.ContainerSend((byte)chars[i]);
            }
            else
            {
                base.AppendText(cmdBuf.GetPrev());

            }
        }

        //remove the last line from the terminal
        private void clearLastLine()
        {
            // Assumes a three-character prompt at the start of the last line; the three characters
            // are kept and the rest of the line is cut.
            int textLength = Text.Length;
            int newLen = (Lines.Length == 0) ? 0 : Lines[Lines.Length - 1].Length;

            // A last line shorter than three characters (an empty terminal, or the empty line
            // after the offline message) holds nothing to cut.
            if (newLen < 3)
                return;
            base.Select(textLength - newLen + 3, newLen - 3);
            // The selection is removed without the clipboard, so the user's clipboard is kept.
            base.SelectedText = "";
        }

        // serializable interface
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Enabled", Enabled);
            info.AddValue("BackColor", BackColor);
            info.AddValue("ForeColor", ForeColor);
            info.AddValue("Text", Text);
            info.AddValue("Left", Left);
            info.AddValue("Top", Top);			
        }

        /// <summary>
        /// The keys read here must match those written in GetObjectData; a missing key throws on
        /// load.
        /// </summary>
        protected TerminalManager(SerializationInfo info, StreamingContext context) : this()
        {
            this.Enabled = info.GetBoolean("Enabled");
            this.BackColor = (Color)info.GetValue("BackColor", BackColor.GetType());
            this.ForeColor = (Color)info.GetValue("ForeColor", ForeColor.GetType());
            this.Text = info.GetString("Text");
            this.Left = info.GetInt32("Left");
            this.Top = info.GetInt32("Top");
        }
    }

    // ************************************************************************************* //

    [Serializable()]
    [Creator("Sample Author", "04.08.2004", version = 1.1)]
    class CommandBuffer
    {
        /// <summary>
        /// Command history in the order entered; only a repeat of the newest entry is skipped, so
        /// older repeats can appear again.
        /// </summary>
        ArrayList cmdArrayList = new ArrayList();
        private int CurrentIndex;

        /// <summary>
        /// Empty lines are not stored, but the index is also left unchanged, so browsing continues
        /// from where it was.
        /// </summary>
        public void Add(String newStr)
        {
            if (newStr == "")
                return;


            // if current command is already in list, do not store the command.
            if ( cmdArrayList.Count > 0 && ((string)cmdArrayList[cmdArrayList.Count-1] == newStr) ) 
            {
                // A repeated command still resets the position to the end, so the next Up shows
                // the newest entry.
                CurrentIndex = cmdArrayList.Count;
                return;
            }
            
            cmdArrayList.Add(newStr);	//store the command in the buffer
            CurrentIndex = cmdArrayList.Count;	//the current index is the end of the buffer
        }

        public string GetNext()
        {
            if (cmdArrayList.Count == 0)
                return "";

            // After Add, CurrentIndex equals Count, so Down wraps to the first entry and Up lands
            // on the newest one.
            if (++CurrentIndex < cmdArrayList.Count)
                return (string)cmdArrayList[CurrentIndex];
            else
            {
                CurrentIndex = 0;
                return (string)cmdArrayList[CurrentIndex];
            }

        }

        public string GetPrev()
        {
            if (cmdArrayList.Count == 0)
                return "";

            if (--CurrentIndex >= 0)
                return (string)cmdArrayList[CurrentIndex];
            else
            {
                // Wraps below zero to the newest entry, so Up cycles through the history without
                // end.
                CurrentIndex = cmdArrayList.Count - 1;
                return (string)cmdArrayList[CurrentIndex];
            }
        }

        //this function returns the previuos command, and doesn't rewind the command string.
        public string PrevCommand_NoRewind()
        {
            if (cmdArrayList.Count == 0)
                return "";

            // Reads the same entry that GetPrev would return without moving CurrentIndex.
            int tmpIndex = CurrentIndex - 1;
            if (tmpIndex >= 0)
                return (string)cmdArrayList[tmpIndex];
            else
                return (string)cmdArrayList[cmdArrayList.Count-1];

        }
		
        //this function returns the next command, and doesn't rewind the command string.
        public string NextCommand_NoRewind()
        {
            if (cmdArrayList.Count == 0)
                return "";

			int tmpIndex = CurrentIndex + 1;
            if (tmpIndex < cmdArrayList.Count)
                return (string)cmdArrayList[tmpIndex];
            else
                return (string)cmdArrayList[0];

        }

        public int Index
        {
            get
            {
                return CurrentIndex;
            }
        }
    }

    /// <summary>
    /// Polls the checked watch variables on a worker thread and writes their masked and formatted
    /// values into the watch list.
    /// </summary>
    [Serializable()]
    [Creator("Sample Author", "04.08.2004", version = 1.1)]
    class WatchManager
    {
        /// <summary>
        /// The integer values match those stored in WatchFormat, one entry for each watch row.
        /// </summary>
        public enum WATCH_FORMAT
        {
            Default = 0,
            Decimal,
            Hexadecimal,
            Binary
        }
//***********************watch Thread************************//

        [System.NonSerialized]
        public Thread watchThread = null;

        private bool WatchOn = false;
        /// <summary>
        /// One bit for each watch at position i+1 (bit 0 unused); a byte holds at most seven
        /// watches.
        /// </summary>
        private byte WorkingWatches = 0;

        /// <summary>
        /// Six entries are made at start; masks are looked up by watch row index, so the list must
        /// have an entry for every row that is polled.
        /// </summary>
        internal WatchMaskList _WatchMaskList = new WatchMaskList(6);	//handling masking for looong variables
        internal ArrayList WatchFormat = new ArrayList();				//handling watches format (Binary, Hexa, Dec.)
//***********************Watches************************//

        #region Watch General Functions

        public WatchManager()
        {
        }
        public void ClearWatches(bool ClearWatchVars, bool ClearWatchChecks, bool ClearWatchValues)
        {
            if (ClearWatchVars) this.ClearWatchVars();
            if (ClearWatchChecks) this.ClearWatchChecks();
            if (ClearWatchValues) this.ClearWatchValues();
        }

        /// <summary>
        /// look for watch variables, and deletes contents of the LineItems
        /// (watch variables)
        /// </summary>
        /// 
        private void ClearWatchVars()
        {
            for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
            {
                AppBase.frm.listViewWatches.Items[i].Text = "";
            }
        }

        /// <summary>
        /// look for watch values, and deletes contents of the SubItems
        /// (watch values)
        /// </summary>
        /// 
        private void ClearWatchValues()
        {
            for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
            {
                AppBase.frm.listViewWatches.Items[i].SubItems[1].Text = "";
            }
        }

        public void ClearWatchChecks()
        {
            // Saves which rows were checked before unchecking them, so that SetWatchChecks(false)
            // can restore that set.
            WorkingWatches = 0;
            for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
            {
                if (AppBase.frm.listViewWatches.Items[i].Checked)
                    WorkingWatches |= (byte)(1 << i + 1);
                AppBase.frm.listViewWatches.Items[i].Checked = false;
            }
        }

        public void SetWatchChecks(bool all)
        {
            if (all)
            {
                for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
                {
                    // Rows with no variable name are left unchecked, since there is nothing to
                    // poll.
                    if (AppBase.frm.listViewWatches.Items[i].Text != "")
                        AppBase.frm.listViewWatches.Items[i].Checked = true;
                }
            }
            else
                for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
                {
                    if ((WorkingWatches & (byte)(1 << i + 1)) != 0)
                    {
                        AppBase.frm.listViewWatches.Items[i].Checked = true;
                    }
                }
        }

        public bool IsWatchChecked()
        {
            for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
            {
                if (AppBase.frm.listViewWatches.Items[i].Checked)
                    return true;
            }
            return false;
        }

        public bool AllWatchesWithVarsChecked()
        {
            for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
            {
                if (!AppBase.frm.listViewWatches.Items[i].Checked && AppBase.frm.listViewWatches.Items[i].Text != "")
                    return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Never returns; the thread runs until it is stopped from outside.
        /// </summary>
        public void watchFunction()
        {
            while (true)
            {
                Update(false);
            }
        }

        /// <summary>
        /// Any exception ends this pass silently, and watchFunction starts the next pass.
        /// </summary>
        internal void Update(bool ignoreSuspend)
        {
            try
            {
                for (int i = 0; i < AppBase.frm.NUM_WATCHES; i++)
                {
                    //if disconnected from the soft demo board
                    if (!AppBase.app.Online)
                    {
                        // Short sleep while offline so the loop does not spin at full speed, and
                        // old values are cleared so they are not shown as current.
                        Thread.Sleep(10);
                        if (AppBase.frm.listViewWatches.Items[i].SubItems[1].Text != "")
                            ShowValue(i, "");
                        continue;
                    }

                    //if watch is suspended - wait
                    if (!ignoreSuspend && !WatchOn)
                    {
                        // Signal to AppBase that we gonna wait..
                        AppBase.app.WatchesSuspendEvent.Set();
                        // Thread.Suspend is obsolete and can stop the thread while it holds a
                        // lock.
                        Thread.CurrentThread.Suspend();
                        // A short delay after resuming before the next transaction.
                        Thread.Sleep(500);
                    }

                    if (AppBase.frm.listViewWatches.Items[i].Checked
                        && AppBase.frm.listViewWatches.Items[i].Text != "")
                    {
                        // The list view is updated on the UI thread.
                        ShowValue(i, UpdateVar(AppBase.frm.listViewWatches.Items[i].Text, i));
                        
                        // Each polled variable adds 300 ms, so one pass over n checked rows takes
                        // at least n×300 ms.
                        Thread.Sleep(300);
                    }
                    else
                    {
                        if (AppBase.frm.listViewWatches.Items[i].SubItems[1].Text != "")
                            ShowValue(i, "");
                        Thread.Sleep(10);
                    }
                }

                // If no watches - sleep for 10 miliseconds.
                if (AppBase.frm.NUM_WATCHES == 0)
                    Thread.Sleep(10);
            }
            catch
            {
                // A pass that keeps failing must not spin the thread at full speed.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Sets a watch row's value on the UI thread. From the poll thread BeginInvoke does not
        /// wait, so that thread never blocks on a UI thread that is waiting for it to pause.
        /// </summary>
        private void ShowValue(int row, string value)
        {
            if (AppBase.frm.listViewWatches.InvokeRequired)
                AppBase.frm.listViewWatches.BeginInvoke((MethodInvoker)delegate { ShowValue(row, value); });
            // A row removed before the UI thread gets to it is skipped.
            else if (row < AppBase.frm.listViewWatches.Items.Count)
                AppBase.frm.listViewWatches.Items[row].SubItems[1].Text = value;
        }

        //Send to slave
        private string UpdateVar(string VarName, int index)
        {

            //if @ in var name, then this is a variable holding the address of the watch var
            int StartIndex = VarName.IndexOf('@');
            // "@name" is replaced by the address found in the map file, and only the text from '@'
            // up to the first space is replaced. If the lookup fails the name is replaced by an
            // empty string.
            if (StartIndex != -1)
            {
                //build clean var name
                string varName = "";
                for (int i = StartIndex; i < VarName.Length; i++)
                    if (VarName[i] != ' ')
                        varName += VarName[i];
                    else
                        break;

                //get address
                string varAddr = "";
                try
                {
                    // Substring(1) removes the '@' before the name is looked up.
                    varAddr = AppBase.frm._MapFileManager.findVarAddress(varName.Substring(1));
                }
                catch { }

                VarName = VarName.Replace(varName, varAddr);
            }

            // transact with slave, and get result, and return formatted result.
            string res = MaskValue(AppBase.app.AppTransact(VarName, true, true), index);
			
            // The mask is applied before formatting, so the format converts the already masked
            // value.
            return FormatValue(res, index);

		
        }

        private string FormatValue(string valueToFormat, int i)
        {
            // Replies may end in CR; it must be removed before Convert parses the text.
            valueToFormat = valueToFormat.TrimEnd('\r');
            string formattedValue = valueToFormat;
            try
            {
                // On a parse failure or an unset format entry the catch keeps formattedValue, so the
                // trimmed raw reply is shown unchanged.
                switch ((WATCH_FORMAT)WatchFormat[i])
                {
                    case WATCH_FORMAT.Binary:	//convert 'valueToFormat' into binary string
                        if (valueToFormat.IndexOf('h') == 0 || valueToFormat.IndexOf('H') == 0)
                        {
                            //remove the "H"
                            valueToFormat = valueToFormat.Remove(0, 1);
                            int intValue = Convert.ToInt32(valueToFormat, 16);
                            // H1A becomes 26 and then "11010", shown as "B11010".
                            formattedValue = DecimalToBase(intValue, 2);
                        }
                        else
                        {
                            int intValue = Convert.ToInt32(valueToFormat, 10);
                            formattedValue = DecimalToBase(intValue, 2);
                        }

                        formattedValue = "B" + formattedValue;
                        break;
                    case WATCH_FORMAT.Decimal:	//convert 'valueToFormat' into decimal string
                        if (valueToFormat.IndexOf('h') == 0 || valueToFormat.IndexOf('H') == 0)
                        {
                            //remove the "H"
                            valueToFormat = valueToFormat.Remove(0, 1);
                            int intValue = Convert.ToInt32(valueToFormat, 16);
                            formattedValue = intValue.ToString();
                        }
                        else
                        {
                            // A reply without an H prefix is taken as decimal.
                            int intValue = Convert.ToInt32(valueToFormat);
                            formattedValue = intValue.ToString();
                        }

                        formattedValue = "D" + formattedValue;
                        break;
                    case WATCH_FORMAT.Hexadecimal:	//convert 'valueToFormat' into hexadecimal string
                        if (valueToFormat.IndexOf('h') == 0 || valueToFormat.IndexOf('H') == 0)
                        {
                            formattedValue = valueToFormat;
                        }
                        else
                        {
                            int intValue = Convert.ToInt32(valueToFormat, 10);
                            // 26 becomes "H1a"; the hex digits are lowercase while the prefix is
                            // uppercase.
                            formattedValue = "H" + intValue.ToString("x");
                        }

                        break;
                    case WATCH_FORMAT.Default:	//do not format...
                        formattedValue = valueToFormat;
                        break;
                }
            }
            catch
            { }
            return formattedValue;
        }

        /// <summary>
        /// Writes remainders from the end of a 32-slot array and then strips leading zeros; for
        /// example 6 in base 2 gives "110".
        /// </summary>
        private string DecimalToBase(int iDec, int numbase)
        {
            // Storage and placement for generated remainder digits 
            char[] digits = new char[] {'A','B','C','D','E','F'}; 
            string res = "";

            // 32 slots are enough for any positive int in base 2; zero or negative input leaves
            // every slot 0, and after trimming the result is empty.
            int[] arrRem = new int[32];
            int RemNdx = 32;
            int iRem;
            // Convert to specified base
            while (iDec > 0) 
            { 
                // Get remainder -char 1 of x 
                iRem = iDec % numbase; 

                // Store with array placement to "flip" sequence 
                arrRem[--RemNdx] = iRem; 

                // Get result for next iteration 
                iDec /= numbase; 
            } 

            // Translate results to output 
            for (int i = 0; i < arrRem.Length; i++)
            {
                // Remainders of 10 to 15 map to 'A' to 'F' (remainder % 10 indexes digits), so
                // bases up to 16 work.
                if ((int)arrRem.GetValue(i) >= 10)
                    res = res + digits[((int)arrRem.GetValue(i)) % 10];
                else
                    res = res + arrRem.GetValue(i);
            }


            return res.TrimStart('0');
        }

        private string MaskValue(string valueToMask, int i)
        {
            string res = valueToMask;
            // If the reply cannot be parsed, the catch returns it unmasked.
            if (_WatchMaskList.getMask(i)._UseMask)
            {
                try
                {
                    if (valueToMask.IndexOf('h') == 0 || valueToMask.IndexOf('H') == 0)
                    {
                        //remove the "H"
                        string str = valueToMask.Substring(1).TrimStart('0').TrimEnd('\r');
                        int intValue = Convert.ToInt32(str, 16);
                        // For example, H1F3 with mask 0x0F gives 0x3, returned as "H3".
                        int newValue = Convert.ToInt32(intValue & _WatchMaskList.getMask(i)._MaskValue);
                        res = "H" + newValue.ToString("x");
                    }
                    else
                    {
                        int newValue = Convert.ToInt32(valueToMask.TrimEnd('\r')) & _WatchMaskList.getMask(i)._MaskValue;
                        res = newValue.ToString();
                    }
                }
                catch (Exception)
                {
                    return res;
                }
            }
            return res;
        }

        /// <summary>
        /// A struct, so changing a copy has no effect on the list; the setters below write the
        /// changed copy back.
        /// </summary>
        internal struct _WATCHMASK
        {
            internal bool _UseMask;
            internal int _MaskValue;
            /// <summary>
            /// Keeps the mask as text alongside the number, so both can be set separately.
            /// </summary>
            internal string _StrMaskValue;

            public _WATCHMASK(bool UseMask, int MaskValue, string StrMaskValue)
            {
                this._UseMask = UseMask;
                this._MaskValue = MaskValue;
                this._StrMaskValue = StrMaskValue;
            }
        }

        internal class WatchMaskList
        {
            private ArrayList MaskList = new ArrayList();

            public WatchMaskList(int intialSize)
            {
                for (int i = 0; i < intialSize; i++)
                {
                    MaskList.Add(new _WATCHMASK(false, 0, ""));
                }
            }

            internal void AddMask()
            {
                MaskList.Add(new _WATCHMASK(false, 0, ""));
            }

            internal void RemoveMask(int index)
            {
                MaskList.RemoveAt(index);
            }

            /// <summary>
            /// Removes a mask entry just as RemoveMask does; formats are stored in
            /// WatchManager.WatchFormat.
            /// </summary>
            internal void RemoveFormat(int index)
            {
                MaskList.RemoveAt(index);
            }

            internal _WATCHMASK getMask(int index)
            {
                return (_WATCHMASK)MaskList[index];
            }

            internal void setMask(int index, bool UseMask, int MaskValue, string StrMaskValue)
            {
                // Replaces the entry in place so the row index stays the same.
                MaskList.RemoveAt(index);
                MaskList.Insert(index, new _WATCHMASK(UseMask, MaskValue, StrMaskValue));
            }

            internal void setUse(int index, bool UseMask)
            {
                // Unboxing gives a copy; it is changed and then put back at the same index.
                _WATCHMASK watchMask = (_WATCHMASK)MaskList[index];
                watchMask._UseMask = UseMask;
                MaskList.RemoveAt(index);
                MaskList.Insert(index, watchMask);
            }

            internal void setVal(int index, int MaskValue)
            {
                _WATCHMASK watchMask = (_WATCHMASK)MaskList[index];
                watchMask._MaskValue = MaskValue;
                MaskList.RemoveAt(index);
                MaskList.Insert(index, watchMask);
            }

            internal void setStrVal(int index, string StrMaskValue)
            {
                _WATCHMASK watchMask = (_WATCHMASK)MaskList[index];
                watchMask._StrMaskValue = StrMaskValue;
                MaskList.RemoveAt(index);
                MaskList.Insert(index, watchMask);
            }

            internal int GetNumOfMasks()
            {
                return MaskList.Count;
            }
        }

        /// <summary>
        /// When false, Update suspends the poll thread at its next step unless ignoreSuspend is
        /// set.
        /// </summary>
        public bool WatchInProcess
        {
            set
            {
                if (value)
                {
                    WatchOn = value;
                }
                else
                {
                    WatchOn = value;
                }
            }
            get
            {
                return WatchOn;
            }
        }
    }
    
	/// <summary>
	/// A TextBox that saves only enabled state, colours, text and position.
	/// </summary>
	[Serializable()]
	class Serializable_TextBox : TextBox , ISerializable
	{
		
		public Serializable_TextBox()
		{
			
		}


		#region Serialization Functions
		// Serializable interface
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Enabled", Enabled);
			info.AddValue("BackColor", BackColor);
			info.AddValue("ForeColor", ForeColor);
			info.AddValue("Text", Text);
			info.AddValue("Left", Left);
			info.AddValue("Top", Top);			
		}

		protected Serializable_TextBox(SerializationInfo info, StreamingContext context)
		{
			this.Enabled = info.GetBoolean("Enabled");
			this.BackColor = (Color)info.GetValue("BackColor", BackColor.GetType());
			this.ForeColor = (Color)info.GetValue("ForeColor", ForeColor.GetType());
			this.Text = info.GetString("Text");
			this.Left = info.GetInt32("Left");
			this.Top = info.GetInt32("Top");
		}
		#endregion
	}

	/// <summary>
	/// Saves enabled state, check state and position only; the label text is not saved.
	/// </summary>
	[Serializable()]
	class Serializable_CheckBox : CheckBox , ISerializable
	{		
		public Serializable_CheckBox()
		{			
		}


		#region Serialization Functions
		// Serializable interface
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Enabled", Enabled);
			info.AddValue("Checked", Checked);
			info.AddValue("Left", Left);
			info.AddValue("Top", Top);			
		}

		protected Serializable_CheckBox(SerializationInfo info, StreamingContext context)
		{
			this.Enabled = info.GetBoolean("Enabled");
			this.Checked = info.GetBoolean("Checked");
			this.Left = info.GetInt32("Left");
			this.Top = info.GetInt32("Top");
		}
		#endregion
	}

} //end of namespace
