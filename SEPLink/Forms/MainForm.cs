/*
 * Builds the main window's controls, menus, toolbars and chart, and connects their events to the
 * form's handler methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using CALDEVIA.SEP_HMI.ClassInfo;
using CALDEVIA.SEP_HMI.Intillisense;
using CALDEVIA.SEP_HMI.WindowsClasses;

namespace CALDEVIA.SEP_HMI.Forms
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout and chart initialization stay suspended until every control is set up, then all
		/// resume together at the end.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.buttonScriptStop = new System.Windows.Forms.Button();
			this.buttonScriptLoad = new System.Windows.Forms.Button();
			this.buttonScriptSave = new System.Windows.Forms.Button();
			this.buttonScriptClear = new System.Windows.Forms.Button();
			this.buttonScriptRun = new System.Windows.Forms.Button();
			this.buttonScriptDump = new System.Windows.Forms.Button();
			this.buttonScriptPause = new System.Windows.Forms.Button();
			this.buttonScriptDriveEESave = new System.Windows.Forms.Button();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemOpenWorkspace = new System.Windows.Forms.MenuItem();
			this.menuItemSaveWorkspace = new System.Windows.Forms.MenuItem();
			this.menuItemCloseWorkspace = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemOpenScript = new System.Windows.Forms.MenuItem();
			this.menuItemSaveScript = new System.Windows.Forms.MenuItem();
			this.menuItemCloseScript = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemOpenPlot = new System.Windows.Forms.MenuItem();
			this.menuItemSavePlot = new System.Windows.Forms.MenuItem();
			this.menuItemClearPlot = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItemEmailReport = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItemFullScreen = new System.Windows.Forms.MenuItem();
			this.menuItemRestore = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemSettings = new System.Windows.Forms.MenuItem();
			this.menuItemOfflineOnline = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemBitManipulation = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItemExcel = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItemSetMapFile = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItemChooseIgnitePath = new System.Windows.Forms.MenuItem();
			this.menuItemLaunchIgnite = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItemCompareParams = new System.Windows.Forms.MenuItem();
			this.menuItemResources = new System.Windows.Forms.MenuItem();
			this.menuItemQrg = new System.Windows.Forms.MenuItem();
			this.menuItemAddResource = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemSEPLinkHelp = new System.Windows.Forms.MenuItem();
			this.menuItemSEPLinkEmail = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItemReadMeNotes = new System.Windows.Forms.MenuItem();
			this.menuItemLicenseAgreement = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItemConnectToServer = new System.Windows.Forms.MenuItem();
			this.menuItemConnectToServerExpert = new System.Windows.Forms.MenuItem();
			this.textBoxTerminal = new CALDEVIA.SEP_HMI.WindowsClasses.TerminalManager();
			this.contextMenuTerminal = new System.Windows.Forms.ContextMenu();
			this.Terminal_menuItemCut = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemCopy = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemPaste = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemClear = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemPrevious = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemNext = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemExcutePrevCommand = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.Terminal_menuItemAsynchronous = new System.Windows.Forms.MenuItem();
			this.contextMenuScript = new System.Windows.Forms.ContextMenu();
			this.menuItemScriptGo = new System.Windows.Forms.MenuItem();
			this.menuItemScriptRunSelection = new System.Windows.Forms.MenuItem();
			this.menuItemScriptStop = new System.Windows.Forms.MenuItem();
			this.menuItemScriptClear = new System.Windows.Forms.MenuItem();
			this.menuItemScriptLoad = new System.Windows.Forms.MenuItem();
			this.menuItemScriptSave = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItemScriptCut = new System.Windows.Forms.MenuItem();
			this.menuItemScriptCopy = new System.Windows.Forms.MenuItem();
			this.menuItemScriptPaste = new System.Windows.Forms.MenuItem();
			this.menuItemScriptUndo = new System.Windows.Forms.MenuItem();
			this.menuItemScriptSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItemAssignScript = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItemAutoComplete = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItemSetProps = new System.Windows.Forms.MenuItem();
			this.menuItemScriptBackColor = new System.Windows.Forms.MenuItem();
			this.menuItemScriptTextColor = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItemCompareScripts = new System.Windows.Forms.MenuItem();
			this.groupBoxScript = new System.Windows.Forms.GroupBox();
			this.labelTimeElapsed = new System.Windows.Forms.Label();
			this.contextMenuClock = new System.Windows.Forms.ContextMenu();
			this.menuItemResetClock = new System.Windows.Forms.MenuItem();
			this.menuItemShowSeconds = new System.Windows.Forms.MenuItem();
			this.contextMenuWatches = new System.Windows.Forms.ContextMenu();
			this.menuItemSetWatchMask = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItemWatchFormatBinary = new System.Windows.Forms.MenuItem();
			this.menuItemWatchFormatDecimal = new System.Windows.Forms.MenuItem();
			this.menuItemWatchFormatHex = new System.Windows.Forms.MenuItem();
			this.menuItemWatchFormatDefault = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItemAddWatch = new System.Windows.Forms.MenuItem();
			this.menuItemRemoveWatch = new System.Windows.Forms.MenuItem();
			this.openFileDialogScript = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogScript = new System.Windows.Forms.SaveFileDialog();
			this.axChartFX1 = new CALDEVIA.SEP_HMI.WindowsClasses.ChartManager();
			this.contextMenuChartFX = new System.Windows.Forms.ContextMenu();
			this.menuItemSeriesName = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItemDerive = new System.Windows.Forms.MenuItem();
			this.menuItemHide = new System.Windows.Forms.MenuItem();
			this.menuItemFFT = new System.Windows.Forms.MenuItem();
			this.menuItemCorrelation = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItemSigned = new System.Windows.Forms.MenuItem();
			this.menuItemUnsigned = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItemChartConstAdd = new System.Windows.Forms.MenuItem();
			this.menuItemChartConstMul = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxFunctionsTime = new System.Windows.Forms.TextBox();
			this.comboBoxFunctions = new System.Windows.Forms.ComboBox();
			this.textBoxVal1 = new System.Windows.Forms.TextBox();
			this.comboBoxVar1 = new System.Windows.Forms.ComboBox();
			this.textBoxVal2 = new System.Windows.Forms.TextBox();
			this.comboBoxVar2 = new System.Windows.Forms.ComboBox();
			this.textBoxVal3 = new System.Windows.Forms.TextBox();
			this.comboBoxVar3 = new System.Windows.Forms.ComboBox();
			this.openFileDialogWorkspace = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogWorkspace = new System.Windows.Forms.SaveFileDialog();
			this.listBoxIntellisense = new CALDEVIA.SEP_HMI.Intillisense.GListBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.textBoxTooltip = new System.Windows.Forms.TextBox();
			this.openFileDialogChart = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogChart = new System.Windows.Forms.SaveFileDialog();
			this.timerTimeElapsed = new System.Windows.Forms.Timer(this.components);
			this.toolBarFuncKeys = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAssignScript = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonf10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarConnection = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAxis = new System.Windows.Forms.ToolBarButton();
			this.contextMenuAxesList = new System.Windows.Forms.ContextMenu();
			this.menuItemAxis0 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis1 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis2 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis3 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis4 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis5 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis6 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis7 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis8 = new System.Windows.Forms.MenuItem();
			this.menuItemAxis9 = new System.Windows.Forms.MenuItem();
			this.menuItemAxisA = new System.Windows.Forms.MenuItem();
			this.menuItemAxisB = new System.Windows.Forms.MenuItem();
			this.menuItemAxisC = new System.Windows.Forms.MenuItem();
			this.menuItemAxisD = new System.Windows.Forms.MenuItem();
			this.menuItemAxisE = new System.Windows.Forms.MenuItem();
			this.menuItemAxisF = new System.Windows.Forms.MenuItem();
			this.menuItemAxisG = new System.Windows.Forms.MenuItem();
			this.menuItemAxisH = new System.Windows.Forms.MenuItem();
			this.menuItemAxisI = new System.Windows.Forms.MenuItem();
			this.menuItemAxisJ = new System.Windows.Forms.MenuItem();
			this.menuItemAxisK = new System.Windows.Forms.MenuItem();
			this.menuItemAxisL = new System.Windows.Forms.MenuItem();
			this.menuItemAxisM = new System.Windows.Forms.MenuItem();
			this.toolBarButtonOfflineOnline = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonConnect = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panelChart = new System.Windows.Forms.Panel();
			this._contextMenuScriptTabs = new System.Windows.Forms.ContextMenu();
			this.menuItemAddTab = new System.Windows.Forms.MenuItem();
			this.menuItemRemoveTab = new System.Windows.Forms.MenuItem();
			this.menuItemRenameTab = new System.Windows.Forms.MenuItem();
			this.listViewWatches = new System.Windows.Forms.ListView();
			this.columnHeaderParam = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.toolBarIgnite = new System.Windows.Forms.ToolBar();
			this.toolBarButtonSetIgnitePAth = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonLaunchIgnite = new System.Windows.Forms.ToolBarButton();
			this.imageListIgnite = new System.Windows.Forms.ImageList(this.components);
			this.groupBoxScript.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axChartFX1)).BeginInit();
			this.panelChart.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.AutomaticDelay = 50;
			this.toolTip.AutoPopDelay = 2000;
			this.toolTip.InitialDelay = 50;
			this.toolTip.ReshowDelay = 10;
			// 
			// buttonScriptStop
			// 
			this.buttonScriptStop.BackColor = System.Drawing.Color.Red;
			this.buttonScriptStop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptStop.ForeColor = System.Drawing.Color.Black;
			this.buttonScriptStop.Image = ((System.Drawing.Image)(resources.GetObject("buttonScriptStop.Image")));
			this.buttonScriptStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonScriptStop.Location = new System.Drawing.Point(4, 136);
			this.buttonScriptStop.Name = "buttonScriptStop";
			this.buttonScriptStop.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptStop.TabIndex = 32;
			this.buttonScriptStop.Text = "Stop";
			this.toolTip.SetToolTip(this.buttonScriptStop, "Stop script execution");
			this.buttonScriptStop.Click += new System.EventHandler(this.buttonScriptStop_Click);
			// 
			// buttonScriptLoad
			// 
			this.buttonScriptLoad.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptLoad.Image = ((System.Drawing.Image)(resources.GetObject("buttonScriptLoad.Image")));
			this.buttonScriptLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonScriptLoad.Location = new System.Drawing.Point(4, 40);
			this.buttonScriptLoad.Name = "buttonScriptLoad";
			this.buttonScriptLoad.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptLoad.TabIndex = 31;
			this.buttonScriptLoad.Text = "    Open";
			this.toolTip.SetToolTip(this.buttonScriptLoad, "Open script file");
			this.buttonScriptLoad.Click += new System.EventHandler(this.buttonScriptLoad_Click);
			// 
			// buttonScriptSave
			// 
			this.buttonScriptSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonScriptSave.Image")));
			this.buttonScriptSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonScriptSave.Location = new System.Drawing.Point(4, 62);
			this.buttonScriptSave.Name = "buttonScriptSave";
			this.buttonScriptSave.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptSave.TabIndex = 30;
			this.buttonScriptSave.Text = "   Save";
			this.toolTip.SetToolTip(this.buttonScriptSave, "Save script to a file");
			this.buttonScriptSave.Click += new System.EventHandler(this.buttonScriptSave_Click);
			// 
			// buttonScriptClear
			// 
			this.buttonScriptClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptClear.Location = new System.Drawing.Point(4, 188);
			this.buttonScriptClear.Name = "buttonScriptClear";
			this.buttonScriptClear.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptClear.TabIndex = 29;
			this.buttonScriptClear.Text = "Clear";
			this.toolTip.SetToolTip(this.buttonScriptClear, "Clear script screen");
			this.buttonScriptClear.Click += new System.EventHandler(this.buttonScriptClear_Click);
			// 
			// buttonScriptRun
			// 
			this.buttonScriptRun.BackColor = System.Drawing.Color.Silver;
			this.buttonScriptRun.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptRun.ForeColor = System.Drawing.Color.Black;
			this.buttonScriptRun.Image = ((System.Drawing.Image)(resources.GetObject("buttonScriptRun.Image")));
			this.buttonScriptRun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonScriptRun.Location = new System.Drawing.Point(4, 92);
			this.buttonScriptRun.Name = "buttonScriptRun";
			this.buttonScriptRun.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptRun.TabIndex = 28;
			this.buttonScriptRun.Text = "Run";
			this.toolTip.SetToolTip(this.buttonScriptRun, "Run script");
			this.buttonScriptRun.Click += new System.EventHandler(this.buttonScriptGo_Click);
			// 
			// buttonScriptDump
			// 
			this.buttonScriptDump.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptDump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptDump.Location = new System.Drawing.Point(4, 166);
			this.buttonScriptDump.Name = "buttonScriptDump";
			this.buttonScriptDump.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptDump.TabIndex = 34;
			this.buttonScriptDump.Text = "Dump";
			this.toolTip.SetToolTip(this.buttonScriptDump, "Dump to the script screen");
			this.buttonScriptDump.Click += new System.EventHandler(this.buttonScriptDump_Click);
			// 
			// buttonScriptPause
			// 
			this.buttonScriptPause.BackColor = System.Drawing.Color.Silver;
			this.buttonScriptPause.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptPause.Image = ((System.Drawing.Image)(resources.GetObject("buttonScriptPause.Image")));
			this.buttonScriptPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonScriptPause.Location = new System.Drawing.Point(4, 114);
			this.buttonScriptPause.Name = "buttonScriptPause";
			this.buttonScriptPause.Size = new System.Drawing.Size(66, 22);
			this.buttonScriptPause.TabIndex = 40;
			this.buttonScriptPause.Text = "   Pause+";
			this.toolTip.SetToolTip(this.buttonScriptPause, "Pause script execution");
			this.buttonScriptPause.Click += new System.EventHandler(this.buttonScriptPause_Click);
			// 
			// buttonScriptDriveEESave
			// 
			this.buttonScriptDriveEESave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScriptDriveEESave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScriptDriveEESave.Location = new System.Drawing.Point(4, 220);
			this.buttonScriptDriveEESave.Name = "buttonScriptDriveEESave";
			this.buttonScriptDriveEESave.Size = new System.Drawing.Size(66, 38);
			this.buttonScriptDriveEESave.TabIndex = 40;
			this.buttonScriptDriveEESave.Text = "   Save  @Drive";
			this.toolTip.SetToolTip(this.buttonScriptDriveEESave, "Execute the SAVE command.");
			this.buttonScriptDriveEESave.Click += new System.EventHandler(this.buttonScriptDriveEESave_Click);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem2,
																					 this.menuItem7,
																					 this.menuItem1,
																					 this.menuItem8,
																					 this.menuItemResources,
																					 this.menuItem4});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemOpenWorkspace,
																					  this.menuItemSaveWorkspace,
																					  this.menuItemCloseWorkspace,
																					  this.menuItem6,
																					  this.menuItemOpenScript,
																					  this.menuItemSaveScript,
																					  this.menuItemCloseScript,
																					  this.menuItem5,
																					  this.menuItemOpenPlot,
																					  this.menuItemSavePlot,
																					  this.menuItemClearPlot,
																					  this.menuItem16,
																					  this.menuItemEmailReport,
																					  this.menuItem3,
																					  this.menuItemExit});
			this.menuItem2.Text = "&File";
			// 
			// menuItemOpenWorkspace
			// 
			this.menuItemOpenWorkspace.Index = 0;
			this.menuItemOpenWorkspace.Text = "Open Workspace";
			this.menuItemOpenWorkspace.Click += new System.EventHandler(this.menuItemOpenWorkspace_Click);
			// 
			// menuItemSaveWorkspace
			// 
			this.menuItemSaveWorkspace.Index = 1;
			this.menuItemSaveWorkspace.Text = "Save Workspace";
			this.menuItemSaveWorkspace.Click += new System.EventHandler(this.menuItemSaveWorkspace_Click);
			// 
			// menuItemCloseWorkspace
			// 
			this.menuItemCloseWorkspace.Index = 2;
			this.menuItemCloseWorkspace.Text = "Clear Workspace";
			this.menuItemCloseWorkspace.Click += new System.EventHandler(this.menuItemCloseWorkspace_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 3;
			this.menuItem6.Text = "-";
			// 
			// menuItemOpenScript
			// 
			this.menuItemOpenScript.Index = 4;
			this.menuItemOpenScript.Text = "Open Script";
			this.menuItemOpenScript.Click += new System.EventHandler(this.menuItemOpenScript_Click);
			// 
			// menuItemSaveScript
			// 
			this.menuItemSaveScript.Index = 5;
			this.menuItemSaveScript.Text = "Save Script";
			this.menuItemSaveScript.Click += new System.EventHandler(this.menuItemSaveScript_Click);
			// 
			// menuItemCloseScript
			// 
			this.menuItemCloseScript.Index = 6;
			this.menuItemCloseScript.Text = "Clear Script";
			this.menuItemCloseScript.Click += new System.EventHandler(this.menuItemCloseScript_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 7;
			this.menuItem5.Text = "-";
			// 
			// menuItemOpenPlot
			// 
			this.menuItemOpenPlot.Index = 8;
			this.menuItemOpenPlot.Text = "Open Plot";
			this.menuItemOpenPlot.Click += new System.EventHandler(this.menuItemOpenPlot_Click);
			// 
			// menuItemSavePlot
			// 
			this.menuItemSavePlot.Index = 9;
			this.menuItemSavePlot.Text = "Save Plot";
			this.menuItemSavePlot.Click += new System.EventHandler(this.menuItemSavePlot_Click);
			// 
			// menuItemClearPlot
			// 
			this.menuItemClearPlot.Index = 10;
			this.menuItemClearPlot.Text = "Clear Plot";
			this.menuItemClearPlot.Click += new System.EventHandler(this.menuItemClearPlot_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 11;
			this.menuItem16.Text = "-";
			// 
			// menuItemEmailReport
			// 
			this.menuItemEmailReport.Index = 12;
			this.menuItemEmailReport.Text = "Email Report";
			this.menuItemEmailReport.Click += new System.EventHandler(this.menuItemEmailReport_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 13;
			this.menuItem3.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 14;
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemFullScreen,
																					  this.menuItemRestore});
			this.menuItem7.Text = "&View";
			// 
			// menuItemFullScreen
			// 
			this.menuItemFullScreen.Index = 0;
			this.menuItemFullScreen.Text = "Full Screen";
			this.menuItemFullScreen.Click += new System.EventHandler(this.menuItemFullScreen_Click);
			// 
			// menuItemRestore
			// 
			this.menuItemRestore.Index = 1;
			this.menuItemRestore.Text = "Restore Original Settings";
			this.menuItemRestore.Click += new System.EventHandler(this.menuItemRestore_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemSettings,
																					  this.menuItemOfflineOnline});
			this.menuItem1.Text = "&Communication";
			// 
			// menuItemSettings
			// 
			this.menuItemSettings.Index = 0;
			this.menuItemSettings.Text = "Settings";
			this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
			// 
			// menuItemOfflineOnline
			// 
			this.menuItemOfflineOnline.Index = 1;
			this.menuItemOfflineOnline.Text = "Go Online (Ctrl+S)";
			this.menuItemOfflineOnline.Click += new System.EventHandler(this.menuItemOfflineOnline_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemBitManipulation,
																					  this.menuItem21,
																					  this.menuItemExcel,
																					  this.menuItem22,
																					  this.menuItemSetMapFile,
																					  this.menuItem25,
																					  this.menuItem27,
																					  this.menuItem29,
																					  this.menuItemCompareParams});
			this.menuItem8.Text = "&Utilities";
			// 
			// menuItemBitManipulation
			// 
			this.menuItemBitManipulation.Index = 0;
			this.menuItemBitManipulation.Text = "Bit Manipulation";
			this.menuItemBitManipulation.Click += new System.EventHandler(this.menuItemBitManipulation_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 1;
			this.menuItem21.Text = "-";
			// 
			// menuItemExcel
			// 
			this.menuItemExcel.Index = 2;
			this.menuItemExcel.Text = "Excel";
			this.menuItemExcel.Click += new System.EventHandler(this.menuItemExcel_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 3;
			this.menuItem22.Text = "-";
			// 
			// menuItemSetMapFile
			// 
			this.menuItemSetMapFile.Index = 4;
			this.menuItemSetMapFile.Text = "Map File";
			this.menuItemSetMapFile.Click += new System.EventHandler(this.menuItemSetMapFile_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 5;
			this.menuItem25.Text = "-";
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 6;
			this.menuItem27.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItemChooseIgnitePath,
																					   this.menuItemLaunchIgnite});
			this.menuItem27.Text = "Ignite";
			// 
			// menuItemChooseIgnitePath
			// 
			this.menuItemChooseIgnitePath.Index = 0;
			this.menuItemChooseIgnitePath.Text = "Choose Ignite Path";
			this.menuItemChooseIgnitePath.Click += new System.EventHandler(this.menuItemChooseIgnitePath_Click);
			// 
			// menuItemLaunchIgnite
			// 
			this.menuItemLaunchIgnite.Index = 1;
			this.menuItemLaunchIgnite.Text = "Launch Ignite";
			this.menuItemLaunchIgnite.Click += new System.EventHandler(this.menuItemLaunchIgnite_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 7;
			this.menuItem29.Text = "-";
			// 
			// menuItemCompareParams
			// 
			this.menuItemCompareParams.Index = 8;
			this.menuItemCompareParams.Text = "Compare Parameters";
			this.menuItemCompareParams.Click += new System.EventHandler(this.menuItemCompareParams_Click);
			// 
			// menuItemResources
			// 
			this.menuItemResources.Index = 4;
			this.menuItemResources.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemQrg,
																							  this.menuItemAddResource,
																							  this.menuItem18});
			this.menuItemResources.Text = "&Resources";
			// 
			// menuItemQrg
			// 
			this.menuItemQrg.Index = 0;
			this.menuItemQrg.Text = "QRG";
			this.menuItemQrg.Click += new System.EventHandler(this.menuItemQrg_Click);
			// 
			// menuItemAddResource
			// 
			this.menuItemAddResource.Index = 1;
			this.menuItemAddResource.Text = "Add/Remove Resource";
			this.menuItemAddResource.Click += new System.EventHandler(this.menuItemAddResource_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 2;
			this.menuItem18.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemSEPLinkHelp,
																					  this.menuItemSEPLinkEmail,
																					  this.menuItem15,
																					  this.menuItemReadMeNotes,
																					  this.menuItemLicenseAgreement,
																					  this.menuItemAbout,
																					  this.menuItem14,
																					  this.menuItemConnectToServer,
																					  this.menuItemConnectToServerExpert});
			this.menuItem4.Text = "&Help";
			// 
			// menuItemSEPLinkHelp
			// 
			this.menuItemSEPLinkHelp.Index = 0;
			this.menuItemSEPLinkHelp.Text = "SEPLink Help";
			this.menuItemSEPLinkHelp.Click += new System.EventHandler(this.menuItemSEPLinkHelp_Click);
			// 
			// menuItemSEPLinkEmail
			// 
			this.menuItemSEPLinkEmail.Index = 1;
			this.menuItemSEPLinkEmail.Text = "SEPLink email";
			this.menuItemSEPLinkEmail.Click += new System.EventHandler(this.menuItemSEPLinkEmail_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 2;
			this.menuItem15.Text = "-";
			// 
			// menuItemReadMeNotes
			// 
			this.menuItemReadMeNotes.Index = 3;
			this.menuItemReadMeNotes.Text = "Release  Notes";
			this.menuItemReadMeNotes.Click += new System.EventHandler(this.menuItemReadMeNotes_Click);
			// 
			// menuItemLicenseAgreement
			// 
			this.menuItemLicenseAgreement.Index = 4;
			this.menuItemLicenseAgreement.Text = "License Agreement";
			this.menuItemLicenseAgreement.Click += new System.EventHandler(this.menuItemLicenseAgreement_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 5;
			this.menuItemAbout.Text = "About SEPLink";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 6;
			this.menuItem14.Text = "-";
			// 
			// menuItemConnectToServer
			// 
			this.menuItemConnectToServer.Enabled = false;
			this.menuItemConnectToServer.Index = 7;
			this.menuItemConnectToServer.Text = "Connect to server (User)";
			this.menuItemConnectToServer.Click += new System.EventHandler(this.menuItemConnectToServer_Click);
			// 
			// menuItemConnectToServerExpert
			// 
			this.menuItemConnectToServerExpert.Enabled = false;
			this.menuItemConnectToServerExpert.Index = 8;
			this.menuItemConnectToServerExpert.Text = "Connect to server (Expert)";
			this.menuItemConnectToServerExpert.Click += new System.EventHandler(this.menuItemConnectToServerExpert_Click);
			// 
			// textBoxTerminal
			// 
			this.textBoxTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTerminal.BackColor = System.Drawing.Color.LightGray;
			this.textBoxTerminal.ContextMenu = this.contextMenuTerminal;
			this.textBoxTerminal.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxTerminal.ForeColor = System.Drawing.Color.Black;
			this.textBoxTerminal.HideSelection = false;
			this.textBoxTerminal.Location = new System.Drawing.Point(56, 24);
			this.textBoxTerminal.Name = "textBoxTerminal";
			this.textBoxTerminal.Size = new System.Drawing.Size(352, 68);
			this.textBoxTerminal.TabIndex = 22;
			this.textBoxTerminal.Text = "-->";
			this.textBoxTerminal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTerminal_KeyDown);
			this.textBoxTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTerminal_KeyPress);
			this.textBoxTerminal.Leave += new System.EventHandler(this.textBoxTerminal_Leave);
			this.textBoxTerminal.MouseEnter += new System.EventHandler(this.textBoxTerminal_MouseEnter);
			this.textBoxTerminal.MouseLeave += new System.EventHandler(this.textBoxTerminal_MouseLeave);
			this.textBoxTerminal.Enter += new System.EventHandler(this.textBoxTerminal_Enter);
			// 
			// contextMenuTerminal
			// 
			this.contextMenuTerminal.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.Terminal_menuItemCut,
																								this.Terminal_menuItemCopy,
																								this.Terminal_menuItemPaste,
																								this.Terminal_menuItemUndo,
																								this.menuItem10,
																								this.Terminal_menuItemClear,
																								this.menuItem13,
																								this.Terminal_menuItemPrevious,
																								this.Terminal_menuItemNext,
																								this.Terminal_menuItemExcutePrevCommand,
																								this.menuItem17,
																								this.Terminal_menuItemAsynchronous});
			// 
			// Terminal_menuItemCut
			// 
			this.Terminal_menuItemCut.Index = 0;
			this.Terminal_menuItemCut.Text = "Cut         Ctrl+X";
			this.Terminal_menuItemCut.Click += new System.EventHandler(this.Terminal_menuItemCut_Click);
			// 
			// Terminal_menuItemCopy
			// 
			this.Terminal_menuItemCopy.Index = 1;
			this.Terminal_menuItemCopy.Text = "Copy      Ctrl+C";
			this.Terminal_menuItemCopy.Click += new System.EventHandler(this.Terminal_menuItemCopy_Click);
			// 
			// Terminal_menuItemPaste
			// 
			this.Terminal_menuItemPaste.Index = 2;
			this.Terminal_menuItemPaste.Text = "Paste     Ctrl+V";
			this.Terminal_menuItemPaste.Click += new System.EventHandler(this.Terminal_menuItemPaste_Click);
			// 
			// Terminal_menuItemUndo
			// 
			this.Terminal_menuItemUndo.Index = 3;
			this.Terminal_menuItemUndo.Text = "Undo      Ctrl+Z";
			this.Terminal_menuItemUndo.Click += new System.EventHandler(this.Terminal_menuItemUndo_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 4;
			this.menuItem10.Text = "-";
			// 
			// Terminal_menuItemClear
			// 
			this.Terminal_menuItemClear.Index = 5;
			this.Terminal_menuItemClear.Text = "Clear";
			this.Terminal_menuItemClear.Click += new System.EventHandler(this.Terminal_menuItemClear_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 6;
			this.menuItem13.Text = "-";
			// 
			// Terminal_menuItemPrevious
			// 
			this.Terminal_menuItemPrevious.Index = 7;
			this.Terminal_menuItemPrevious.Text = "Previous Command    (Arrow Up)";
			this.Terminal_menuItemPrevious.Click += new System.EventHandler(this.Terminal_menuItemPrevious_Click);
			// 
			// Terminal_menuItemNext
			// 
			this.Terminal_menuItemNext.Index = 8;
			this.Terminal_menuItemNext.Text = "Next  Command         (Arrow Down)";
			this.Terminal_menuItemNext.Click += new System.EventHandler(this.Terminal_menuItemNext_Click);
			// 
			// Terminal_menuItemExcutePrevCommand
			// 
			this.Terminal_menuItemExcutePrevCommand.Index = 9;
			this.Terminal_menuItemExcutePrevCommand.Text = "Execute Prev Cmd     (F12)";
			this.Terminal_menuItemExcutePrevCommand.Click += new System.EventHandler(this.Terminal_menuItemExcutePrevCommand_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 10;
			this.menuItem17.Text = "-";
			// 
			// Terminal_menuItemAsynchronous
			// 
			this.Terminal_menuItemAsynchronous.Index = 11;
			this.Terminal_menuItemAsynchronous.Text = "Asynchronous (Terminal mode)";
			this.Terminal_menuItemAsynchronous.Click += new System.EventHandler(this.menuItemAsynchronous_Click);
			// 
			// contextMenuScript
			// 
			this.contextMenuScript.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemScriptGo,
																							  this.menuItemScriptRunSelection,
																							  this.menuItemScriptStop,
																							  this.menuItemScriptClear,
																							  this.menuItemScriptLoad,
																							  this.menuItemScriptSave,
																							  this.menuItem23,
																							  this.menuItemScriptCut,
																							  this.menuItemScriptCopy,
																							  this.menuItemScriptPaste,
																							  this.menuItemScriptUndo,
																							  this.menuItemScriptSelectAll,
																							  this.menuItem9,
																							  this.menuItemAssignScript,
																							  this.menuItem12,
																							  this.menuItemAutoComplete,
																							  this.menuItem19,
																							  this.menuItemSetProps,
																							  this.menuItem28,
																							  this.menuItemCompareScripts});
			// 
			// menuItemScriptGo
			// 
			this.menuItemScriptGo.Index = 0;
			this.menuItemScriptGo.Text = "Run";
			this.menuItemScriptGo.Click += new System.EventHandler(this.menuItemScriptGo_Click);
			// 
			// menuItemScriptRunSelection
			// 
			this.menuItemScriptRunSelection.Index = 1;
			this.menuItemScriptRunSelection.Text = "Run Selection";
			this.menuItemScriptRunSelection.Click += new System.EventHandler(this.menuItemScriptRunSelection_Click);
			// 
			// menuItemScriptStop
			// 
			this.menuItemScriptStop.Index = 2;
			this.menuItemScriptStop.Text = "Stop";
			this.menuItemScriptStop.Click += new System.EventHandler(this.menuItemScriptStop_Click);
			// 
			// menuItemScriptClear
			// 
			this.menuItemScriptClear.Index = 3;
			this.menuItemScriptClear.Text = "Clear";
			this.menuItemScriptClear.Click += new System.EventHandler(this.menuItemScriptClear_Click);
			// 
			// menuItemScriptLoad
			// 
			this.menuItemScriptLoad.Index = 4;
			this.menuItemScriptLoad.Text = "Open";
			this.menuItemScriptLoad.Click += new System.EventHandler(this.menuItemScriptLoad_Click);
			// 
			// menuItemScriptSave
			// 
			this.menuItemScriptSave.Index = 5;
			this.menuItemScriptSave.Text = "Save";
			this.menuItemScriptSave.Click += new System.EventHandler(this.menuItemScriptSave_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 6;
			this.menuItem23.Text = "-";
			// 
			// menuItemScriptCut
			// 
			this.menuItemScriptCut.Index = 7;
			this.menuItemScriptCut.Text = "Cu&t               Ctrl+X";
			this.menuItemScriptCut.Click += new System.EventHandler(this.menuItemScriptCut_Click);
			// 
			// menuItemScriptCopy
			// 
			this.menuItemScriptCopy.Index = 8;
			this.menuItemScriptCopy.Text = "&Copy            Ctrl+C";
			this.menuItemScriptCopy.Click += new System.EventHandler(this.menuItemScriptCopy_Click);
			// 
			// menuItemScriptPaste
			// 
			this.menuItemScriptPaste.Index = 9;
			this.menuItemScriptPaste.Text = "&Paste           Ctrl+V";
			this.menuItemScriptPaste.Click += new System.EventHandler(this.menuItemScriptPaste_Click);
			// 
			// menuItemScriptUndo
			// 
			this.menuItemScriptUndo.Index = 10;
			this.menuItemScriptUndo.Text = "&Undo            Ctrl+Z";
			this.menuItemScriptUndo.Click += new System.EventHandler(this.menuItemScriptUndo_Click);
			// 
			// menuItemScriptSelectAll
			// 
			this.menuItemScriptSelectAll.Index = 11;
			this.menuItemScriptSelectAll.Text = "Select Al&l      Ctrl+A";
			this.menuItemScriptSelectAll.Click += new System.EventHandler(this.menuItemScriptSelectAll_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 12;
			this.menuItem9.Text = "-";
			// 
			// menuItemAssignScript
			// 
			this.menuItemAssignScript.Index = 13;
			this.menuItemAssignScript.Text = "Assign Fn-Key";
			this.menuItemAssignScript.Click += new System.EventHandler(this.menuItemAssignScript_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 14;
			this.menuItem12.Text = "-";
			// 
			// menuItemAutoComplete
			// 
			this.menuItemAutoComplete.Checked = true;
			this.menuItemAutoComplete.Index = 15;
			this.menuItemAutoComplete.Text = "Auto Complete";
			this.menuItemAutoComplete.Click += new System.EventHandler(this.menuItemAutoComplete_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 16;
			this.menuItem19.Text = "-";
			// 
			// menuItemSetProps
			// 
			this.menuItemSetProps.Index = 17;
			this.menuItemSetProps.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemScriptBackColor,
																							 this.menuItemScriptTextColor});
			this.menuItemSetProps.Text = "Color Settings";
			// 
			// menuItemScriptBackColor
			// 
			this.menuItemScriptBackColor.Index = 0;
			this.menuItemScriptBackColor.Text = "Back Color";
			this.menuItemScriptBackColor.Click += new System.EventHandler(this.menuItemScriptBackColor_Click);
			// 
			// menuItemScriptTextColor
			// 
			this.menuItemScriptTextColor.Index = 1;
			this.menuItemScriptTextColor.Text = "Text Color";
			this.menuItemScriptTextColor.Click += new System.EventHandler(this.menuItemScriptTextColor_Click);
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 18;
			this.menuItem28.Text = "-";
			// 
			// menuItemCompareScripts
			// 
			this.menuItemCompareScripts.Index = 19;
			this.menuItemCompareScripts.Text = "Compare Parameters";
			this.menuItemCompareScripts.Click += new System.EventHandler(this.menuItemCompareScripts_Click);
			// 
			// groupBoxScript
			// 
			this.groupBoxScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxScript.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.buttonScriptStop,
																						 this.buttonScriptLoad,
																						 this.buttonScriptSave,
																						 this.buttonScriptClear,
																						 this.buttonScriptRun,
																						 this.buttonScriptDump,
																						 this.buttonScriptPause,
																						 this.buttonScriptDriveEESave,
																						 this.labelTimeElapsed});
			this.groupBoxScript.Location = new System.Drawing.Point(32, 152);
			this.groupBoxScript.Name = "groupBoxScript";
			this.groupBoxScript.Size = new System.Drawing.Size(96, 360);
			this.groupBoxScript.TabIndex = 26;
			this.groupBoxScript.TabStop = false;
			// 
			// labelTimeElapsed
			// 
			this.labelTimeElapsed.BackColor = System.Drawing.Color.Silver;
			this.labelTimeElapsed.ContextMenu = this.contextMenuClock;
			this.labelTimeElapsed.ForeColor = System.Drawing.Color.RoyalBlue;
			this.labelTimeElapsed.Location = new System.Drawing.Point(4, 268);
			this.labelTimeElapsed.Name = "labelTimeElapsed";
			this.labelTimeElapsed.Size = new System.Drawing.Size(66, 40);
			this.labelTimeElapsed.TabIndex = 40;
			// 
			// contextMenuClock
			// 
			this.contextMenuClock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemResetClock,
																							 this.menuItemShowSeconds});
			// 
			// menuItemResetClock
			// 
			this.menuItemResetClock.Index = 0;
			this.menuItemResetClock.Text = "Reset timer";
			this.menuItemResetClock.Click += new System.EventHandler(this.menuItemResetClock_Click);
			// 
			// menuItemShowSeconds
			// 
			this.menuItemShowSeconds.Index = 1;
			this.menuItemShowSeconds.Text = "Show Seconds";
			this.menuItemShowSeconds.Click += new System.EventHandler(this.menuItemShowSeconds_Click);
			// 
			// contextMenuWatches
			// 
			this.contextMenuWatches.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemSetWatchMask,
																							   this.menuItem30,
																							   this.menuItem31,
																							   this.menuItem20,
																							   this.menuItemAddWatch,
																							   this.menuItemRemoveWatch});
			// 
			// menuItemSetWatchMask
			// 
			this.menuItemSetWatchMask.Index = 0;
			this.menuItemSetWatchMask.Text = "Set Mask";
			this.menuItemSetWatchMask.Click += new System.EventHandler(this.menuItemSetWatchMask_Click);
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 1;
			this.menuItem30.Text = "-";
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 2;
			this.menuItem31.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemWatchFormatBinary,
																						   this.menuItemWatchFormatDecimal,
																						   this.menuItemWatchFormatHex,
																						   this.menuItemWatchFormatDefault});
			this.menuItem31.Text = "Watch Format";
			// 
			// menuItemWatchFormatBinary
			// 
			this.menuItemWatchFormatBinary.Index = 0;
			this.menuItemWatchFormatBinary.Text = "Binary";
			this.menuItemWatchFormatBinary.Click += new System.EventHandler(this.menuItemWatchFormatBinary_Click);
			// 
			// menuItemWatchFormatDecimal
			// 
			this.menuItemWatchFormatDecimal.Index = 1;
			this.menuItemWatchFormatDecimal.Text = "Decimal";
			this.menuItemWatchFormatDecimal.Click += new System.EventHandler(this.menuItemWatchFormatDecimal_Click);
			// 
			// menuItemWatchFormatHex
			// 
			this.menuItemWatchFormatHex.Index = 2;
			this.menuItemWatchFormatHex.Text = "Hex";
			this.menuItemWatchFormatHex.Click += new System.EventHandler(this.menuItemWatchFormatHex_Click);
			// 
			// menuItemWatchFormatDefault
			// 
			this.menuItemWatchFormatDefault.Index = 3;
			this.menuItemWatchFormatDefault.Text = "Default";
			this.menuItemWatchFormatDefault.Click += new System.EventHandler(this.menuItemWatchFormatDefault_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 3;
			this.menuItem20.Text = "-";
			// 
			// menuItemAddWatch
			// 
			this.menuItemAddWatch.Index = 4;
			this.menuItemAddWatch.Text = "Add Watch";
			this.menuItemAddWatch.Click += new System.EventHandler(this.menuItemAddWatch_Click);
			// 
			// menuItemRemoveWatch
			// 
			this.menuItemRemoveWatch.Index = 5;
			this.menuItemRemoveWatch.Text = "Remove Watch";
			this.menuItemRemoveWatch.Click += new System.EventHandler(this.menuItemRemoveWatch_Click);
			// 
			// openFileDialogScript
			// 
			this.openFileDialogScript.Filter = "ssv files|*.ssv|csv files|*.csv|dat files|*.dat|motor database (m03 files)|*.M03|A" +
				"ll files|*.*";
			// 
			// saveFileDialogScript
			// 
			this.saveFileDialogScript.Filter = "ssv files|*.ssv|All files|*.*";
			// 
			// axChartFX1
			// 
			this.axChartFX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.axChartFX1.ContainingControl = this;
			this.axChartFX1.DataSourceAdo = null;
			this.axChartFX1.Location = new System.Drawing.Point(0, 0);
			this.axChartFX1.Name = "axChartFX1";
			this.axChartFX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axChartFX1.OcxState")));
			this.axChartFX1.Size = new System.Drawing.Size(488, 296);
			this.axChartFX1.TabIndex = 34;
			this.axChartFX1.TimeScale = 0.5;
			this.axChartFX1.UserCommand += new AxChartfxLib._ChartFXEvents_UserCommandEventHandler(this.axChartFX1_UserCommand);
			this.axChartFX1.LButtonUp += new AxChartfxLib._ChartFXEvents_LButtonUpEventHandler(this.axChartFX1_LButtonUp);
			this.axChartFX1.LButtonDown += new AxChartfxLib._ChartFXEvents_LButtonDownEventHandler(this.axChartFX1_LButtonDown);
			this.axChartFX1.InternalCommand += new AxChartfxLib._ChartFXEvents_InternalCommandEventHandler(this.axChartFX1_InternalCommand);
			this.axChartFX1.LButtonDblClk += new AxChartfxLib._ChartFXEvents_LButtonDblClkEventHandler(this.axChartFX1_LButtonDblClk);
			this.axChartFX1.RButtonDown += new AxChartfxLib._ChartFXEvents_RButtonDownEventHandler(this.axChartFX1_RButtonDown);
			this.axChartFX1.MouseMoving += new AxChartfxLib._ChartFXEvents_MouseMovingEventHandler(this.axChartFX1_MouseMoving);
			// 
			// contextMenuChartFX
			// 
			this.contextMenuChartFX.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemSeriesName,
																							   this.menuItem11,
																							   this.menuItemDerive,
																							   this.menuItemHide,
																							   this.menuItemFFT,
																							   this.menuItemCorrelation,
																							   this.menuItem24,
																							   this.menuItemSigned,
																							   this.menuItemUnsigned,
																							   this.menuItem26,
																							   this.menuItemChartConstAdd,
																							   this.menuItemChartConstMul});
			// 
			// menuItemSeriesName
			// 
			this.menuItemSeriesName.Index = 0;
			this.menuItemSeriesName.Text = "Sries name";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "-";
			// 
			// menuItemDerive
			// 
			this.menuItemDerive.Index = 2;
			this.menuItemDerive.Text = "Derive";
			this.menuItemDerive.Click += new System.EventHandler(this.menuItemDerive_Click);
			// 
			// menuItemHide
			// 
			this.menuItemHide.Index = 3;
			this.menuItemHide.Text = "Hide";
			this.menuItemHide.Click += new System.EventHandler(this.menuItemHide_Click);
			// 
			// menuItemFFT
			// 
			this.menuItemFFT.Index = 4;
			this.menuItemFFT.Text = "FFT";
			this.menuItemFFT.Click += new System.EventHandler(this.menuItemFFT_Click);
			// 
			// menuItemCorrelation
			// 
			this.menuItemCorrelation.Enabled = false;
			this.menuItemCorrelation.Index = 5;
			this.menuItemCorrelation.Text = "Correlation";
			this.menuItemCorrelation.Click += new System.EventHandler(this.menuItemCorrelation_Click);
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 6;
			this.menuItem24.Text = "-";
			// 
			// menuItemSigned
			// 
			this.menuItemSigned.Index = 7;
			this.menuItemSigned.Text = "Make Signed";
			this.menuItemSigned.Click += new System.EventHandler(this.menuItemSigned_Click);
			// 
			// menuItemUnsigned
			// 
			this.menuItemUnsigned.Index = 8;
			this.menuItemUnsigned.Text = "Make Unsigned";
			this.menuItemUnsigned.Click += new System.EventHandler(this.menuItemUnsigned_Click);
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 9;
			this.menuItem26.Text = "-";
			// 
			// menuItemChartConstAdd
			// 
			this.menuItemChartConstAdd.Index = 10;
			this.menuItemChartConstAdd.Text = "Constant Add";
			this.menuItemChartConstAdd.Click += new System.EventHandler(this.menuItemChartConstAdd_Click);
			// 
			// menuItemChartConstMul
			// 
			this.menuItemChartConstMul.Index = 11;
			this.menuItemChartConstMul.Text = "Constant Multiply";
			this.menuItemChartConstMul.Click += new System.EventHandler(this.menuItemChartConstMul_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(56, 304);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Time";
			// 
			// textBoxFunctionsTime
			// 
			this.textBoxFunctionsTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFunctionsTime.Location = new System.Drawing.Point(96, 304);
			this.textBoxFunctionsTime.Name = "textBoxFunctionsTime";
			this.textBoxFunctionsTime.ReadOnly = true;
			this.textBoxFunctionsTime.Size = new System.Drawing.Size(56, 20);
			this.textBoxFunctionsTime.TabIndex = 7;
			this.textBoxFunctionsTime.Text = "";
			// 
			// comboBoxFunctions
			// 
			this.comboBoxFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFunctions.Items.AddRange(new object[] {
																   "Average",
																   "Min",
																   "Max",
																   "Peak to Peak",
																   "STD",
																   "Cursor",
																   "None"});
			this.comboBoxFunctions.Location = new System.Drawing.Point(56, 328);
			this.comboBoxFunctions.Name = "comboBoxFunctions";
			this.comboBoxFunctions.Size = new System.Drawing.Size(96, 21);
			this.comboBoxFunctions.TabIndex = 0;
			this.comboBoxFunctions.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunctions_SelectedIndexChanged);
			// 
			// textBoxVal1
			// 
			this.textBoxVal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVal1.Location = new System.Drawing.Point(160, 328);
			this.textBoxVal1.Name = "textBoxVal1";
			this.textBoxVal1.ReadOnly = true;
			this.textBoxVal1.Size = new System.Drawing.Size(104, 20);
			this.textBoxVal1.TabIndex = 4;
			this.textBoxVal1.Text = "";
			// 
			// comboBoxVar1
			// 
			this.comboBoxVar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxVar1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxVar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVar1.Location = new System.Drawing.Point(160, 304);
			this.comboBoxVar1.Name = "comboBoxVar1";
			this.comboBoxVar1.Size = new System.Drawing.Size(104, 21);
			this.comboBoxVar1.TabIndex = 1;
			this.comboBoxVar1.SelectedIndexChanged += new System.EventHandler(this.comboBoxVar_SelectedIndexChanged);
			this.comboBoxVar1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxVar_DrawItem);
			// 
			// textBoxVal2
			// 
			this.textBoxVal2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVal2.Location = new System.Drawing.Point(272, 328);
			this.textBoxVal2.Name = "textBoxVal2";
			this.textBoxVal2.ReadOnly = true;
			this.textBoxVal2.Size = new System.Drawing.Size(104, 20);
			this.textBoxVal2.TabIndex = 5;
			this.textBoxVal2.Text = "";
			// 
			// comboBoxVar2
			// 
			this.comboBoxVar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxVar2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxVar2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVar2.Location = new System.Drawing.Point(272, 304);
			this.comboBoxVar2.Name = "comboBoxVar2";
			this.comboBoxVar2.Size = new System.Drawing.Size(104, 21);
			this.comboBoxVar2.TabIndex = 2;
			this.comboBoxVar2.SelectedIndexChanged += new System.EventHandler(this.comboBoxVar_SelectedIndexChanged);
			this.comboBoxVar2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxVar_DrawItem);
			// 
			// textBoxVal3
			// 
			this.textBoxVal3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVal3.Location = new System.Drawing.Point(384, 328);
			this.textBoxVal3.Name = "textBoxVal3";
			this.textBoxVal3.ReadOnly = true;
			this.textBoxVal3.Size = new System.Drawing.Size(104, 20);
			this.textBoxVal3.TabIndex = 6;
			this.textBoxVal3.Text = "";
			// 
			// comboBoxVar3
			// 
			this.comboBoxVar3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxVar3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxVar3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVar3.Location = new System.Drawing.Point(384, 304);
			this.comboBoxVar3.Name = "comboBoxVar3";
			this.comboBoxVar3.Size = new System.Drawing.Size(104, 21);
			this.comboBoxVar3.TabIndex = 3;
			this.comboBoxVar3.SelectedIndexChanged += new System.EventHandler(this.comboBoxVar_SelectedIndexChanged);
			this.comboBoxVar3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxVar_DrawItem);
			// 
			// openFileDialogWorkspace
			// 
			this.openFileDialogWorkspace.Filter = "slw files|*.slw|All files|*.*";
			// 
			// saveFileDialogWorkspace
			// 
			this.saveFileDialogWorkspace.Filter = "slw files|*.slw|All files|*.*";
			// 
			// listBoxIntellisense
			// 
			this.listBoxIntellisense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBoxIntellisense.ColumnWidth = 1;
			this.listBoxIntellisense.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxIntellisense.HorizontalExtent = 2;
			this.listBoxIntellisense.ImageList = this.imageList1;
			this.listBoxIntellisense.Location = new System.Drawing.Point(160, 104);
			this.listBoxIntellisense.Name = "listBoxIntellisense";
			this.listBoxIntellisense.Size = new System.Drawing.Size(160, 80);
			this.listBoxIntellisense.TabIndex = 37;
			this.listBoxIntellisense.Visible = false;
			this.listBoxIntellisense.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxIntellisense_KeyDown);
			this.listBoxIntellisense.DoubleClick += new System.EventHandler(this.listBoxIntellisense_DoubleClick);
			this.listBoxIntellisense.SelectedIndexChanged += new System.EventHandler(this.listBoxIntellisense_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Lime;
			// 
			// textBoxTooltip
			// 
			this.textBoxTooltip.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(225)));
			this.textBoxTooltip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxTooltip.Location = new System.Drawing.Point(328, 104);
			this.textBoxTooltip.Multiline = true;
			this.textBoxTooltip.Name = "textBoxTooltip";
			this.textBoxTooltip.ReadOnly = true;
			this.textBoxTooltip.Size = new System.Drawing.Size(100, 40);
			this.textBoxTooltip.TabIndex = 38;
			this.textBoxTooltip.Text = "";
			this.textBoxTooltip.Visible = false;
			// 
			// openFileDialogChart
			// 
			this.openFileDialogChart.Filter = "CSV files|*.csv|All files|*.*";
			// 
			// saveFileDialogChart
			// 
			this.saveFileDialogChart.Filter = "CSV files|*.csv|All files|*.*";
			// 
			// timerTimeElapsed
			// 
			this.timerTimeElapsed.Interval = 1000;
			this.timerTimeElapsed.Tick += new System.EventHandler(this.timerTimeElapsed_Tick);
			// 
			// toolBarFuncKeys
			// 
			this.toolBarFuncKeys.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarFuncKeys.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.toolBarButtonAssignScript,
																							   this.toolBarButtonf1,
																							   this.toolBarButtonf2,
																							   this.toolBarButtonf3,
																							   this.toolBarButtonf4,
																							   this.toolBarButtonf5,
																							   this.toolBarButtonf6,
																							   this.toolBarButtonf7,
																							   this.toolBarButtonf8,
																							   this.toolBarButtonf9,
																							   this.toolBarButtonf10});
			this.toolBarFuncKeys.ButtonSize = new System.Drawing.Size(70, 20);
			this.toolBarFuncKeys.Divider = false;
			this.toolBarFuncKeys.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarFuncKeys.DropDownArrows = true;
			this.toolBarFuncKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.toolBarFuncKeys.Location = new System.Drawing.Point(152, 392);
			this.toolBarFuncKeys.Name = "toolBarFuncKeys";
			this.toolBarFuncKeys.ShowToolTips = true;
			this.toolBarFuncKeys.Size = new System.Drawing.Size(270, 70);
			this.toolBarFuncKeys.TabIndex = 39;
			this.toolBarFuncKeys.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarFuncKeys.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarFuncKeys_ButtonClick);
			// 
			// toolBarButtonAssignScript
			// 
			this.toolBarButtonAssignScript.Text = "Assign";
			this.toolBarButtonAssignScript.ToolTipText = "Assign function keys";
			// 
			// toolBarButtonf1
			// 
			this.toolBarButtonf1.Text = "F1";
			// 
			// toolBarButtonf2
			// 
			this.toolBarButtonf2.Text = "F2";
			// 
			// toolBarButtonf3
			// 
			this.toolBarButtonf3.Text = "F3";
			// 
			// toolBarButtonf4
			// 
			this.toolBarButtonf4.Text = "F4";
			// 
			// toolBarButtonf5
			// 
			this.toolBarButtonf5.Text = "F5";
			// 
			// toolBarButtonf6
			// 
			this.toolBarButtonf6.Text = "F6";
			// 
			// toolBarButtonf7
			// 
			this.toolBarButtonf7.Text = "F7";
			// 
			// toolBarButtonf8
			// 
			this.toolBarButtonf8.Text = "F8";
			// 
			// toolBarButtonf9
			// 
			this.toolBarButtonf9.Text = "F9";
			// 
			// toolBarButtonf10
			// 
			this.toolBarButtonf10.Text = "F10";
			// 
			// toolBarConnection
			// 
			this.toolBarConnection.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarConnection.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								 this.toolBarButtonAxis,
																								 this.toolBarButtonOfflineOnline,
																								 this.toolBarButtonConnect});
			this.toolBarConnection.ButtonSize = new System.Drawing.Size(70, 20);
			this.toolBarConnection.Divider = false;
			this.toolBarConnection.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarConnection.DropDownArrows = true;
			this.toolBarConnection.ImageList = this.imageList2;
			this.toolBarConnection.Location = new System.Drawing.Point(408, 488);
			this.toolBarConnection.Name = "toolBarConnection";
			this.toolBarConnection.ShowToolTips = true;
			this.toolBarConnection.Size = new System.Drawing.Size(100, 70);
			this.toolBarConnection.TabIndex = 40;
			this.toolBarConnection.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarConnection.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarConnection_ButtonClick);
			// 
			// toolBarButtonAxis
			// 
			this.toolBarButtonAxis.DropDownMenu = this.contextMenuAxesList;
			this.toolBarButtonAxis.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			// 
			// contextMenuAxesList
			// 
			this.contextMenuAxesList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemAxis0,
																								this.menuItemAxis1,
																								this.menuItemAxis2,
																								this.menuItemAxis3,
																								this.menuItemAxis4,
																								this.menuItemAxis5,
																								this.menuItemAxis6,
																								this.menuItemAxis7,
																								this.menuItemAxis8,
																								this.menuItemAxis9,
																								this.menuItemAxisA,
																								this.menuItemAxisB,
																								this.menuItemAxisC,
																								this.menuItemAxisD,
																								this.menuItemAxisE,
																								this.menuItemAxisF,
																								this.menuItemAxisG,
																								this.menuItemAxisH,
																								this.menuItemAxisI,
																								this.menuItemAxisJ,
																								this.menuItemAxisK,
																								this.menuItemAxisL,
																								this.menuItemAxisM});
			// 
			// menuItemAxis0
			// 
			this.menuItemAxis0.Index = 0;
			this.menuItemAxis0.Text = "Axis 0";
			this.menuItemAxis0.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis1
			// 
			this.menuItemAxis1.Index = 1;
			this.menuItemAxis1.Text = "Axis 1";
			this.menuItemAxis1.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis2
			// 
			this.menuItemAxis2.Index = 2;
			this.menuItemAxis2.Text = "Axis 2";
			this.menuItemAxis2.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis3
			// 
			this.menuItemAxis3.Index = 3;
			this.menuItemAxis3.Text = "Axis 3";
			this.menuItemAxis3.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis4
			// 
			this.menuItemAxis4.Index = 4;
			this.menuItemAxis4.Text = "Axis 4";
			this.menuItemAxis4.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis5
			// 
			this.menuItemAxis5.Index = 5;
			this.menuItemAxis5.Text = "Axis 5";
			this.menuItemAxis5.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis6
			// 
			this.menuItemAxis6.Index = 6;
			this.menuItemAxis6.Text = "Axis 6";
			this.menuItemAxis6.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis7
			// 
			this.menuItemAxis7.Index = 7;
			this.menuItemAxis7.Text = "Axis 7";
			this.menuItemAxis7.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis8
			// 
			this.menuItemAxis8.Index = 8;
			this.menuItemAxis8.Text = "Axis 8";
			this.menuItemAxis8.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxis9
			// 
			this.menuItemAxis9.Index = 9;
			this.menuItemAxis9.Text = "Axis 9";
			this.menuItemAxis9.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisA
			// 
			this.menuItemAxisA.Index = 10;
			this.menuItemAxisA.Text = "Axis A";
			this.menuItemAxisA.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisB
			// 
			this.menuItemAxisB.Index = 11;
			this.menuItemAxisB.Text = "Axis B";
			this.menuItemAxisB.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisC
			// 
			this.menuItemAxisC.Index = 12;
			this.menuItemAxisC.Text = "Axis C";
			this.menuItemAxisC.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisD
			// 
			this.menuItemAxisD.Index = 13;
			this.menuItemAxisD.Text = "Axis D";
			this.menuItemAxisD.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisE
			// 
			this.menuItemAxisE.Index = 14;
			this.menuItemAxisE.Text = "Axis E";
			this.menuItemAxisE.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisF
			// 
			this.menuItemAxisF.Index = 15;
			this.menuItemAxisF.Text = "Axis F";
			this.menuItemAxisF.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisG
			// 
			this.menuItemAxisG.Index = 16;
			this.menuItemAxisG.Text = "Axis G";
			this.menuItemAxisG.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisH
			// 
			this.menuItemAxisH.Index = 17;
			this.menuItemAxisH.Text = "Axis H";
			this.menuItemAxisH.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisI
			// 
			this.menuItemAxisI.Index = 18;
			this.menuItemAxisI.Text = "Axis I";
			this.menuItemAxisI.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisJ
			// 
			this.menuItemAxisJ.Index = 19;
			this.menuItemAxisJ.Text = "Axis J";
			this.menuItemAxisJ.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisK
			// 
			this.menuItemAxisK.Index = 20;
			this.menuItemAxisK.Text = "Axis K";
			this.menuItemAxisK.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisL
			// 
			this.menuItemAxisL.Index = 21;
			this.menuItemAxisL.Text = "Axis L";
			this.menuItemAxisL.Click += new System.EventHandler(this.AxisClicked);
			// 
			// menuItemAxisM
			// 
			this.menuItemAxisM.Index = 22;
			this.menuItemAxisM.Text = "Axis M";
			this.menuItemAxisM.Click += new System.EventHandler(this.AxisClicked);
			// 
			// toolBarButtonOfflineOnline
			// 
			this.toolBarButtonOfflineOnline.ImageIndex = 0;
			this.toolBarButtonOfflineOnline.Tag = "0";
			this.toolBarButtonOfflineOnline.Text = "Offline";
			this.toolBarButtonOfflineOnline.ToolTipText = "Change between Offline and Online";
			// 
			// toolBarButtonConnect
			// 
			this.toolBarButtonConnect.ImageIndex = 1;
			this.toolBarButtonConnect.Text = "Connect";
			this.toolBarButtonConnect.ToolTipText = "Choose communication settings";
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelChart
			// 
			this.panelChart.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.axChartFX1,
																					 this.label1,
																					 this.textBoxFunctionsTime,
																					 this.comboBoxFunctions,
																					 this.textBoxVal2,
																					 this.comboBoxVar2,
																					 this.textBoxVal3,
																					 this.comboBoxVar3,
																					 this.textBoxVal1,
																					 this.comboBoxVar1});
			this.panelChart.Location = new System.Drawing.Point(432, 24);
			this.panelChart.Name = "panelChart";
			this.panelChart.Size = new System.Drawing.Size(488, 352);
			this.panelChart.TabIndex = 41;
			// 
			// _contextMenuScriptTabs
			// 
			this._contextMenuScriptTabs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.menuItemAddTab,
																									this.menuItemRemoveTab,
																									this.menuItemRenameTab});
			// 
			// menuItemAddTab
			// 
			this.menuItemAddTab.Index = 0;
			this.menuItemAddTab.Text = "Add Tab";
			this.menuItemAddTab.Click += new System.EventHandler(this.menuItemAddTab_Click);
			// 
			// menuItemRemoveTab
			// 
			this.menuItemRemoveTab.Index = 1;
			this.menuItemRemoveTab.Text = "Remove Tab";
			this.menuItemRemoveTab.Click += new System.EventHandler(this.menuItemRemoveTab_Click);
			// 
			// menuItemRenameTab
			// 
			this.menuItemRenameTab.Index = 2;
			this.menuItemRenameTab.Text = "Rename Tab";
			this.menuItemRenameTab.Click += new System.EventHandler(this.menuItemRenameTab_Click);
			// 
			// listViewWatches
			// 
			this.listViewWatches.CheckBoxes = true;
			this.listViewWatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeaderParam,
																							  this.columnHeaderValue});
			this.listViewWatches.ContextMenu = this.contextMenuWatches;
			this.listViewWatches.GridLines = true;
			this.listViewWatches.LabelEdit = true;
			this.listViewWatches.Location = new System.Drawing.Point(600, 432);
			this.listViewWatches.MultiSelect = false;
			this.listViewWatches.Name = "listViewWatches";
			this.listViewWatches.Size = new System.Drawing.Size(296, 120);
			this.listViewWatches.TabIndex = 42;
			this.listViewWatches.View = System.Windows.Forms.View.Details;
			this.listViewWatches.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewWatches_MouseDown);
			this.listViewWatches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewWatches_ColumnClick);
			// 
			// columnHeaderParam
			// 
			this.columnHeaderParam.Text = "Parameter (On/Off)";
			this.columnHeaderParam.Width = 97;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Value";
			this.columnHeaderValue.Width = 144;
			// 
			// toolBarIgnite
			// 
			this.toolBarIgnite.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarIgnite.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.toolBarButtonSetIgnitePAth,
																							  this.toolBarButtonLaunchIgnite});
			this.toolBarIgnite.Divider = false;
			this.toolBarIgnite.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBarIgnite.DropDownArrows = true;
			this.toolBarIgnite.ImageList = this.imageListIgnite;
			this.toolBarIgnite.Location = new System.Drawing.Point(240, 488);
			this.toolBarIgnite.Name = "toolBarIgnite";
			this.toolBarIgnite.ShowToolTips = true;
			this.toolBarIgnite.Size = new System.Drawing.Size(48, 26);
			this.toolBarIgnite.TabIndex = 43;
			this.toolBarIgnite.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarIgnite.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarIgnite_ButtonClick);
			// 
			// toolBarButtonSetIgnitePAth
			// 
			this.toolBarButtonSetIgnitePAth.ImageIndex = 1;
			this.toolBarButtonSetIgnitePAth.ToolTipText = "Choose Path for Ignite";
			// 
			// toolBarButtonLaunchIgnite
			// 
			this.toolBarButtonLaunchIgnite.ImageIndex = 0;
			this.toolBarButtonLaunchIgnite.ToolTipText = "Launch Ignite";
			// 
			// imageListIgnite
			// 
			this.imageListIgnite.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListIgnite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIgnite.ImageStream")));
			this.imageListIgnite.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(936, 601);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.toolBarIgnite,
																		  this.listViewWatches,
																		  this.panelChart,
																		  this.toolBarConnection,
																		  this.toolBarFuncKeys,
																		  this.textBoxTooltip,
																		  this.listBoxIntellisense,
																		  this.groupBoxScript,
																		  this.textBoxTerminal});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(434, 180);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SEPLink : Offline";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.groupBoxScript.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axChartFX1)).EndInit();
			this.panelChart.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
