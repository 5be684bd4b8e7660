using System ;
using CALDEVIA.SEP_HMI.Forms ;

[ CALDEVIA.SEP_HMI.ClassInfo.Creator( "Jane Developer", "04.08.2004", version = 1.1 )]
public class AppBase : CALDEVIA.SEPDriversContainer.CDriversContainer 
{
	/// <summary>
	/// A value of 0 means transactions never time out.
	/// </summary>
	internal const int		COMMAND_TIMEOUT	= 0 ;// infinite

	/// <summary>
	/// Milliseconds. It bounds the save, config and tune commands, and the waits for the script and
	/// the watch thread to pause.
	/// </summary>
	internal const int		LONG_COMMAND_TIMEOUT	= 50000 ;// 50 sec
	
	public static MainForm frm ;
	public static AppBase app ;
	private string m_CurrentAxis = "" ;
	public string m_CurrentWorspace = "" ;
	public System.Threading.ManualResetEvent ScriptSleepEvent = new System.Threading.ManualResetEvent(false);
	public System.Threading.ManualResetEvent WatchesSuspendEvent = new System.Threading.ManualResetEvent(false);
	/// <summary>
	/// Created signaled, so the first waiter passes at once.
	/// </summary>
	private static System.Threading.ManualResetEvent transactSynchronizer = new System.Threading.ManualResetEvent(true);
	
	public System.Drawing.Color ScriptBackgroundColor = System.Drawing.Color.White;
	public System.Drawing.Color ScriptTextColor = System.Drawing.Color.Black;
	
	/// <summary>
	/// Unit is not shown.
	/// </summary>
	internal int SCAN_TIMEOUT = 120 ;

	public AppBase()
	{
	}
		
	public void ToggleSyncAsync(bool AsynchronousMode)
	{
		// Before switching to async mode, any running script and the watch thread are paused, so
		// they do not compete for the link.
		if(AsynchronousMode)
		{
			if(frm.CurrentRunningScript != null)
				if(frm.CurrentRunningScript.scriptThread != null)
					if(frm.CurrentRunningScript.scriptThread.ThreadState != System.Threading.ThreadState.Suspended )
					{
						// The script thread is asked to yield and is expected to set
						// ScriptSleepEvent once it has. The wait gives up after 50 seconds even if
						// it never does.
						frm.CurrentRunningScript.GoToSleep = true;
						app.ScriptSleepEvent.Reset();
						frm.Cursor = (System.Windows.Forms.Cursors.WaitCursor);
						app.ScriptSleepEvent.WaitOne(AppBase.LONG_COMMAND_TIMEOUT, false);	
						frm.Cursor = (System.Windows.Forms.Cursors.Default);
						frm.ChangeRunStateVisual(2);//CScriptPool.RunState.Yield
					}
			
			// The watch thread counts as running when it is a background thread that is either
			// active or blocked in a wait or sleep.
			if((frm.WatchMngr.watchThread.ThreadState == System.Threading.ThreadState.Background) ||
				(frm.WatchMngr.watchThread.ThreadState == (System.Threading.ThreadState.Background | System.Threading.ThreadState.WaitSleepJoin)))
			{
                // Only waits when there are watches. With an empty list nothing would signal the
                // event, and the call would stall for the full timeout.
                if (frm.listViewWatches.Items.Count > 0)
                {
                    this.WatchesSuspendEvent.Reset();
                    frm.ChangeWatchThreadStatus(1);	//1 = thread is in sync mode - not running !
                    this.WatchesSuspendEvent.WaitOne(AppBase.LONG_COMMAND_TIMEOUT, false);
                }
			}
			
			// The mode flag is set only after the pauses above have completed or timed out.
			app.AsyncCommunication=true;
			frm.toolBarButtonConnect.ImageIndex=2;
		}
		else
		{
			app.AsyncCommunication=false;
			// If a script is present, it is woken by Interrupt unless it is suspended. Otherwise
			// the watch thread is told it may resume.
			if(frm.CurrentRunningScript != null && frm.CurrentRunningScript.scriptThread != null)
			{
				frm.CurrentRunningScript.GoToSleep = false;
				if(frm.CurrentRunningScript.scriptThread.ThreadState != System.Threading.ThreadState.Suspended)
				{
                    frm.CurrentRunningScript.scriptThread.Interrupt();
					frm.ChangeRunStateVisual(1);//CScriptPool.RunState.On
				}
			}
			else
				frm.ChangeWatchThreadStatus(2);	//2 = thread is has not been stoped - can resume !	


			//set the cursor to online (When the expert is running script with \A command offline the expert got stuck when afterwards the \A1 command 
			//	was sent from the axis because the expert does not accept command from the axis in sync mode)
			//This will solve the problem but the user will see the inizilization of the communication (setup, reset, open etc)
			app.AppTransact(" ", true, true);
		}
	}

