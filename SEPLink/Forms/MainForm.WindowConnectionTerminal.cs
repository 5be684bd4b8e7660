namespace CALDEVIA.SEP_HMI.Forms
{	
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Threading;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Diagnostics;
	
	using CALDEVIA.SEP_HMI.ClassInfo;
	using CALDEVIA.SEP_HMI.Utilities;
	using CALDEVIA.SEP_HMI.WindowsClasses;
	using Utilities.MapManager;
	using Utilities.HELPER_CLASSES;
	using Crownwood.Magic.Common;
	using Crownwood.Magic.Docking;
	using Crownwood.Magic.Controls; 
	using Intillisense;
	
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Shows the time since LastResetTime as hours:minutes, with seconds only when the clock
		/// menu's menuItemShowSeconds is checked. Values below 10 get a leading zero.
		/// </summary>
		private void timerTimeElapsed_Tick(object sender, System.EventArgs e)
		{
			TimeSpan timeElapsed;
			System.String elapsedH;
			System.String elapsedM;
			System.String elapsedS;
			System.String unit = "";
			
			elapsedH = "";
			elapsedM = "";
			elapsedS = "";
			
			
			// Only the time of day is used, so the span is measured within one day. For example, a
			// reset at 10:15:00 and a tick at 11:20:05 give 01:05:05; past midnight a day is added.
			timeElapsed = new TimeSpan(DateTime.Now.Hour,DateTime.Now.Minute,DateTime.Now.Second) - LastResetTime;
			if(timeElapsed < TimeSpan.Zero)
				timeElapsed += TimeSpan.FromDays(1);
			
			if(timeElapsed.Hours<10)
				elapsedH = "0" + timeElapsed.Hours.ToString();  
			else
				elapsedH = timeElapsed.Hours.ToString();
			
			
			if(timeElapsed.Minutes<10)
				elapsedM = "0" + timeElapsed.Minutes.ToString();  
			else
				elapsedM = timeElapsed.Minutes.ToString();
			
			if(timeElapsed.Seconds<10)
				elapsedS = "0" + timeElapsed.Seconds.ToString();  
			else
				elapsedS = timeElapsed.Seconds.ToString();
			
			
			// The unit label names the largest non-zero part; it stays empty while the span is
			// zero.
			if(timeElapsed.Hours>0)
				unit = "hours";
			else if(timeElapsed.Minutes>0)
				unit = "min.";
			else if(timeElapsed.Seconds>0)
				unit = "sec.";

			
			if(!menuItemShowSeconds.Checked)
			{
				// Without seconds shown, a span under one minute still reads as minutes, e.g.
				// "00:00+ min." rather than "sec.".
				if(unit == "sec.")
					unit = "min.";

				this.labelTimeElapsed.Text = elapsedH + ":" + elapsedM + "+ " + unit;
			}
			else
				this.labelTimeElapsed.Text = elapsedH + ":" + elapsedM + ":" + elapsedS + " " + unit;
             		
		}//end of private void timerTimeElapsed_Tick(object sender, System.EventArgs e)
		
		private void menuItemShowSeconds_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemShowSeconds.Checked)						
			{
				this.menuItemShowSeconds.Checked = false;
			}
			else
			{
				this.menuItemShowSeconds.Checked = true;
			}
	
		}//end of private void menuItemShowSeconds_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Resize and Move both refresh Profile, so the values written on closing are the last ones
		/// seen.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			this.SaveWindowState();
		}

		private void MainForm_Move(object sender, System.EventArgs e)
		{
			this.SaveWindowState();
		}
		
		private void SaveWindowState()
		{
			try
			{
				// Bounds are recorded only in the Normal state. This keeps the restored size when
				// the form is closed while minimized or maximized.
				if(this.WindowState==FormWindowState.Normal)
				{
					Profile.DeskTopBounds = this.DesktopBounds;
					Profile.WindowState = this.WindowState;
				}
				else
					Profile.WindowState = this.WindowState;
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// 1 marks run, 2 pause and 3 stop. Any other value leaves the button colours as they are.
		/// </summary>
		public void ChangeRunStateVisual(int state)
		{
			switch(state)
			{
				case(1): 
				{
					this.buttonScriptRun.BackColor = System.Drawing.Color.Lime;
					this.buttonScriptStop.BackColor = System.Drawing.Color.Silver;
					this.buttonScriptPause.BackColor = Color.Silver;
				
					break;
				}

				case(2): 
				{
					this.buttonScriptRun.BackColor = System.Drawing.Color.Silver;
					this.buttonScriptStop.BackColor = System.Drawing.Color.Silver;
					this.buttonScriptPause.BackColor = Color.Yellow;
				
					break;
				}

				case(3): 
				{
					this.buttonScriptRun.BackColor = System.Drawing.Color.Silver;
					this.buttonScriptStop.BackColor = System.Drawing.Color.Red;
					this.buttonScriptPause.BackColor = Color.Silver;
				
					break;
				}
			}

		}//end of public void ChangeRunStateVisual(int state)

		/// <summary>
		/// Aborts every script thread and waits at most two seconds for each one, so closing cannot
		/// hang on a script.
		/// </summary>
		private void StopScriptThreads()
		{
			try
			{
				for(int i=0;i<this.scriptManagerList.Count;i++)
				{
					if(((ScriptManager)scriptManagerList[i]).scriptThread!=null)
					{
						// A suspended thread is resumed first, because Thread.Abort throws on a
						// suspended thread. That exception would end the loop early.
						if(((ScriptManager)scriptManagerList[i]).scriptThread.ThreadState == System.Threading.ThreadState.Suspended)
							((ScriptManager)scriptManagerList[i]).scriptThread.Resume();

						((ScriptManager)scriptManagerList[i]).scriptThread.Abort();
						((ScriptManager)scriptManagerList[i]).scriptThread.Join(2000);
					}
				}
			}
			catch(Exception)
			{
			}

		}//end of private void StopScriptThreads()
		#region invoke calls 
		/// <summary>
		/// May be called from a worker thread. The chart is only touched on the UI thread, and
		/// BeginInvoke does not block the caller.
		/// </summary>
		public void Plot()
		{
			if(this.InvokeRequired)
			{			      
				this.BeginInvoke(new InvokePlotDelegate(InvokePlot));
				return;
			}
			InvokePlot();
		}

		private void InvokePlot()
		{
			this.axChartFX1.ExecuteGetCommand();
			// PlotInProcess is cleared only after the chart command has run on the UI thread.
			PlotInProcess = false;
		}
		#endregion
		/// <summary>
		/// Covers the main form with a borderless form at 70% opacity. The location is matched
		/// after Show.
		/// </summary>
		public void DimMainForm(bool Dim)
		{
			if(Dim)
			{
				this.DimFrm.Size = this.Size;
				this.DimFrm.Opacity = .70;
				this.DimFrm.Icon=this.Icon;
				this.DimFrm.FormBorderStyle = FormBorderStyle.None;
				this.DimFrm.Show();
				this.DimFrm.Location = this.Location;						
			}
			else
				this.DimFrm.Hide();						
		}
	
		/// <summary>
		/// Returns to the default layout that CreateDockWindows saved, not the last session's
		/// layout.
		/// </summary>
		private void RestoreWindowsPlacement()
		{
			//this method restores the docking windows to their last place
			this._dockingManager.LoadConfigFromFile(this.CommFileNames.OrigDockingFilePath);
		}

		/// <summary>
		/// Builds the dock panes, the central tab area and the status bar, then writes this
		/// starting layout to OrigDockingFilePath. RestoreWindowsPlacement reloads it from there.
		/// </summary>
		private void CreateDockWindows()
		{
			//chart
			this._internalImages = ResourceHelper.LoadBitmapStrip(this.GetType(),
				"CALDEVIA.images.PartsImages.bmp",
				new Size(16, 16), new Point(0, 0));
			
			// The last argument is an index into the 16x16 image strip loaded above.
			Content chartWindow = this._dockingManager.Contents.Add(this.panelChart, "Chart", _internalImages, 3);


			//watches
			Content wathcesWindow = this._dockingManager.Contents.Add(this.listViewWatches, "Watches", _internalImages,4);

			//script
			Content scriptWindow = this._dockingManager.Contents.Add(this.groupBoxScript, "Script", _internalImages,2);

			//terminal
			Content terminalWindow = this._dockingManager.Contents.Add(this.textBoxTerminal,"Terminal", _internalImages,1);
			
			
			//filler
			_filler = new Crownwood.Magic.Controls.TabControl();
			// The first script pad becomes the first tab. scriptManagerList must already hold at
			// least one ScriptManager at this point.
			_filler.TabPages.Add(new Crownwood.Magic.Controls.TabPage("Pad", (ScriptManager)this.scriptManagerList[0]));
		
			_filler.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiDocument;
			_filler.Dock = DockStyle.Fill;
			_filler.Style = VisualStyle.IDE;
			_filler.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiForm;
			_filler.IDEPixelBorder = true;
			_filler.SelectionChanged += new EventHandler(this._filler_SelectedIndexChanged);
			this.Controls.Add(_filler);
			// The docking manager lays out its panes around this inner control, which fills the
			// space that is left.
			this._dockingManager.InnerControl = _filler;
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			//Docking
			WindowContent wcTerminalWindow = _dockingManager.AddContentWithState(terminalWindow,State.DockBottom);
			_dockingManager.AddContentToZone(wathcesWindow,wcTerminalWindow.ParentZone,1);
			WindowContent wcChartWindow = _dockingManager.AddContentWithState(chartWindow,State.DockRight);
			// The chart zone is widened by 380 pixels; the script zone is shrunk by 60x20, and
			// that size is reused when it auto-hides.
			wcChartWindow.ParentZone.Size = new Size(wcChartWindow.ParentZone.Width + 380,wcChartWindow.ParentZone.Height);
		
			WindowContent wcScriptWindow = _dockingManager.AddContentWithState(scriptWindow,State.DockLeft);
			wcScriptWindow.ParentZone.Size=new Size(wcScriptWindow.ParentZone.Width-60,wcScriptWindow.ParentZone.Height-20);
			scriptWindow.AutoHideSize=wcScriptWindow.ParentZone.Size;
		
			
			// Define a status bar
			_statusBar = new StatusBar();
			_statusBar.Dock = DockStyle.Bottom;
			_statusBar.ShowPanels = true;
			StatusBarPanel panel = new StatusBarPanel();
			panel.AutoSize = StatusBarPanelAutoSize.Spring;
			_statusBar.Panels.Add(panel);
			this.Controls.Add(_statusBar);
			// The docked panes are placed inside the status bar, so the bar stays at the very
			// bottom.
			this._dockingManager.OuterControl = _statusBar;
			this._statusBar.Panels[0].Text = "Script Off";		
			// Panel order is fixed: 0 script state, 1 map file, 2 baud rate, 3 port, 4 online
			// state. SetTopText and MainForm_Load write to these indices.
			this._statusBar.Panels.Add("Map File: ");
			
			_statusBar.Panels[1].MinWidth = 400;
			_statusBar.Panels[1].Style = StatusBarPanelStyle.Text;
		
			this._statusBar.Panels.Add("Baudrate:");
			this._statusBar.Panels.Add("Comm Port:");
			this._statusBar.Panels.Add("Offline");

			if(!File.Exists(CommFileNames.OrigDockingFilePath))
			{
				FileStream fs = File.Create(CommFileNames.OrigDockingFilePath);
				fs.Close();
			}
			// Written after all panes and the status bar exist, so the saved file holds the
			// complete starting layout.
			this._dockingManager.SaveConfigToFile(CommFileNames.OrigDockingFilePath);
		}

		/// <summary>
		/// output is changed only on OK. On Cancel the caller's string stays as it was.
		/// </summary>
		internal DialogResult GetInputFromUser(FormStartPosition pos,string initialUserInput,bool ShowBrowseButton, string title,ref string output)
		{
			FormGetStrFromUsr formGetStrFromUsr = new FormGetStrFromUsr();
			formGetStrFromUsr.StartPosition = pos;
			formGetStrFromUsr.textBoxUserStr.Text = initialUserInput;
			formGetStrFromUsr.buttonBrowse.Visible = ShowBrowseButton;
			formGetStrFromUsr.Text = title;
			if(formGetStrFromUsr.ShowDialog() == DialogResult.OK)
			{
				output=formGetStrFromUsr.textBoxUserStr.Text;
				return DialogResult.OK;
			}
			else
				return DialogResult.Cancel;
		}//end of internal DialogResult GetInputFromUser(FormStartPosition pos,string initialUserInput,bool ShowBrowseButton, string title,ref string output)

		internal DialogResult GetInputFromUser(Point location,string initialUserInput,bool ShowBrowseButton, string title,ref string output)
		{
			FormGetStrFromUsr formGetStrFromUsr = new FormGetStrFromUsr();
			formGetStrFromUsr.Location = location;
			formGetStrFromUsr.textBoxUserStr.Text = initialUserInput;
			formGetStrFromUsr.buttonBrowse.Visible = ShowBrowseButton;
			formGetStrFromUsr.Text = title;
			if(formGetStrFromUsr.ShowDialog() == DialogResult.OK)
			{
				output=formGetStrFromUsr.textBoxUserStr.Text;
				return DialogResult.OK;
			}
			else
				return DialogResult.Cancel;
		}//end of internal DialogResult GetInputFromUser(Point location,string initialUserInput,bool ShowBrowseButton, string title,ref string output)
		
		///<summary>Sets the tool tip of a control</summary>
		///<param name="ctrl">Control for which the tool tip will be set</param>
		///<param name="txt">Tool tip text</param>
		///<seealso cref="SetToolTip"/>
		public void SetToolTip(Control ctrl, string txt)
		{
			toolTip.SetToolTip(ctrl,txt);
		}//end of public void SetToolTip(Control ctrl, string txt)
		
		///<summary>Sets the tool tip of a tool bar button</summary>
		///<param name="TBN">Tool bar button for which the tool tip will be set</param>
		///<param name="txt">Tool tip text</param>
		///<seealso cref="SetToolTip"/>
		public void SetToolTip(ToolBarButton TBN, string txt)
		{
			TBN.ToolTipText = txt;
		}//end of public void SetToolTip(ToolBarButton TBN, string txt)
		
		///<summary>SEP Link loads. load from file all settings </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
	
			//try to restore docking windows to their last place
			try
			{
				// Each restore step has its own try, so a missing or unreadable file skips that
				// step only and does not stop startup.
				if(File.Exists(this.CommFileNames.DockingFilePath))
					this._dockingManager.LoadConfigFromFile(this.CommFileNames.DockingFilePath);
				
			}
			catch{}
			
			//load location and size of Main Form, Exp Frm and SEP Link IE 
			try
			{
				this.SaveLoadFormsLocation(true);
				
			}
			catch{}
			
			//load the function keys
			try
			{
				this.SaveLoadFkeys(true);

			}
			catch{}
			
			//read the current set map file path
			try
			{
				// An empty registry value means no map file has been chosen.
				this._MapFileManager.MapFilePath = (string)SEPLinkRegistry.ReadRegVal("MapFilePath","");
				if(this._MapFileManager.MapFilePath != "")
					this._statusBar.Panels[1].Text = "Map File: "+this._MapFileManager.MapFilePath;					
				else
					this._statusBar.Panels[1].Text = "Map File: no path set";
			}
			catch{}

			//Read and open current workspace					
			string workspacePath = AppBase.app.m_CurrentWorspace;
			if(File.Exists(workspacePath))
			{
				// The stream is closed in both catch and finally, so a failed load still releases
				// the workspace file; a file that can't be opened is reported the same way.
				Stream stream = null;
				try
				{
					stream = System.IO.File.Open(workspacePath, FileMode.Open);
					this.OpenWorkspace(stream,true);	        			
				}
				catch(Exception)
				{
					if (stream != null) stream.Close();
					MessageBox.Show("Exception caught while trying to open your workspace.\n\nThe SEPLInk will open without loading a workspace.","Error loading workspace",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				finally
				{
					if (stream != null) stream.Close();
				}
			}
			
			//Go on-line (Connect to motor)
			if(!AppBase.app.ConnectWithExistingSettings())
			{
				this.needToReconnect = true;
			}
			else
				this.needToReconnect = false;


			FormResourceManager.BuildResourceMenu();
			AppBase.frm.StartWatchesThread();

			//Go On-Line Automatically
			if(this.needToReconnect)
			{
				AppBase.app.Settings();
				this.needToReconnect = false;
			}
		}//end of private void MainForm_Load(object sender, System.EventArgs e)
		
		///<summary>SEP Link closes. Save to file all settings</summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//save location and size of Main Form, Exp Frm and SEP Link IE 
			try
			{
				this.SaveLoadFormsLocation(false);
			}
			catch{}
			
			//save the function keys
			try
			{
				this.SaveLoadFkeys(false);
				
			}
			catch{}
			
			//save current settings to workspace for next session and save view port
			string workspacePath = AppBase.app.GetExePath() + "\\Workspace.slw";
			// File.Create empties or creates Workspace.slw before SaveWorkspace writes the current
			// session into it.
			System.IO.FileStream workspaceFile = System.IO.File.Create(workspacePath);
			workspaceFile.Close();
			this.SaveWorkspace(workspacePath,true);
			
			
			//store positions of docking windows
			if(!File.Exists(this.CommFileNames.DockingFilePath))
			{
				FileStream fs = File.Create(this.CommFileNames.DockingFilePath);
				fs.Close();
			}
			
			try
			{
				this._dockingManager.SaveConfigToFile(this.CommFileNames.DockingFilePath);
			}
			catch{}
	
			//store position of toolbars
			try
			{
				if(!File.Exists(this.CommFileNames.ToolBarFilePath))
				{
					FileStream fs = File.Create(this.CommFileNames.ToolBarFilePath);
					fs.Close();
				}
				Stream fileStream = System.IO.File.Open(this.CommFileNames.ToolBarFilePath, FileMode.Open);
				// The three toolbar dock values are written in this fixed order. Any reader must
				// take them back in the same order.
				formatter.Serialize(fileStream,toolBarFuncKeys.Dock);
				formatter.Serialize(fileStream,toolBarConnection.Dock);
				formatter.Serialize(fileStream,this.toolBarIgnite.Dock);
				fileStream.Close();
			}
			catch{}
		}//end of private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)


		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			// Clears the pending reconnect flag once the form gets focus.
			if(this.needToReconnect)
				this.needToReconnect = false;	
		}
		
		/// <summary>
		/// Save or load the location and dimentions of the automatically build forms
		/// </summary>
		private void SaveLoadFormsLocation(bool load)
		{

			// Read and write order must match: main bounds, main state, then the bounds and state
			// of FormSEPLinkIE. The last two are optional; if they are missing or fail, only that
			// part is skipped.
			if(load == true)
			{
				if(File.Exists(this.CommFileNames.MainFormSizeLocationFilePath))
				{				
					using(Stream stream = System.IO.File.Open(this.CommFileNames.MainFormSizeLocationFilePath, FileMode.Open))
					{
						this.StartPosition = FormStartPosition.Manual;
						this.DesktopBounds = (Rectangle)formatter.Deserialize(stream);
						this.WindowState=(FormWindowState)formatter.Deserialize(stream);

						try
						{
							FormSEPLinkIE.Profile.DeskTopBounds = (Rectangle)formatter.Deserialize(stream);
							FormSEPLinkIE.Profile.WindowState=(FormWindowState)formatter.Deserialize(stream);
						}
						catch(Exception)
						{
						}
					
					}
				}
				// Profile is built from the values in effect after loading. SaveWindowState then
				// keeps it up to date.
				Profile = new ViewProfile(this.DesktopBounds,this.WindowState);
			}
			else
			{
				if(!File.Exists(this.CommFileNames.MainFormSizeLocationFilePath))
				{
					FileStream fs = File.Create(this.CommFileNames.MainFormSizeLocationFilePath);
					fs.Close();
				}
				using(Stream fileStream = System.IO.File.Open(this.CommFileNames.MainFormSizeLocationFilePath, FileMode.Open))
				{
					formatter.Serialize(fileStream,Profile.DeskTopBounds);
					formatter.Serialize(fileStream,Profile.WindowState);
					try
					{
						formatter.Serialize(fileStream,FormSEPLinkIE.Profile.DeskTopBounds);
						formatter.Serialize(fileStream,FormSEPLinkIE.Profile.WindowState);
					}
					catch(Exception)
					{
					}
				}
			}
		}//end of private void SaveLoadFormsLocation(bool load)
		
		///<summary>Saves or loads the function keys to a file and to the form</summary>
		///<param name="load">True if function keys needs to be loaded</param>
		private void SaveLoadFkeys(bool load)
		{
			if(load == true)
			{
				if(File.Exists(this.CommFileNames.FkeysFilePath))
				{				
					using(Stream stream = System.IO.File.Open(this.CommFileNames.FkeysFilePath, FileMode.Open))
					{
						// The file holds exactly NUMBER_OF_FKEYS records in key order. A shorter file
						// throws here, and the caller catches it.
						for(int i=0;i<MainForm.NUMBER_OF_FKEYS;i++)	
						{
							(this.ScriptAssignInfo[i])=(SCRIPT_ASSIGN_INFO)formatter.Deserialize(stream);
							ScriptAssignForm.AssignTooltipTextAndNameToHotkey(i,this.ScriptAssignInfo[i].Tooltip,this.ScriptAssignInfo[i].btnName,this);
						}
					}
				}
			}
			else
			{
				if(!File.Exists(this.CommFileNames.FkeysFilePath))
				{
					FileStream fs = File.Create(this.CommFileNames.FkeysFilePath);
					fs.Close();
				}
				Stream fileStream = System.IO.File.Open(this.CommFileNames.FkeysFilePath, FileMode.Open);
				for(int i=0;i<MainForm.NUMBER_OF_FKEYS;i++)	
				{
					formatter.Serialize(fileStream,this.ScriptAssignInfo[i]);
				}
				fileStream.Close();
			}
		}




		///<summary>Event handler-calls the online-offline method</summary>
		private void buttonO_Click(object sender, System.EventArgs e)
		{
			this.OnlineOffline();
		}//end of private void buttonO_Click(object sender, System.EventArgs e)
		
		///<summary>Handles the connection of the serial port on lline to a stopped communication</summary>
		public void OnlineOffline()
		{
			// Tag "1" means online; this click goes offline. Any other tag tries to open the port.
			if(this.toolBarButtonOfflineOnline.Tag.ToString() == "1")
			{
				if(this.info != null)
					this.info.Close();
				this.info = null;
				AppBase.app.Close();
				this.SetOfflineMenue(true);
			}
			else
			{
				try
				{
					if(AppBase.app.Open())
					{
						this.textBoxTerminal.ShowMsg(">>>> ONLINE");
						this.SetOfflineMenue(false);
						// After connecting, the current axis is selected again so the drive
						// answers on that axis.
						AppBase.app.AppTransact("\\" + AppBase.app.CurrentAxis,false,true);
					}
					else
						this.textBoxTerminal.ShowMsg(">>>> PORT UNAVAILABLE");
				}
				catch(CALDEVIA.SEPSerialBase.CommPortException commPortExp)
				{
					textBoxTerminal.ShowException(commPortExp);
				}
			}
		}//end of public void OnlineOffline()
		
		///<summary>Handles the text of the toolBar button axis</summary>
		///<param name="axis">Axis number</param>
		public void AxisChanged(string axis)
		{
			// Can be called from a worker thread. The toolbar text is changed only on the UI
			// thread.
			if(this.InvokeRequired)
			{			      
				object[] objs = new object[1];
				objs[0] = axis;
				this.BeginInvoke(new InvokeAxisChangedDelegate(InvokeAxisChanged),objs);
				return;
			}
			InvokeAxisChanged(axis);
		}//end of public void AxisChanged()
		
		public void InvokeAxisChanged(string axis)
		{
			this.toolBarButtonAxis.Text = "Axis " + axis;			
		}//end of public void InvokeAxisChanged()
		
		
		///<summary>Handles the actions when offline mode has been selected</summary>
		///<param name="state">State of controls</param>
		public void SetOfflineMenue(bool state)
		{
			//offline
			if(state == true)
			{
				// Menu 2 item 0 can be used only while offline. Item 1 is the Ctrl+S toggle, and
				// its text always names the next action.
				this.menuItemSettings.Enabled = true;
				this.menuItemOfflineOnline.Text = "Go Online (Ctrl+S)";
				this.toolBarButtonOfflineOnline.Tag = "0";
				this.toolBarButtonOfflineOnline.Text = "Offline";
				this.toolBarButtonOfflineOnline.ImageIndex = 0;
				this.toolBarButtonConnect.ImageIndex=0;
			}
			//online
			else
			{
				this.menuItemSettings.Enabled = false;
				this.menuItemOfflineOnline.Text = "Go Offline (Ctrl+S)";
				this.toolBarButtonOfflineOnline.Tag = "1";
				this.toolBarButtonOfflineOnline.Text = "Online";
				this.toolBarButtonOfflineOnline.ImageIndex = 1;
			}
		}//end of public void SetOfflineMenue(bool state)
		
		///<summary>Performs the same operatins as the user has to do, to disconnect the serial port (offline)</summary>
		public void OnClose()
		{
			// The reader thread reports a line that broke.
			if(this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(OnClose));
				return;
			}
			this.toolBarButtonOfflineOnline.Tag = "0";
			this.toolBarButtonOfflineOnline.Text = "Offline";
			this.toolBarButtonOfflineOnline.ImageIndex = 0;
			this.SetTopText(false);
		}//end of public void OnClose()
		
		
		///<summary>Performs the same operatins as the user has to do, to connect the serial port (on-line)</summary>
		public void OnOpen()
		{
			this.toolBarButtonOfflineOnline.Tag = "1";
			this.toolBarButtonOfflineOnline.Text = "Online";
			this.toolBarButtonOfflineOnline.ImageIndex = 1;
			this.SetTopText(true);
		}//end of public void OnOpen()
		
		///<summary>Set's the status bar labels according to the state</summary>
		///<param name="onlineText">True if the state is on-line</param>
		private void SetTopText(bool onlineText)
		{
			if(onlineText)
			{
				this._statusBar.Panels[2].Text = "Baudrate: " + CALDEVIA.SEPDriversContainer.CDriversContainer.settings.baudRate.ToString();
				this._statusBar.Panels[3].Text = "Comm Port: " + CALDEVIA.SEPDriversContainer.CDriversContainer.settings.port;
				this._statusBar.Panels[4].Text = "Online";
				this.Text = "Talbebex SEPLink " + this.SEPLinkVersion + "        -        Expert Version                ";
			}
			else
			{
				this._statusBar.Panels[2].Text = "Baudrate:-";
				this._statusBar.Panels[3].Text = "Comm Port:-";
				this._statusBar.Panels[4].Text = "Offline";
				this.Text = "Talbebex SEPLink " + this.SEPLinkVersion + "        -        Expert Version                ";
			}
		}//end of private void SetTopText(bool onlineText)
		
		///<summary>Calls the settings method</summary>
		private void buttonSet_Click(object sender, System.EventArgs e)
		{
			AppBase.app.Settings();
		}//end of private void buttonSet_Click(object sender, System.EventArgs e)
		
		//-----------Ignite----------//
		///<summary>Opens a dialog box from which the user can select the destination of the Ignite program</summary>
		///<returns>True if the path has been selected</returns>
		///<remarks>If the program reaches this point it means the path to the ignite is inaccessable. Therfore, this method will try to get an alternate path of the ignite</remarks>
		private bool SetIgnitePath()
		{
			ignitePath = SEPLinkRegistry.ReadRegVal("Ignite Path","") as string;

			string newPath = "";
			if(AppBase.frm.GetInputFromUser(FormStartPosition.CenterParent, ignitePath, true,"Choose Ignite Path",ref newPath) == DialogResult.OK) 
			{
				ignitePath = newPath;
				SEPLinkRegistry.AddRegVal("Ignite Path",ignitePath,"");
				return true;
			}
			return false;
		}//end of private bool SetIgnitePath()
		
		//----------Ignite----------//
		///<summary>Launches the ignite program</summary>
		private void LaunchIgnite()
		{			
			//Ignite path has not been initialized
			if(ignitePath == null || ignitePath == "")
			{
				// Keeps asking while the registry path is empty. It stops when the user answers No
				// or cancels the path dialog.
				while((ignitePath = SEPLinkRegistry.ReadRegVal("Ignite Path","") as string) == "")
				{
					if(MessageBox.Show("No ignite path is set.\nWould you like to set the ignite path now?","Ignite Launch Error",MessageBoxButtons.YesNo,MessageBoxIcon.Error) != DialogResult.Yes || !this.SetIgnitePath())
						return;
				}
			}

			FormWindowState SEPLinkWindowState = FormWindowState.Normal;
			SEPLinkWindowState = this.WindowState;

			// The UI thread blocks until the tool exits. The window stays minimized for that time
			// and then gets its earlier state back.
			System.Diagnostics.Process process = System.Diagnostics.Process.Start(ignitePath);
			this.WindowState = FormWindowState.Minimized;
			process.WaitForExit(); 
			this.WindowState = SEPLinkWindowState;
			this.TopLevel = true;
		}//end of private void LaunchIgnite()		
		
		//------------Toolbars-------------//
		///<summary>Event handler, gives attention to '\r','\n' &'up' keys</summary>
		private void textBoxTerminal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)       
		{
			try
			{
				// Arrow keys and F12 go to the terminal's history handling, and the default caret
				// movement is stopped.
				if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.F12)
				{
					this.textBoxTerminal.Terminal_KeyDown(sender, e);
					e.Handled = true;
				}
			
				if(e.KeyCode == Keys.Enter)
				{
					// Enter is sent on as a '\r' key press. KeyPress skips '\r', so the command
					// runs only once.
					this.textBoxTerminal.Terminal_KeyPress(sender, new KeyPressEventArgs('\r'));
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			
				if(e.KeyCode == Keys.Escape)
				{
					// Esc replaces the last line with a bare prompt. The outer catch covers an
					// empty Lines array.
					string[] lines = this.textBoxTerminal.Lines;
					lines[lines.Length-1] = AppBase.app.Prompt;
					this.textBoxTerminal.Lines = lines;
					this.textBoxTerminal.SelectionStart = this.textBoxTerminal.Text.Length;
					e.Handled = true;
				}
			
				if(e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
				{
					// Editing is blocked left of a position 3 characters past the start of the
					// last prompt; Delete allows one character more. For example, a prompt found
					// at index 10 allows Backspace from index 14 and Delete from index 13, unless
					// text is selected.
					int first = this.textBoxTerminal.Text.LastIndexOf(AppBase.app.Prompt) + 3;
					if( e.KeyCode == Keys.Delete)
						first--;
					int startSelection = this.textBoxTerminal.SelectionStart;
					if(startSelection < first || (startSelection == first && this.textBoxTerminal.SelectionLength == 0))
					{
						e.Handled = true;
						e.SuppressKeyPress = true;
					}
				}
			
				if(e.Control && e.KeyCode == Keys.S)
				{

					this.OnlineOffline();
				}
			}
			catch(Exception){}
		}//end of private void textBoxTerminal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		
		///<summary>Event handler, redirects to Crownwood's control text box </summary>
		private void textBoxTerminal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if(e.KeyChar != '\r')
					this.textBoxTerminal.Terminal_KeyPress(sender,e);
				// In async mode the key press is marked handled, so the text box does not add the
				// character itself.
				if(AppBase.app.AsyncCommunication)
				{
					e.Handled = true;
				}
			}
			catch(Exception){}
		}//end of private void textBoxTerminal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		
		///<summary>Event handler, calls textbox cut method</summary>
		private void Terminal_menuItemCut_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.Cut();
		}// end of private void Terminal_menuItemCut_Click(object sender, System.EventArgs e)
		
		///<summary>Event handler, calls textbox copy method</summary>
		private void Terminal_menuItemCopy_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.Copy();
		}//end of private void Terminal_menuItemCopy_Click(object sender, System.EventArgs e)
		
		///<summary>Event handler, calls textbox paste method</summary>
		private void Terminal_menuItemPaste_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.Paste();
		}//end of private void Terminal_menuItemPaste_Click(object sender, System.EventArgs e)
		
		///<summary>Event handler, calls textbox undo method</summary>
		private void Terminal_menuItemUndo_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.Undo();
		}//end of private void Terminal_menuItemUndo_Click(object sender, System.EventArgs e)
		
		///<summary>Event handler, calls textbox clear method</summary>
		private void Terminal_menuItemClear_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.Clear_Text();
		}//end of private void Terminal_menuItemClear_Click(object sender, System.EventArgs e)
		
		
		///<summary>Converts communication mode to async/synch</summary>
		private void menuItemAsynchronous_Click(object sender, System.EventArgs e)
		{			
			if(this.Terminal_menuItemAsynchronous.Checked)
			{
				this.Terminal_menuItemAsynchronous.Checked = false;
				AppBase.app.ToggleSyncAsync(false);
			}
			else
			{
				this.Terminal_menuItemAsynchronous.Checked = true;
				AppBase.app.ToggleSyncAsync(true);
			}
		}




		///<summary>Gets prompt to next command from textBoxTerminal</summary>
		private void Terminal_menuItemNext_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.NextCmd();
		}//end of private void Terminal_menuItemNext_Click(object sender, System.EventArgs e)
		
		
		///<summary>Gets prompt to previous command from textBoxTerminal</summary>
		private void Terminal_menuItemPrevious_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.PrevCmd();
		}//end of private void Terminal_menuItemPrevious_Click(object sender, System.EventArgs e)
		
		///<summary>Gets previouse command from textBoxTerminal and eexcute it by pressing the Enter key</summary>
		private void Terminal_menuItemExcutePrevCommand_Click(object sender, System.EventArgs e)
		{
			this.textBoxTerminal.PrevCmd();
			this.textBoxTerminal.Terminal_KeyPress(sender, new KeyPressEventArgs('\r'));
		}//end of private void Terminal_menuItemExcutePrevCommand_Click(object sender, System.EventArgs e)
		//--------End of toolbars----------//
		
		///<summary>Change the communication to Async</summary>
		private void textBoxTerminal_Enter(object sender, System.EventArgs e)
		{
			// While async mode is checked, the link is async while the terminal has focus (typed
			// characters go to the drive) and sync when it loses it, so scripts and watches run.
			if(this.Terminal_menuItemAsynchronous.Checked)
				AppBase.app.ToggleSyncAsync(true);				
		}
		
		///<summary>Change the communication to sync</summary>
		private void textBoxTerminal_Leave(object sender, System.EventArgs e)
		{
			if(this.Terminal_menuItemAsynchronous.Checked)
				AppBase.app.ToggleSyncAsync(false);				
		}


		private void textBoxTerminal_MouseLeave(object sender, System.EventArgs e)
		{
	
		}

		private void textBoxTerminal_MouseEnter(object sender, System.EventArgs e)
		{
			
		}

		private void comboBoxAxisAddress_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			char[] toBeTrimmed = new char[5];
			string trimStr = "Axis ";
			// TrimStart strips any of the characters 'A','x','i','s',' ' from the start, leaving
			// the axis number.
			toBeTrimmed = trimStr.ToCharArray();
			
			//select axis:
			AppBase.app.AppTransact("\\" + this.toolBarButtonAxis.Text.TrimStart(toBeTrimmed).ToString(),false,true);
			// The label shows the axis the application reports after the switch, not the text that
			// was sent.
			this.toolBarButtonAxis.Text = "Axis " + AppBase.app.CurrentAxis;
		}

		private void scriptManager_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A click in a script pad closes any open intellisense list and its tool tip.
			if(this.listBoxIntellisense.Visible) 
			{ 
				this.showIntellisenseToolTip(false);
				this.listBoxIntellisense.Hide(); 
			}
		}
	}//end of public class MainForm : System.Windows.Forms.Form
}//end of namespace CALDEVIA.SEP_HMI.Forms
