using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using CALDEVIA.SEP_HMI.Intillisense;
using CALDEVIA.SEP_HMI.ClassInfo;
using CALDEVIA.SEP_HMI.Utilities;
using CALDEVIA.SEP_HMI.WindowsClasses.toolbar;
using CALDEVIA.SEP_HMI.Utilities.MapManager;

namespace CALDEVIA.SEP_HMI.Forms
{
	[Creator("Dana Morel" ,"04.08.2004" , version = 1.1) ]
	public partial class MainForm : System.Windows.Forms.Form
	{
		
		#region Instance Members

		public const int NUMBER_OF_FKEYS = 10;

		public COMMON_FILE_NAMES CommFileNames;

		internal System.Windows.Forms.Form DimFrm;

		internal MapFileManager _MapFileManager;
		private TimeSpan LastResetTime;
		public string SEPLinkVersion;
		private bool AutoCompleteEnabled;
		private bool needToReconnect;
		internal ToolBarManager _toolBarManager;


		public MainForm() 
		{
			//
			// Required for Windows Form Designer support
			//
			System.Globalization.NumberFormatInfo processNumFormat = new System.Globalization.NumberFormatInfo();
			processNumFormat = (System.Globalization.NumberFormatInfo) System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
			processNumFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID, false);
			System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat = processNumFormat;
			
			InitializeComponent();

			SEPLinkVersion = Application.ProductVersion;
			string exePath = AppBase.app.GetExePath();
			CommFileNames = new COMMON_FILE_NAMES(exePath + "\\Axis.xml", exePath + "\\Settings.xml", exePath + "\\Workspace.slw",
				exePath + "\\Docking.xml", exePath + "\\OrigDocking.xml", exePath + "\\ToolBars.dat",
				exePath + "\\MainFormSizeLocation.dat", exePath + "\\Fkeys.dat");
			// The workspace saved on closing is the one opened at the next start.
			AppBase.app.m_CurrentWorspace = CommFileNames.WorkspaceFilePath;
			formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Binder = new WorkspaceBinder();
			scriptManagerList = new ArrayList();
			CreateNewScript(NUMBER_OF_SCRIPTS++);
			CurrentScriptManager = (CALDEVIA.SEP_HMI.WindowsClasses.ScriptManager)scriptManagerList[0];
			ScriptAssignInfo = new SCRIPT_ASSIGN_INFO[NUMBER_OF_FKEYS];
			for(int i = 0; i < NUMBER_OF_FKEYS; i++)
				ScriptAssignInfo[i].btnName = "F" + (i + 1).ToString();
			WatchMngr = new CALDEVIA.SEP_HMI.WindowsClasses.WatchManager();
			DimFrm = new Form();

            this._MapFileManager = new MapFileManager();

			//--------------------------------------------------
			//Initilize the docking manager
			this._dockingManager = new Crownwood.Magic.Docking.DockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE);
			this._dockingManager.ShowCaptionToolTips = true;
			this._dockingManager.PaintAsItems = true;
			this._dockingManager.AllowDrop = true;
			this._dockingManager.AutoResizeHandles = true;
			this._dockingManager.DockingShortcuts = true;
			//--------------------------------------------------

			QueryTimeSpan();

            
            LastResetTime = DateTime.Now.TimeOfDay;
            labelTimeElapsed.Text = string.Empty;

			DoMenuItemCheck(menuItemSettings.MenuItems, CALDEVIA.SEP_HMI.MainForm.Default.UseAdvanceView);

			txtVersion.Text = SEPLinkVersion;

			DisplayRelease();


            AutoCompleteEnabled = false;
            needToReconnect = false;
      
            _toolBarManager = new ToolBarManager(this);

            //Disable timers
            timerMain.Enabled = false;
            timerTerminal.Enabled = false;
            timerScript.Enabled = false;
            timerTimeElapsed.Enabled = false;
            timerDimFormRemove.Enabled = false;
            timerWatches.Enabled = false;