	protected override void AppShowCommunicationException(CALDEVIA.SEPSerialBase.CommPortException e)
	{	
		// Display errors are swallowed so that a UI failure cannot break the communication path.
		try{frm.textBoxTerminal.ShowException(e);}catch{}
	}

	protected override void AppShowCommunicationException(Exception e)
	{
		try{frm.textBoxTerminal.ShowException(e);}catch{}
	}

	public bool ConnectWithExistingSettings()
	{
		try
		{
			// Any open link is closed first, so reconnecting never stacks two connections.
			app.Close();
            string axis = "";
			// Throws when either settings file is missing. The catch below turns that into false.
			LoadCommunicationParam( ref settings, ref axis);
			
			if (!app.Open()) return false;
			
			// Commands over this link have no timeout unless AppTransact raises it for a long
			// command.
			settings.transactTimeout = COMMAND_TIMEOUT;//set to infinite
			
			// Sends the saved axis-select command. TestAxisChange lets AppTransact record the new
			// current axis.
			string response = app.AppTransact(axis, false, true);

			// Online only if the prompt is not "NC-->" and the reply contains no "ERR" in any
			// letter case.
			if((app.Prompt != "NC-->")&&(response.ToUpper().IndexOf("ERR")==-1))
			{
				frm.toolBarButtonAxis.Text="";

				axis = axis.Trim('\\');
				frm.toolBarButtonAxis.Text=("Axis "+app.CurrentAxis);
			}
			else
			{				
				return false;	//next status will not be online
			}

			frm.SetOfflineMenue(false);		
			frm.textBoxTerminal.Clear();

			frm.textBoxTerminal.AppendText(app.Prompt);
		}
		catch
		{
			return false;
		}

		return true;
	}

	public void SaveCommunicationParam(object AxisSettings)
    {
        // File.Create truncates any existing file, so the previous settings are replaced.
        System.IO.FileStream settingsFileStream = System.IO.File.Create(frm.CommFileNames.SettingsFilePath);
		settings.SaveAsXML(settingsFileStream);
		settingsFileStream.Close();

        System.IO.FileStream axisFileStream = System.IO.File.Create(frm.CommFileNames.AxisFilePath);
		// The serializer uses the runtime type. LoadCommunicationParam reads this file back as a
		// string, so a non-string object will not load.
		System.Xml.Serialization.XmlSerializer axisSerializer=new System.Xml.Serialization.XmlSerializer(AxisSettings.GetType());;
		axisSerializer.Serialize(axisFileStream,AxisSettings);
		axisFileStream.Close();
	}
	
