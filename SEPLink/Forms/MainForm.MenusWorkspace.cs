/*
 * Carries out the main form's menu commands and saves and restores workspaces. SaveWorkspace
 * writes one binary stream of values in a fixed order: version, script count, tab titles, script
 * texts, watches, chart settings, terminal mode and script colours. OpenWorkspace reads them back
 * in the same order, so any change to one needs the same change in the other. The first character
 * of the saved version decides which parts an older file holds, and a version different from the
 * running one stops the load after the scripts. Other handlers open dialogs, help files, resources
 * and tools, and frmChooseMask asks for a watch mask.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.WindowsClasses;
using ChartfxLib;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime .Serialization;
using System.IO;  
using System.Data.SqlClient;
using CALDEVIA.SEP_HMI.ClassInfo;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Common ;
using Crownwood.Magic.Docking;


namespace CALDEVIA.SEP_HMI.Forms
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Data Structures

		//this structure should contain all the inputs	
		[Serializable()]
			public struct SCRIPT_ASSIGN_INFO {
			/// <summary>
			/// Tooltip and btnName are put on a function-key button through
			/// AssignTooltipTextAndNameToHotkey; older workspaces store one of these per key.
			/// </summary>
			public string Tooltip;
			public string cmd;
			public string btnName;
			public bool ScriptChosen;
			public string Script;
		};

        /// <summary>
        /// Paths of files the program keeps; DockingFilePath is where full-screen mode parks the
        /// docking layout while the windows are hidden.
        /// </summary>
        [Serializable()]
        public struct COMMON_FILE_NAMES
        {
            public string AxisFilePath;
            public string SettingsFilePath;
            public string WorkspaceFilePath;
            public string DockingFilePath;
            public string OrigDockingFilePath;
            public string ToolBarFilePath;
            public string MainFormSizeLocationFilePath;
            public string FkeysFilePath;

            public COMMON_FILE_NAMES(string AxisFilePath,
                string SettingsFilePath,
                string WorkspaceFilePath,
                string DockingFilePath,
                string OrigDockingFilePath,
                string ToolBarFilePath,
                string MainFormSizeLocationFilePath,
                string FkeysFilePath
                )
            {
                this.AxisFilePath = AxisFilePath;
                this.SettingsFilePath = SettingsFilePath;
                this.WorkspaceFilePath = WorkspaceFilePath;
                this.DockingFilePath = DockingFilePath;
                this.OrigDockingFilePath = OrigDockingFilePath;
                this.ToolBarFilePath = ToolBarFilePath;
                this.MainFormSizeLocationFilePath = MainFormSizeLocationFilePath;
                this.FkeysFilePath = FkeysFilePath;
            }
        }

        /// <summary>
        /// The workspace and the files kept beside the exe hold only these types; the formatter
        /// refuses any other type a file names, so opening a file builds no other objects.
        /// </summary>
        private class WorkspaceBinder : SerializationBinder
        {
            /// <summary>
            /// Only these exact types pass; arrays or lists of them have other full names and are
            /// refused as well.
            /// </summary>
            private static readonly Type[] Allowed = { typeof(string), typeof(int), typeof(bool), typeof(double),
                typeof(Color), typeof(Rectangle), typeof(FormWindowState), typeof(CfxGallery),
                typeof(CHARTS_DATA), typeof(ScriptManager), typeof(SCRIPT_ASSIGN_INFO) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name is compared, so a type stored under another
                // version of the same assembly still binds, e.g. any saved Color maps to
                // typeof(Color).
                foreach (Type type in Allowed)
                    if (type.FullName == typeName && type.Assembly.GetName().Name == new System.Reflection.AssemblyName(assemblyName).Name)
                        return type;
                // Throwing here aborts the whole Deserialize call, which the menu's open handler
                // reports as a failed load.
                throw new SerializationException("A workspace does not hold the type " + typeName);
            }
        }

        #endregion Data Structures

        #region Variables

        private delegate void InvokeWatchDelegate(int status);
        #endregion Variables
        #region Event Handlers

        /// <summary>
        /// Switches the current axis: AppTransact gets a backslash plus the axis text, e.g. "Axis
        /// 2" sends "\2", and only afterwards does the toolbar read CurrentAxis back.
        /// </summary>
        private void AxisClicked(object sender, EventArgs e )
        {
			// "Axis 0".."Axis M": the axis is named by the character after "Axis ".
			string Axis = ((MenuItem)sender).Text.Substring(5);
 
           //Init current axis first!!!
			AppBase.app.AppTransact( "\\" + Axis,false,true);

			toolBarButtonAxis.Text = "Axis " + AppBase.app.CurrentAxis; 
			
        }
        private void menuItemRestore_Click(object sender, System.EventArgs e)
        {
            // Each toolbar is taken out of _toolBarManager and added back so it is placed anew
            // with the restored windows; full-screen mode then counts as off.
            RestoreWindowsPlacement();
            _toolBarManager.RemoveControl(toolBarFuncKeys);
            _toolBarManager.AddControl(toolBarFuncKeys);
            _toolBarManager.RemoveControl(toolBarConnection);
            _toolBarManager.AddControl(toolBarConnection);
            menuItemFullScreen.Checked = false;
        }

        private void menuItemFullScreen_Click(object sender, System.EventArgs e)
        {
            // Second click: the layout saved on entering full screen is loaded back, bringing the
            // hidden windows back.
            if (menuItemFullScreen.Checked)
            {
                _dockingManager.LoadConfigFromFile(CommFileNames.DockingFilePath);
                menuItemFullScreen.Checked = false;
                return;
            }

            // The file is created empty when missing, then overwritten with the current layout
            // before every window is hidden.
            if (!File.Exists(CommFileNames.DockingFilePath))
            {
                FileStream fs = File.Create(CommFileNames.DockingFilePath);
                fs.Close();

            }
                _dockingManager.SaveConfigToFile(CommFileNames.DockingFilePath);
            _dockingManager.HideAllContents();
            menuItemFullScreen.Checked = true;
        }
        
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void menuItemEmailReport_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Not available yet...");
        }

        private void menuItemSaveWorkspace_Click(object sender, System.EventArgs e)
        {
			if (saveFileDialogWorkspace.ShowDialog() == DialogResult.Cancel)
					return;
            SaveWorkspace(saveFileDialogWorkspace.FileName,false);
		}

		/// <summary>
		/// Writes values with formatter one after another; this order is the file format, matched
		/// step by step by OpenWorkspace.
		/// </summary>
		private void SaveWorkspace(string FileName,bool SaveWorkspaceWindows)
		{
            // Closed even when a value fails to serialize, so the file is not left locked.
            using (Stream s = File.Open(FileName, FileMode.Create))
            {
				//save data
				formatter.Serialize(s, SEPLinkVersion);

				// The count tells the loader how many tab titles and script texts follow.
				formatter.Serialize(s, NUMBER_OF_SCRIPTS);

                // Starts at 1: the first tab's title is never stored, and the loader keeps its own
                // first tab.
                for (int i = 1; i < NUMBER_OF_SCRIPTS; i++)
                    formatter.Serialize(s,
                        (this._filler.TabPages[i]).Title);

				//store scripts text
				for (int j=0;j< NUMBER_OF_SCRIPTS;j++)
					formatter.Serialize(s,(ScriptManager) scriptManagerList[j]);
				//store watch text
                try
                {
                    // what a sloppy code - to remove watchlist...
                    formatter.Serialize(s, listViewWatches.Items.Count);

                    // Watches go in three passes of Count each: names, checked flags, then masks,
                    // the same order the loader reads.
                    for (int i = 0; i < listViewWatches.Items.Count; i++)
                        formatter.Serialize(s, listViewWatches.Items[i].SubItems[0].Text);

                    for (int i = 0; i < listViewWatches.Items.Count; i++)
                        formatter.Serialize(s, listViewWatches.Items[i].Checked);

                    for (int i = 0; i < listViewWatches.Items.Count; i++)
                    {
                        // A watch without a mask gets empty text, both in the mask list and in the
                        // file.
                        if (WatchMngr._WatchMaskList.getMask(i)._StrMaskValue == null)
                            WatchMngr._WatchMaskList.setStrVal(i, "");

                        formatter.Serialize(s, WatchMngr._WatchMaskList.getMask(i)._StrMaskValue);
                    }
                }
                catch (Exception err) { MessageBox.Show(err.ToString()); };
			
				// Chart background, gallery, time scale and chart data follow, read back in this
				// order after the watches.
				formatter.Serialize(s,axChartFX1.RGB2DBk);
				formatter.Serialize(s,axChartFX1.Gallery); 
				formatter.Serialize(s,axChartFX1.TimeScale);
				formatter.Serialize(s,axChartFX1.ChartsData);
                formatter.Serialize(s, Terminal_menuItemAsynchronous.Checked);
                formatter.Serialize(s, AppBase.app.ScriptBackgroundColor);
                formatter.Serialize(s, AppBase.app.ScriptTextColor);

            }

            // The axis is the toolbar text's last character, e.g. "Axis 3" gives "\3" for saving
            // its communication settings; any failure there is ignored and the written file stays.
            string axisBuff = toolBarButtonAxis.Text;

            try
            {
                AppBase.app.SaveCommunicationParam("\\" + axisBuff.Substring(axisBuff.Length - 1, 1));
            }
            catch
            {

            }
        }

        private void menuItemOpenWorkspace_Click(object sender, System.EventArgs e)
        {	
			if (openFileDialogWorkspace.ShowDialog() == DialogResult.Cancel)
					return;

			Stream s = null;
            
			try  
			{
                // The current workspace name is recorded only when OpenWorkspace returns without
                // throwing.
                s = File.Open(openFileDialogWorkspace.FileName, FileMode.Open);
                OpenWorkspace(s, false);
                AppBase.app.m_CurrentWorspace = openFileDialogWorkspace.FileName;
			}
            catch (Exception)
            {
                if (s != null) s.Close();

                MessageBox.Show("Exception caught while trying to open your workspace.\n\n" +
                        "The SEPLInk will open without loading a workspace.",
                        "Error loading workspace",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            finally
            {
                if (s != null) s.Close();
            }
        }

		internal void OpenWorkspace(Stream stream, bool RearangeWindows)
		{
			// Only the first character of the version is tested: its character code minus 48 gives
			// the digit, e.g. a version starting with '2' gives 50 - 48 = 2, and values above 1
			// mark the layout with a script count and tab titles.
			string strVersion = (string)formatter.Deserialize(stream);
            
            if( System.Convert.ToInt32( strVersion[0] ) - 48 > 1)
            {
                try
                {
                    NUMBER_OF_SCRIPTS = (int)formatter.Deserialize(stream);
                }
                catch
                {
                    // A count that fails to read falls back to four scripts; files of the older
                    // layout hold no count and always get four.
                    NUMBER_OF_SCRIPTS = 4;
                }
            }
            else
            {
                NUMBER_OF_SCRIPTS = 4;
            }
			
            //delete al scripts besides the main one (script tab)
            _filler.SelectedIndex = 0;
            // Tabs and scriptManagerList entries are removed from the end down to index 1, so
            // indexes stay valid, the first script remains and both lists keep the same length.
            int ScriptCount = _filler.TabPages.Count;
            for(int i = ScriptCount - 1; i > 0; i--)
            {
                _filler.TabPages.RemoveAt(i);
                scriptManagerList.RemoveAt(i);
            }

            //create all the scripts if exists more than one script
            for (int i = 1; i < NUMBER_OF_SCRIPTS; i++)
            {
                // The new tab reads scriptManagerList[i], so CreateNewScript must have placed a
                // manager at that index.
                CreateNewScript(i);
                _filler.TabPages.Add(new Crownwood.Magic.Controls.TabPage("Script" + i.ToString(), (ScriptManager)scriptManagerList[i]));
            }
            
            if (System.Convert.ToInt32(strVersion[0]) - 48 > 1)
            {
                for (int i = 1; i < NUMBER_OF_SCRIPTS; i++)
                {
                    _filler.TabPages[i].Title = (string)formatter.Deserialize(stream); 
                }
            }
			//read and restore scripts
            ScriptManager scrBuff;

            // Only each saved script's Text is copied into the live manager, so the controls
            // already placed in tabs stay in use.
            for (int i=0;i< NUMBER_OF_SCRIPTS;i++)
			{
                scrBuff = (ScriptManager)formatter.Deserialize(stream);
                ((ScriptManager)scriptManagerList[i]).Text = scrBuff.Text;
			}
            //read and restore F buttons knobs
			if( System.Convert.ToInt32(strVersion[0]) - 48 <= 1)
			{
				// Only older files hold function-key assignments, NUMBER_OF_FKEYS of them;
				// SaveWorkspace writes none, so newer files skip this.
				for(int i=0;i<NUMBER_OF_FKEYS;i++)
				{
					ScriptAssignInfo[i] = 
						(SCRIPT_ASSIGN_INFO) formatter.Deserialize(stream);
					ScriptAssignForm.AssignTooltipTextAndNameToHotkey(i,ScriptAssignInfo[i].Tooltip,ScriptAssignInfo[i].btnName,this);
				}   
			}
			// restore watches only if the version is the same
			if(SEPLinkVersion != strVersion)
			{
				// On a version mismatch the load stops here; watches, chart settings and colours
				// stay as they were, and the rest of the stream is left unread.
				MessageBox.Show("The workspace that opens was saved by a different SEPLink " +  
                    "version, therefore only the scripts will be loaded from the workspace.",
                    "Different SEPLink version",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return; 
			}

			listViewWatches.Items.Clear();
			// The watch count sizes the buffers; names and flags are read fully before the list
			// view is filled, because they lie in separate passes.
			NUM_WATCHES = (int) formatter.Deserialize(stream);
			string[] WatchBuff = new string[NUM_WATCHES];
			bool[] BoolBuff= new bool[NUM_WATCHES];

            // what a sloppy code - to remove watchlist...
			for( int i = 0;i < NUM_WATCHES;i++)
				WatchBuff[i] = (string) formatter.Deserialize(stream);

			for( int i = 0;i < NUM_WATCHES;i++)
				BoolBuff[i] = (bool) formatter.Deserialize(stream);

			for( int i = 0;i < NUM_WATCHES;i++)
			{
				listViewWatches.Items.Add(WatchBuff[i]);
                // Each row gets an empty second column for its value.
                listViewWatches.Items[i].SubItems.Add("");
				listViewWatches.Items[i].Checked = BoolBuff[i];
			}

			// A fresh mask list sized to the watch count replaces the old one before the masks are
			// read in.
			WatchMngr._WatchMaskList = new WatchManager.WatchMaskList(AppBase.frm.NUM_WATCHES);
			for(int i = 0;i < NUM_WATCHES;i++)
					WatchMngr._WatchMaskList.setStrVal(i,(string) formatter.Deserialize(stream)); 

			for(int i = 0;i < NUM_WATCHES;i++)
			{
				// Every loaded watch gets Default format at index i; the Add before it guarantees
				// that index exists.
				WatchMngr.WatchFormat.Add(WatchManager.WATCH_FORMAT.Default);
				WatchMngr.WatchFormat[i] = WatchManager.WATCH_FORMAT.Default;
			}
            
			// The time scale is set before UpdateSacalingMenues, and the chart data only after it.
			axChartFX1.RGB2DBk = (Color)formatter.Deserialize(stream);
			axChartFX1.Gallery = (CfxGallery)formatter.Deserialize(stream);
			axChartFX1.TimeScale = (double)formatter.Deserialize(stream);
            axChartFX1.UpdateSacalingMenues();
			axChartFX1.ChartsData = (CHARTS_DATA)formatter.Deserialize(stream);
			
            // Failures while drawing the history or setting the X-axis step are ignored, so the
            // remaining values are still read.
            try
            {
                axChartFX1.ShowChartsHistory(0);
                axChartFX1.Axis[CfxAxisIndex.AxisX].MinorStep = axChartFX1.TimeScale;
            }
            catch
            { } 

            FillItems();

            // Terminal mode and the two script colours are the last values in the file.
            Terminal_menuItemAsynchronous.Checked = (bool)formatter.Deserialize(stream);
            AppBase.app.ScriptBackgroundColor = (Color)formatter.Deserialize(stream);
            AppBase.app.ScriptTextColor = (Color)formatter.Deserialize(stream);

            // The loaded colours are applied to every script, and all scripts are enabled once
            // loading ends.
            for (int i = 0; i < scriptManagerList.Count; i++)
                SetScriptColors((ScriptManager)scriptManagerList[i]);

            for (int i = 0; i < scriptManagerList.Count; i++)
                ((ScriptManager)scriptManagerList[i]).Enabled = true ;
        }

        private void menuItemCloseWorkspace_Click(object sender, System.EventArgs e)
        {
            int i;
            // Closing resets to a single script with blank text, default function keys, a terminal
            // showing only the prompt, no watches, an empty chart and empty variable boxes.
            for (i = 0; i < scriptManagerList.Count; i++)
                ((ScriptManager)scriptManagerList[i]).Clear();
			NUMBER_OF_SCRIPTS = 1;

			for(i=0;i<NUMBER_OF_FKEYS;i++)
			{
				ScriptAssignInfo[i].cmd ="";
				ScriptAssignInfo[i].ScriptChosen = true;
				ScriptAssignInfo[i].Tooltip ="";
				// Each key falls back to its own label, e.g. index 0 gets "F1".
				ScriptAssignInfo[i].btnName = "F" + (i+1).ToString();
				ScriptAssignInfo[i].Script ="";
                ScriptAssignForm.AssignTooltipTextAndNameToHotkey(i, "", ScriptAssignInfo[i].btnName);
			}
            textBoxTerminal.Clear();
            textBoxTerminal.Text = AppBase.app.Prompt; 

            WatchMngr.ClearWatches(true, true, true);

            listViewWatches.Items.Clear();
           
			NUM_WATCHES = 0;
			
			axChartFX1.ClearData(CfxDataMask.Values | CfxDataMask.TValues | CfxDataMask.Tags) ;
            
			axChartFX1.ChartsData.beforeLastChart = axChartFX1.ChartsData.contemporaryChart = axChartFX1.ChartsData.lastChart = "";
			
			comboBoxVar1.Items.Clear();
			comboBoxVar2.Items.Clear();
			comboBoxVar3.Items.Clear();
			textBoxVal1.Text = "";
			textBoxVal2.Text = "";
			textBoxVal3.Text = "";

            // delete all scripts besides the main one
            _filler.SelectedIndex = 0;
            int ScriptCount = _filler.TabPages.Count;
            // Extra script tabs and their managers go from the end down to index 1, leaving the
            // first script.
            for (i = ScriptCount - 1; i > 0; i--)
            {
                _filler.TabPages.RemoveAt(i);
                scriptManagerList.RemoveAt(i);
            }

        }

        private void menuItemOpenScript_Click(object sender, System.EventArgs e)
		{
			ScriptLoad();
		}

		private void menuItemCloseScript_Click(object sender, System.EventArgs e)
		{
			clearScript();
		}

		private void menuItemSaveScript_Click(object sender, System.EventArgs e)
		{
			ScriptSave();
		}

		private void menuItemOpenPlot_Click(object sender, System.EventArgs e)
		{
			OpenPlot();
		}

		private void menuItemSavePlot_Click(object sender, System.EventArgs e)
		{
			SavePlot();
		}

        private void menuItemClearPlot_Click(object sender, System.EventArgs e)
		{
			ClosePlot();
		}

		private void menuItemSettings_Click(object sender, System.EventArgs e)
		{
			AppBase.app.Settings();   
		}
          
		private void menuItemOfflineOnline_Click(object sender, System.EventArgs e)
		{
			OnlineOffline();
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
        {
            FormAbout frmAbout = new FormAbout();
            frmAbout.ShowDialog();
		}

        private void menuItemConnectToServer_Click(object sender, System.EventArgs e)
        {
            NetConnectionUser NCU = new NetConnectionUser();
            NCU.ShowDialog();
        }

        private void menuItemConnectToServerExpert_Click(object sender, System.EventArgs e)
        {            
            // Unlike the user dialog above, the expert window opens modeless and is kept in NCE.
            NCE = new NetConnectionExpert();
            NCE.Show();
        }

		private void menuItemSEPLinkHelp_Click(object sender, System.EventArgs e)
		{

            SEPLinkHelp();
            
		}

        public void SEPLinkHelp()
        {
            string FileName = AppBase.app.GetExePath() + "\\help\\SEPLink help.chm";
            // The first script manager serves as the help window's parent control.
            Help.ShowHelp(this.scriptManagerList[0] as ScriptManager, FileName);
        }


        private void menuItemLicenseAgreement_Click(object sender, System.EventArgs e)
		{
            LicenseAgreement();
        }

        public void LicenseAgreement()
        {
            FormLicense frmLicense = new FormLicense();
            frmLicense.ShowDialog();
        }
		private void menuItemSEPLinkEmail_Click(object sender, System.EventArgs e)
		{

            SEPLinkEmail();
		}

        public void SEPLinkEmail()
        {
            Email.EMAILMessageBuilder m = new Email.EMAILMessageBuilder();
            m.openclient();
        }

		private void menuItemReadMeNotes_Click(object sender, System.EventArgs e)
        {
            RelaeseNotes();
		}


        public void RelaeseNotes()
        {
            string FileName = AppBase.app.GetExePath();
            FileName += "\\help\\SEPLink ReadMe.html";
            try
            {
                // Process.Start opens the page with the program the system uses for its type; a
                // missing file is reported in a message box.
                System.Diagnostics.Process.Start(FileName);
            }
            catch (Exception Err)
            {
                string strMsg = "Could not find the file " + FileName + "\n\nSystem exception message:\n\n" + Err.ToString();
                MessageBox.Show(strMsg);
            }

        }

        private void menuItemQrg_Click(object sender, System.EventArgs e)
        {
            string FileName = AppBase.app.GetExePath();
            FileName += "\\help\\Qrg.htm";

            // The window is shown first and then sent to the quick reference page beside the
            // program.
            FormSEPLinkIE browser = new FormSEPLinkIE();
            browser.Show();
            browser.Navigate(FileName);
        }

        private void menuItemIndex_Click(object sender, System.EventArgs e)
        {
            string FileName = AppBase.app.GetExePath();
            FileName += "\\help\\index.html";
            try
            {
                System.Diagnostics.Process.Start(FileName);
            }
            catch (Exception Err)
            {
                string strMsg = "Could not find the file " + FileName + "\n\nSystem exception message:\n\n" + Err.ToString();
                MessageBox.Show(strMsg);
            }
        }

        private void menuItemAddResource_Click(object sender, System.EventArgs e)
        {
            FormResourceManager frmManager = new FormResourceManager();
            frmManager.ShowDialog();
        }

        internal void MenuItemResource_Click(object sender, System.EventArgs e)
        {
            // The item's text is the resource name, which OpenResource looks up in the registry.
            FormResourceManager.OpenResource(((MenuItem)sender).Text);
        }
        
        private void menuItemBitManipulation_Click(object sender, System.EventArgs e)
        {
            BitManipulation frmBitManip = new BitManipulation();
            frmBitManip.Show();
		}

		private void menuItemExcel_Click(object sender, System.EventArgs e)
		{
			try 
			{
				CALDEVIA.SEP_HMI.Utilities.Excel.ExcelManager excelMngr = new CALDEVIA.SEP_HMI.Utilities.Excel.ExcelManager();
				// Excel is shown only when the text file opened; any exception is reported in a
				// message box.
				if ( excelMngr.OpenTextFile() == true)
				{
					excelMngr.ShowExcelApp(true);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show("Exception caught while trying to open the excel document\n\n" + err.ToString() );
			}


		}
		private void menuItemSetMapFile_Click(object sender, System.EventArgs e)
		{
			DialogResult dr;
			string Path = "";
			// Path is filled by GetInputFromUser through ref, starting from the current map file
			// path; only OK changes anything.
			dr = GetInputFromUser(FormStartPosition.CenterScreen,_MapFileManager.MapFilePath,true,"Choose Map File",ref Path);
			if (dr == DialogResult.OK)
			{
				_MapFileManager.MapFilePath = Path;
				// The second status bar panel shows the map file, or a note when the path was set
				// empty.
				if (_MapFileManager.MapFilePath != "")
					_statusBar.Panels[1].Text = "Map File: " + _MapFileManager.MapFilePath;
				else this._statusBar.Panels[1].Text = "Map File: no path set";
				
			}
		}

		private void menuItemCompareParams_Click(object sender, System.EventArgs e)
		{
			CompParams();
		}

		private void menuItemLaunchIgnite_Click(object sender, System.EventArgs e)
		{
			// When the button's tag is "1", OnlineOffline runs once before the launch as well as
			// after it; otherwise it runs only after.
			if( toolBarButtonOfflineOnline.Tag.ToString() == "1")
			{
				OnlineOffline();
			}

			LaunchIgnite();
			OnlineOffline();
		}

		private void menuItemChooseIgnitePath_Click(object sender, System.EventArgs e)
		{
			SetIgnitePath();
		}
        #endregion Event Handlers      

		/// <summary>
		/// Small dialog asking for a watch mask: Set Mask enables the text box, No Mask disables
		/// it, and OK checks the text only when No Mask is not chosen. textBoxMask and the radio
		/// buttons are public so the opener can read them once it closes.
		/// </summary>
		private class frmChooseMask : System.Windows.Forms.Form 
		{
			private System.Windows.Forms.Label labelMask;
			public System.Windows.Forms.TextBox textBoxMask;
			private System.Windows.Forms.Button bOk;
			private System.Windows.Forms.Button bCancel;
			public System.Windows.Forms.RadioButton radioButtonNoMask;
			public System.Windows.Forms.RadioButton radioButtonSetMask;

			public frmChooseMask()	
			{
				InitializeComponent();
			}

			private void InitializeComponent() 
			{
				labelMask = new System.Windows.Forms.Label();
				labelMask.Text = "Mask Value:";
				labelMask.Location = new System.Drawing.Point(10, 10);
				labelMask.Name="";
				labelMask.Size = new System.Drawing.Size(70,20);
				labelMask.TabIndex = 0;
			
				textBoxMask = new System.Windows.Forms.TextBox();
				textBoxMask.Location = new System.Drawing.Point(85,10);
				textBoxMask.Name = "textboxMask";
				textBoxMask.Size = new System.Drawing.Size(90,20);
				textBoxMask.TabIndex = 1;
				textBoxMask.Text = "";

				radioButtonSetMask = new RadioButton();
				radioButtonSetMask.Location = new System.Drawing.Point(10,35);
				radioButtonSetMask.Name = "radiobuttonSetMask";
				radioButtonSetMask.Size = new System.Drawing.Size(70,20);
				radioButtonSetMask.TabIndex = 2;
				radioButtonSetMask.Text = "Set Mask";

				radioButtonNoMask = new RadioButton();
				radioButtonNoMask.Location = new System.Drawing.Point(80,35);
				radioButtonNoMask.Name = "radiobuttonNoMask";
				radioButtonNoMask.Size = new System.Drawing.Size(70,20);
				radioButtonNoMask.TabIndex = 3;
				radioButtonNoMask.Text = "No Mask";

				bOk = new System.Windows.Forms.Button();
				bOk.Location = new System.Drawing.Point(30,70);
				bOk.Name="buttonOk";
				bOk.Size = new System.Drawing.Size(60,20);
				bOk.TabIndex = 4;
				bOk.FlatStyle = FlatStyle.Flat;
				bOk.Text = "Ok";

				bCancel = new System.Windows.Forms.Button();
				bCancel.Location = new System.Drawing.Point(90,70);
				bCancel.Name="buttonCancel";
				bCancel.Size = new System.Drawing.Size(60,20);
				bCancel.TabIndex = 5;
				bCancel.FlatStyle = FlatStyle.Flat;
				bCancel.Text = "Cancel";


				Size = new System.Drawing.Size(190,120);
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				MaximizeBox =  MaximizeBox = false;
				Text = "Mask Watch";
				StartPosition = System.Windows.Forms.FormStartPosition.Manual;

				Controls.Add(labelMask);
				Controls.Add(textBoxMask);
				Controls.Add(radioButtonSetMask);
				Controls.Add(radioButtonNoMask);
				Controls.Add(bOk);
				Controls.Add(bCancel);

				AcceptButton = bOk;

				bOk.Click += new System.EventHandler(this.buttonOk_Click);
				bCancel.Click += new System.EventHandler(this.buttonCancel_Click);
				radioButtonSetMask.Click += new System.EventHandler(this.radioButtonSetMask_Click);
				radioButtonNoMask.Click += new System.EventHandler(this.radioButtonNoMask_Click);
			}
        
			private void buttonOk_Click(object sender, System.EventArgs e)
			{
                // With No Mask the text is only kept, so it need not be a number.
                if( radioButtonNoMask.Checked )
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                try
                {
                    // A leading h or H means hexadecimal, e.g. Hd3e gives d3e, read as 3390;
                    // otherwise the text must be a decimal Int32. The parsed value is discarded:
                    // this only checks that the text converts.
                    if( textBoxMask.Text.IndexOf('h') == 0 || textBoxMask.Text.IndexOf('H') == 0 )				
                    {
                        Convert.ToInt32(textBoxMask.Text.Substring(1),16);
                    }
                    else
                    {
                        Convert.ToInt32(textBoxMask.Text);
                    }
                }
                catch(Exception Err)
                {
                    // A failed conversion keeps the dialog open with the format rules shown.
                    string ErrMessage = "Exception Text : " + Err.Message +"\n\nTo use hexadecimal value write Hvalue (e.g. Hd3e)\nTo use decimal value enter the value without any prefix";
                    MessageBox.Show(ErrMessage,"Exception Caught while processing the value entered",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                // Setting DialogResult closes the dialog with that result when it is shown
                // modally.
                DialogResult = DialogResult.OK;
			}

			private void buttonCancel_Click(object sender, System.EventArgs e)
			{
				DialogResult = DialogResult.Cancel;
			}

			private void radioButtonSetMask_Click(object sender, EventArgs e)
			{
				// This only enables; the other radio's handler disables, so the box follows
				// whichever was clicked last.
				if( radioButtonSetMask.Checked == true )
					textBoxMask.Enabled = true;
			}

			private void radioButtonNoMask_Click(object sender, EventArgs e)
			{
				if( radioButtonNoMask.Checked == true )
					textBoxMask.Enabled = false;
			}
		}
		private delegate void InvokePlotDelegate();
		private delegate void InvokeAxisChangedDelegate(string axis);
	}
}