			axChartFX1.init();
			CreateDockWindows();
			_toolBarManager.AddControl(toolBarFuncKeys);
			_toolBarManager.AddControl(toolBarConnection);
			_toolBarManager.AddControl(toolBarIgnite);
			_filler.ContextMenu = _contextMenuScriptTabs;
			foreach(string[] command in SCRIPT_COMMANDS)
				listBoxIntellisense.Items.Add(new GListBoxItem(command[0], -1, command[1]));
			timerTimeElapsed.Enabled = true;
		}

		/// <summary>
		/// The script commands that ScriptManager interprets, with the tip the completion list shows.
		/// </summary>
		private static readonly string[][] SCRIPT_COMMANDS = {
			new string[] {"CLEARPAD", "#CLEARPAD - clears the pad"},
			new string[] {"DELAY", "#DELAY ms - waits"},
			new string[] {"ENDLOG", "#ENDLOG - logs to script.dat again"},
			new string[] {"GOTO", "#GOTO label - jumps to #LABEL label"},
			new string[] {"LABEL", "#LABEL label - a target of #GOTO"},
			new string[] {"LOG", "#LOG file.dat - logs to that file (appends)"},
			new string[] {"MESSAGE", "#MESSAGE text - shows a message"},
			new string[] {"NEWLOG", "#NEWLOG file.dat - logs to that file (emptied)"},
			new string[] {"PAD", "#PAD cmd - writes cmd=reply to the pad"},
			new string[] {"PADLOG", "#PADLOG - shows the log in the pad"},
			new string[] {"PAUSE", "#PAUSE - pauses the script"},
			new string[] {"PLOT", "#PLOT - plots the drive's recording"},
			new string[] {"PRINT", "#PRINT text - writes text to the log"},
			new string[] {"RESET", "#RESET - empties the log"},
			new string[] {"SKIPIF", "#SKIPIF left op right - skips the next line"},
			new string[] {"TERMINAL", "#TERMINAL a|b - sends commands to the terminal"},
			new string[] {"WAITFOR", "#WAITFOR left op right - waits until true"},
			new string[] {"WATCH", "#WATCH - refreshes the watches"},
			new string[] {"YAXIS", "#YAXIS min max - sets the chart's Y axis"}
		};

		private System.Windows.Forms.Timer timerMain = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer timerTerminal = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer timerScript = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer timerDimFormRemove = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer timerWatches = new System.Windows.Forms.Timer();
		private System.Windows.Forms.TextBox txtVersion = new System.Windows.Forms.TextBox();

		/// <summary>
		/// The elapsed-time clock counts from now.
		/// </summary>
		private void QueryTimeSpan()
		{
			LastResetTime = DateTime.Now.TimeOfDay;
		}

		private void menuItemResetClock_Click(object sender, System.EventArgs e)
		{
			QueryTimeSpan();
		}

		private void DoMenuItemCheck(Menu.MenuItemCollection items, bool check)
		{
			foreach(MenuItem item in items)
				item.Checked = check;
		}

		/// <summary>
		/// Shows the release in the title bar.
		/// </summary>
		private void DisplayRelease()
		{
			this.Text = "Talbebex SEPLink " + this.SEPLinkVersion;
		}
		//////////////////////////////////////////////////////////////////////////////////
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.StopScriptThreads();
				AppBase.app.Close();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private string typed = "";
        private bool wordMatched = false;


        #region New Window Manager 

        public int NUM_WATCHES;
        private InfoForm info;
        public SCRIPT_ASSIGN_INFO[] ScriptAssignInfo;
		
		//////////////////////////////////////////////////////////////////////////////////
		#endregion New Window Manager
		#endregion

		#region Windows Form Designer generated code
		//////////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////////////
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemSettings;
		private System.Windows.Forms.MenuItem menuItemOfflineOnline;
		public CALDEVIA.SEP_HMI.WindowsClasses.TerminalManager textBoxTerminal;

		public System.Collections.ArrayList scriptManagerList;

		int NUMBER_OF_SCRIPTS;
      

		private System.Windows.Forms.ContextMenu contextMenuTerminal;
		private System.Windows.Forms.MenuItem Terminal_menuItemCut;
		private System.Windows.Forms.MenuItem Terminal_menuItemCopy;
		private System.Windows.Forms.MenuItem Terminal_menuItemPaste;
		private System.Windows.Forms.MenuItem Terminal_menuItemUndo;
		private System.Windows.Forms.MenuItem Terminal_menuItemClear;
		private System.Windows.Forms.MenuItem Terminal_menuItemPrevious;
		private System.Windows.Forms.MenuItem Terminal_menuItemNext;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.Button buttonScriptRun;
		private System.Windows.Forms.Button buttonScriptStop;
		private System.Windows.Forms.Button buttonScriptDump;
		private System.Windows.Forms.Button buttonScriptLoad;
		private System.Windows.Forms.Button buttonScriptSave;
		private System.Windows.Forms.Button buttonScriptClear;
		private System.Windows.Forms.ContextMenu contextMenuScript;
		private System.Windows.Forms.MenuItem menuItemScriptGo;
		private System.Windows.Forms.MenuItem menuItemScriptStop;
		private System.Windows.Forms.MenuItem menuItemScriptLoad;
		private System.Windows.Forms.MenuItem menuItemScriptSave;
		private System.Windows.Forms.MenuItem menuItemScriptClear;
		public CALDEVIA.SEP_HMI.WindowsClasses.ScriptManager CurrentScriptManager;
		public CALDEVIA.SEP_HMI.WindowsClasses.ScriptManager CurrentRunningScript;
		private System.Windows.Forms.OpenFileDialog openFileDialogScript;
        private System.Windows.Forms.SaveFileDialog saveFileDialogScript;
        internal CALDEVIA.SEP_HMI.WindowsClasses.ChartManager axChartFX1;
		private System.Windows.Forms.ContextMenu contextMenuChartFX;
		private System.Windows.Forms.MenuItem menuItemDerive;
		private System.Windows.Forms.MenuItem menuItemHide;
		private System.Windows.Forms.MenuItem menuItemReadMeNotes;
		private System.Windows.Forms.MenuItem menuItemSaveWorkspace;
		private System.Windows.Forms.MenuItem menuItemOpenWorkspace;
		internal CALDEVIA.SEP_HMI.WindowsClasses.WatchManager WatchMngr;
		private System.Windows.Forms.OpenFileDialog openFileDialogWorkspace;
		private System.Windows.Forms.SaveFileDialog saveFileDialogWorkspace;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemCloseWorkspace;
		private System.Windows.Forms.GroupBox groupBoxScript;
		private System.Windows.Forms.ComboBox comboBoxFunctions;
		private System.Windows.Forms.ComboBox comboBoxVar1;
		private System.Windows.Forms.ComboBox comboBoxVar2;
		private System.Windows.Forms.ComboBox comboBoxVar3;
		private System.Windows.Forms.TextBox textBoxVal1;
		private System.Windows.Forms.TextBox textBoxVal2;
		private System.Windows.Forms.TextBox textBoxVal3;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter;
		public CALDEVIA.SEP_HMI.Intillisense.GListBox listBoxIntellisense;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TextBox textBoxTooltip;
		private System.Windows.Forms.OpenFileDialog openFileDialogChart;
		private System.Windows.Forms.SaveFileDialog saveFileDialogChart;
		private System.Windows.Forms.MenuItem menuItemSeriesName;
		private System.Windows.Forms.MenuItem menuItemAssignScript;
		private System.Windows.Forms.MenuItem menuItemAutoComplete;
		public bool PlotInProcess;
		private System.Windows.Forms.MenuItem menuItemFFT;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItemBitManipulation;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemOpenScript;
		private System.Windows.Forms.MenuItem menuItemCloseScript;
		private System.Windows.Forms.MenuItem menuItemSaveScript;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItemScriptCut;
		private System.Windows.Forms.MenuItem menuItemScriptCopy;
		private System.Windows.Forms.MenuItem menuItemScriptPaste;
		private System.Windows.Forms.MenuItem menuItemScriptUndo;
		private System.Windows.Forms.MenuItem menuItemScriptSelectAll;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem Terminal_menuItemExcutePrevCommand;
		private System.Windows.Forms.MenuItem menuItemOpenPlot;
		private System.Windows.Forms.MenuItem menuItemSavePlot;
		private System.Windows.Forms.MenuItem menuItemClearPlot;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItemSEPLinkEmail;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItemLicenseAgreement;
		private System.Windows.Forms.MenuItem menuItem17;
		public System.Windows.Forms.MenuItem Terminal_menuItemAsynchronous;
		private System.Windows.Forms.MenuItem menuItemSEPLinkHelp;
		private System.Windows.Forms.Button buttonScriptPause;
		private System.Windows.Forms.Button buttonScriptDriveEESave;
		private System.Windows.Forms.Label labelTimeElapsed;
		private System.Windows.Forms.Timer timerTimeElapsed;
		private System.Windows.Forms.ContextMenu contextMenuClock;
		private System.Windows.Forms.MenuItem menuItemResetClock;
		private System.Windows.Forms.MenuItem menuItemShowSeconds;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItemConnectToServer;
		private System.Windows.Forms.MenuItem menuItemConnectToServerExpert;

		internal System.Windows.Forms.MenuItem menuItemResources;
		
		private System.Windows.Forms.MenuItem menuItemQrg;
		private System.Windows.Forms.MenuItem menuItemExcel;
		private System.Windows.Forms.MenuItem menuItemEmailReport;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.TextBox textBoxFunctionsTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItemAddResource;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItemCorrelation;
		private System.Windows.Forms.MenuItem menuItemSigned;
		
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItemSetProps;
		private System.Windows.Forms.MenuItem menuItemScriptBackColor;
		private System.Windows.Forms.MenuItem menuItemScriptTextColor;

		private System.Windows.Forms.MenuItem menuItemUnsigned;

		private System.Windows.Forms.ContextMenu contextMenuWatches;
		private System.Windows.Forms.MenuItem menuItemSetWatchMask;



		internal System.Windows.Forms.ToolBar toolBarFuncKeys;
		private System.Windows.Forms.ToolBarButton toolBarButtonAssignScript;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf1;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf2;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf3;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf4;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf5;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf6;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf7;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf8;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf9;
		internal System.Windows.Forms.ToolBarButton toolBarButtonf10;
		internal System.Windows.Forms.ToolBar toolBarConnection;
		internal System.Windows.Forms.ToolBarButton toolBarButtonAxis;
		internal System.Windows.Forms.ToolBarButton toolBarButtonOfflineOnline;
		internal System.Windows.Forms.ToolBarButton toolBarButtonConnect;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ContextMenu contextMenuAxesList;
		private System.Windows.Forms.MenuItem menuItemAxis0;
		private System.Windows.Forms.MenuItem menuItemAxis1;
		private System.Windows.Forms.MenuItem menuItemAxis2;
		private System.Windows.Forms.MenuItem menuItemAxis3;
		private System.Windows.Forms.MenuItem menuItemAxis4;
		private System.Windows.Forms.MenuItem menuItemAxis5;
		private System.Windows.Forms.MenuItem menuItemAxis6;
		private System.Windows.Forms.MenuItem menuItemAxis7;
		private System.Windows.Forms.MenuItem menuItemAxis8;
		private System.Windows.Forms.MenuItem menuItemAxis9;
		private System.Windows.Forms.MenuItem menuItemAxisA;
		private System.Windows.Forms.MenuItem menuItemAxisB;
		private System.Windows.Forms.MenuItem menuItemAxisC;
		private System.Windows.Forms.MenuItem menuItemAxisD;
		private System.Windows.Forms.MenuItem menuItemAxisE;
		private System.Windows.Forms.MenuItem menuItemAxisF;
		private System.Windows.Forms.MenuItem menuItemAxisG;
		private System.Windows.Forms.MenuItem menuItemAxisH;
		private System.Windows.Forms.MenuItem menuItemAxisI;
		private System.Windows.Forms.MenuItem menuItemAxisJ;
		private System.Windows.Forms.MenuItem menuItemAxisK;
		private System.Windows.Forms.MenuItem menuItemAxisL;
		private System.Windows.Forms.MenuItem menuItemAxisM;
		private System.Windows.Forms.Panel panelChart;
		private System.Windows.Forms.MenuItem menuItemAddTab;
		private System.Windows.Forms.MenuItem menuItemRemoveTab;
		private System.Windows.Forms.MenuItem menuItemRenameTab;
		private System.Windows.Forms.ContextMenu _contextMenuScriptTabs;
		private System.Windows.Forms.MenuItem menuItemRestore;
		private System.Windows.Forms.MenuItem menuItemFullScreen;
		internal System.Windows.Forms.ListView listViewWatches;
		private System.Windows.Forms.ColumnHeader columnHeaderParam;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItemAddWatch;
		private System.Windows.Forms.MenuItem menuItemRemoveWatch;
		private System.Windows.Forms.MenuItem menuItemSetMapFile;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItemScriptRunSelection;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItemChartConstMul;
		private System.Windows.Forms.MenuItem menuItemChartConstAdd;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItemChooseIgnitePath;
		private System.Windows.Forms.MenuItem menuItemLaunchIgnite;
		private System.Windows.Forms.ToolBar toolBarIgnite;
		private System.Windows.Forms.ToolBarButton toolBarButtonSetIgnitePAth;
		private System.Windows.Forms.ToolBarButton toolBarButtonLaunchIgnite;
		private System.Windows.Forms.ImageList imageListIgnite;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItemCompareScripts;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItemCompareParams;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem31;
		
		private System.Windows.Forms.MenuItem menuItemWatchFormatBinary;
		private System.Windows.Forms.MenuItem menuItemWatchFormatDecimal;
		private System.Windows.Forms.MenuItem menuItemWatchFormatHex;
		private System.Windows.Forms.MenuItem menuItemWatchFormatDefault;

		public NetConnectionExpert NCE;
		
		private CALDEVIA.SEP_HMI.Utilities.HELPER_CLASSES.ViewProfile Profile;

		public static string ignitePath;
		private static object WatchMenuSender;
		private static int senderIndex;
		private static System.Drawing.Point WatchMenuLocation;
		private static int Index_For_Compare;
		#endregion


		#region New Window Manager 
		//////////////////////////////////////////////////////////////////////////////////

		protected Crownwood.Magic.Docking.DockingManager _dockingManager;
		protected byte[] _slot1;
		protected byte[] _slot2;
		protected int _count;
		protected int _ignoreClose;
		protected int _colorIndex;
		protected bool _allowContextMenu;
		protected bool _customContextMenu;
		protected bool _tabsBottom;
		protected bool _captionBars;
		protected bool _closeButtons;
		protected Crownwood.Magic.Common.VisualStyle _style;
		protected Crownwood.Magic.Menus.MenuCommand _placeHolder;
		protected System.Windows.Forms.ImageList _internalImages;
		internal System.Windows.Forms.StatusBar _statusBar;
		protected Crownwood.Magic.Menus.MenuControl _topMenu;
		internal Crownwood.Magic.Controls.TabControl _filler;
		protected Crownwood.Magic.Controls.TabControl.VisualAppearance _tabAppearance;

		//////////////////////////////////////////////////////////////////////////////////
		#endregion New Window Manager

	}
	//////////////////////////////////////////////////////////////////////////////////

	

}