    public void LoadCommunicationParam(ref CALDEVIA.SEPSerialBase.CommLine.CommLineSettings Settings, ref string Axis)
	{
		string settingsFilePath = frm.CommFileNames.SettingsFilePath;
        string axisFilePath = frm.CommFileNames.AxisFilePath;

        try
		{            
			// Both files must exist. Neither value is touched unless both are present.
			if(System.IO.File.Exists(settingsFilePath) && 
                System.IO.File.Exists(axisFilePath))
			{
                using (System.IO.FileStream axisFileStream = System.IO.File.OpenRead(axisFilePath))
				{
					System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(string));
					Axis = ser.Deserialize(axisFileStream) as string;
					axisFileStream.Close();
				}

                using (System.IO.FileStream settingsFileStream = System.IO.File.OpenRead(settingsFilePath))
				{
					Settings = CALDEVIA.SEPDriversContainer.CDriversContainer.ContainerLoadFromXML(settingsFileStream);
					settingsFileStream.Close();
				}
            }
            else
            {
                throw new Exception("File does not exist");
            }
		}
		catch(Exception exc)
		{
            // Rethrowing the same exception object resets its stack trace to this line.
            throw exc;
        }
	}

	protected override void AppShowChar(string s, bool nl)
	{
		try{frm.textBoxTerminal.ShowChar(s, nl);}catch{}
	}

	protected override bool AppAfterOpen()
	{
		frm.OnOpen();
		base.GetModemStatus();
		return true;
	}

	protected override void AppOnClose() 
	{
		frm.OnClose();
	}

	protected override void AppShowMsg(string s)
	{
		try{frm.textBoxTerminal.ShowMsg(s);}catch{}
	}

	protected override void AppOnOpen() 
	{
		frm.OnOpen();
	}

	protected override void OnStatusChange(CALDEVIA.SEPSerialBase.SerialDriverBase.ModemStatus c, CALDEVIA.SEPSerialBase.SerialDriverBase.ModemStatus v)
	{
	}

	public string GetExePath()
	{
		string exePath = System.Windows.Forms.Application.ExecutablePath;
		// Removes the file name. For example, C:\App\x.exe becomes C:\App.
		int Pos = exePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
		exePath = exePath.Substring(0, Pos);
		return exePath;
	}
	
	public static System.Drawing.Bitmap GetImageFromResources(string name)
	{
		System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
		string[] resourceNames = assembly.GetManifestResourceNames();
		string path="";
		for(int i=0;i<resourceNames.Length;i++)
			if(resourceNames[i].ToUpper().IndexOf(name.ToUpper())!=-1)
			{
				path=resourceNames[i];
				break;
			}
			
		return new System.Drawing.Bitmap(assembly.GetManifestResourceStream(path));
	}

	//Transact method send the commad and get the response. when TestAxisChange is true the transact treat the commands that change the axis in a different way from other commands.
	public string AppTransact(string s, bool FormatResponse, bool TestAxisChange)
	{
		 string response = "";
		 // Serializes transactions on this instance, so the timeout switch and the restore below
		 // cannot interleave with another command.
		 lock (this)
		 {			
			 // An empty separator array splits on whitespace, so only the first word decides
			 // whether the command is long.
			 bool isLongCommand = IsLongCommandTimeout(s.Split(new char[]{})[0]);
			 System.Windows.Forms.Cursor PerviousCursor = frm.Cursor;
			 if(isLongCommand)//if long command set timout to 50 sec and set the cursor to wait type
			 {
				AppBase.settings.transactTimeout = AppBase.LONG_COMMAND_TIMEOUT;
				// Setup must be called again for the new timeout to take effect.
				base.Setup(AppBase.settings);
				frm.Cursor = (System.Windows.Forms.Cursors.WaitCursor);
			 }
			 // The NetUser driver is used even while offline. In any other offline case the
			 // command is not sent and an empty string is returned.
			 if(app.Online||app.CommDriver==AppBase.DriverNames.NetUser)
			 {
				int DriverStatusCode = 0;

				response = base.ContainerTransact(s, FormatResponse, ref DriverStatusCode);

				// Status 0 selects icon 1 and any other status selects icon 0, so the icon
				// reflects the last transaction.
				if(DriverStatusCode==STATUS_OK)
					frm.toolBarButtonConnect.ImageIndex=1;
				else
					frm.toolBarButtonConnect.ImageIndex=0;
        	 }
			 else
			 {
				response="";
			 }
			 
			 // this funcion is a part of other method - therefor we don't have to treat the command as a general commad, that why TestAxisChange is true
			 if(TestAxisChange && s.IndexOf("\\") == 0 && s.Length > 1) 
			 {
				m_CurrentAxis = s.Substring(1, 1);
				frm.AxisChanged(m_CurrentAxis);
			 }

			 //after session on long command - restore the timeout back to 0 and reset the cursor
			 if(isLongCommand)
			 {
				// The timeout returns to 0 (infinite), not to whatever value it held before the
				// call.
				AppBase.settings.transactTimeout = AppBase.COMMAND_TIMEOUT;
				base.Setup(AppBase.settings);
				frm.Cursor = PerviousCursor;
			 }
         }
		 return response;
     }

    //simple check to see if the command is a long command. If the command is a long command the setting is changed to longCommand and the Cursor is changed .
    private bool IsLongCommandTimeout(string command)
    {
    	// Matching ignores case and surrounding spaces. The "-->" variants cover commands that
    	// carry an echoed prompt.
    	command = command.ToUpper();
    	command = command.Trim();
    	switch (command)
    	{
    		case "-->SAVE":
    		case "SAVE":
    		case "-->CONFIG":
    		case "CONFIG":
    		case "TUNE":
				return true;
    	}
    	return false;
    }

    public string CurrentAxis 
	{
		get 
		{
			return m_CurrentAxis;
		}
	}
}
