/*
 * Extends the ChartFX ActiveX chart to show recorded variables as series, transform them, keep a
 * short history of records and move records to and from text files. A record is a '\r'-separated
 * string. ExecuteGetCommand and OpenFile pass it through two steps: ReArangeChartsData shifts it
 * into the three slots of ChartsData, and ShowRec_On_Chart_Screen draws it. For drawing,
 * FormatRecordData splits off the sample count, sample gap and variable names,
 * put_RecData_To_ArrayList parses the rows, and then OpenOnScreen replaces the series or
 * AddToScreen appends them. Series X values are sample * GetSampleGap() * _TimeScale, so SampleGap
 * and _TimeScale are shared by drawing, cursor scrolling and SaveFile. The transform methods act
 * on the series indexed by ChosenSerie, which starts at -1 and has to be set to a series index
 * first; init has to run before the added commands are used.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AxChartfxLib;
using ChartfxLib;
using NSort;
using CALDEVIA.SEP_HMI;
using CALDEVIA.SEP_HMI.Utilities.FFT_Utility;
using CALDEVIA.SEP_HMI.Utilities.HELPER_FUNCTIONS;
using SfxBar;



namespace CALDEVIA.SEP_HMI.WindowsClasses
{
    /// <summary>
    /// Summary description for ChartManager.
    /// </summary>
    public class ChartManager : AxChartFX
    {

       

		#region constants & global variables
		/// <summary>
		/// Y value written where a series has no sample to draw: past a shorter record's end in
		/// AddToScreen, or on the last point of a derivative. FFT reads it back as zero.
		/// </summary>
		public const double CHART_HIDDEN			= 1e+308;
		/// <summary>
		/// Command id that HandleInternalCommands matches to uncheck the cursor button and toggle
		/// the cursor through the main form.
		/// </summary>
		private const int SHOW_CURSOR_MENU_ID		= 29448;


		/// <summary>
		/// Static fields, so one counter and one flag are shared by every ChartManager and by any
		/// code that reads them.
		/// </summary>
		public struct CursorProc
		{
			public static int	moveCounter = 0;
			public static bool	CursorInProcess = false;
		}

		/// <summary>
		/// Index of the series that HideSeries, derive, Correlation, FFT and the
		/// signed/unsigned/add/multiply methods read or change.
		/// </summary>
		public short ChosenSerie = -1;
		/// <summary>
		/// Sample gap from the last parsed record header; FormatRecordData writes it through a ref
		/// parameter.
		/// </summary>
		public int  SampleGap = 0;
		/// <summary>
		/// Factor from sample position to X value. It starts at 0.5, which matches the "0.5
		/// milli-sec" scale command that init checks.
		/// </summary>
		private double  _TimeScale = 0.5;
		/// <summary>
		/// Holds the raw record strings for the current, previous and before-previous charts, used
		/// by ShowChartsHistory and SaveFile.
		/// </summary>
		public CHARTS_DATA ChartsData = new CHARTS_DATA("");
		public static string str1 = "";
		public static string str2 = "";

		#endregion constants & global variables



		#region Constructor & init function
		public ChartManager()
		{
			
		}

		/// <summary>
		/// Trims the built-in toolbar and adds the Open, Save, Get, Cursor, Persist, menu and Excel
		/// buttons with their pictures. It gives Persist and Scale their drop-down sub-commands,
		/// then sets the axis and display options and clears all data.
		/// </summary>
		public void init()
		{
			/////
			ToolBarObj.RemoveItems(3, 4);			// remove Find, Zoom, AutoScale, Properties, Font
			ToolBarObj.RemoveItems(5, 9);			// remove FirstRecord, LastRecord, NextColumn, PreviousColumn, NextRecord, PreviousRecord, SortAscending, SortDesending, AutoCalcColumns 
													// RowSeparator, ColumnSeparator, Background, Outline, Cancel, Update, DragDropMove, Delete,Magnify 
													// ResetLeft, ResetRight, ResetTop, ResetBottom
			ToolBarObj.RemoveItems(1, 13);
			ToolBarObj.RemoveItems(1, 8);			// remove Separator, Copy, Paste, Print
			ToolBarObj.RemoveItems(2, 0);

			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.OPEN_PLOT);
			Commands[(short)CHART_COMMAND_ID.OPEN_PLOT].Text = "Open Plot";
			// Each AddItems call here is followed by setting CommandID and Visible at the same
			// toolbar index it names, so these index pairs must stay in step.
			ToolBarObj.AddItems(1,0);
			ToolBarObj[0].CommandID = (short)CHART_COMMAND_ID.OPEN_PLOT;
			Commands[(short)CHART_COMMAND_ID.OPEN_PLOT].Picture = (short)CHART_BITMAP.BMP_OPEN;
			ToolBarObj[0].Visible = true;

			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.SAVE_LAST_PLOT);
			Commands[(short)CHART_COMMAND_ID.SAVE_LAST_PLOT].Text = "Save Last Plot";
			ToolBarObj.AddItems(1,1);
			ToolBarObj[1].CommandID = (short)CHART_COMMAND_ID.SAVE_LAST_PLOT;
			Commands[(short)CHART_COMMAND_ID.SAVE_LAST_PLOT].Picture = (short)CHART_BITMAP.BMP_SAVE;
			ToolBarObj[1].Visible = true;

			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.EXECUTE_GET_COMMAND);
			Commands[(short)CHART_COMMAND_ID.EXECUTE_GET_COMMAND].Text = "Execute \"Get\" Command";
			ToolBarObj.AddItems(1,12);
			ToolBarObj[12].CommandID = (short)CHART_COMMAND_ID.EXECUTE_GET_COMMAND;
			Image img = (AppBase.GetImageFromResources ( "BitmapPlot.bmp" ));
			// A resource bitmap is converted to an IPictureDisp and registered with Commands; the
			// returned handle is what the command's Picture property takes.
			short handle = Commands.AddPicture((stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureFromPicture(img));
			Commands[(short)CHART_COMMAND_ID.EXECUTE_GET_COMMAND].Picture   = handle;
			ToolBarObj[12].Visible = true;

			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.SHOW_CURSOR);
			Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Text = "Show Cursor";
			ToolBarObj.AddItems(1,13);
			ToolBarObj[13].CommandID = (short)CHART_COMMAND_ID.SHOW_CURSOR;
			img = (AppBase.GetImageFromResources ( "BitmapCursor.bmp" ));
			handle = Commands.AddPicture((stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureFromPicture(img));
			Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Picture   = handle;
			ToolBarObj[13].Visible = true;
			// Two-state style lets the button stay pressed while the cursor is shown;
			// HandleInternalCommands clears it again.
			Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Style	= CommandItemStyle.cmdTwoState;
			
			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.PERSIST);
			Commands[(short)CHART_COMMAND_ID.PERSIST].Text = "Persist";
			ToolBarObj.AddItems(1,14);
			ToolBarObj[14].CommandID = (short)CHART_COMMAND_ID.PERSIST;
			img = (AppBase.GetImageFromResources ( "BitmapPersist.bmp" ));
			handle = Commands.AddPicture((stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureFromPicture(img));
			Commands[(short)CHART_COMMAND_ID.PERSIST].Picture   = handle;
			ToolBarObj[14].Visible = true;
			Commands[(short)CHART_COMMAND_ID.PERSIST].Style	= CommandItemStyle.cmdTwoState;


			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.PERSIST_NONE);	
			Commands[(short)CHART_COMMAND_ID.PERSIST_NONE].Text = "None";
			Commands[(short)CHART_COMMAND_ID.PERSIST_NONE].Picture = -1;
			// Each sub-command is attached to PERSIST at a position from
			// Constants.PERSIST_MENU_POSITION, forming its drop-down menu; Picture -1 leaves the
			// item without a picture.
			Commands[(short)CHART_COMMAND_ID.PERSIST].set_SubCommandID((short)Constants.PERSIST_MENU_POSITION.NONE, (short)CHART_COMMAND_ID.PERSIST_NONE);

			Commands.AddCommand((short)CHART_COMMAND_ID.PERSIST_PREVIOUS);
			Commands[(short)CHART_COMMAND_ID.PERSIST_PREVIOUS].Text = "Previous";
			Commands[(short)CHART_COMMAND_ID.PERSIST_PREVIOUS].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.PERSIST].set_SubCommandID((short)Constants.PERSIST_MENU_POSITION.PREVIOUS, (short)CHART_COMMAND_ID.PERSIST_PREVIOUS);

			Commands.AddCommand((short)CHART_COMMAND_ID.PERSIST_LAST_TWO);
			Commands[(short)CHART_COMMAND_ID.PERSIST_LAST_TWO].Text = "Last Two";
			Commands[(short)CHART_COMMAND_ID.PERSIST_LAST_TWO].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.PERSIST].set_SubCommandID((short)Constants.PERSIST_MENU_POSITION.LAST_TWO, (short)CHART_COMMAND_ID.PERSIST_LAST_TWO);

			Commands.AddCommand((short)CHART_COMMAND_ID.PERSIST_CLEAR);
			Commands[(short)CHART_COMMAND_ID.PERSIST_CLEAR].Text = "Clear";
			Commands[(short)CHART_COMMAND_ID.PERSIST_CLEAR].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.PERSIST].set_SubCommandID((short)Constants.PERSIST_MENU_POSITION.CLEAR, (short)CHART_COMMAND_ID.PERSIST_CLEAR);


			////////////////
			Commands.AddCommand((short)CHART_COMMAND_ID.SCALE_BY_SAMPLES);
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Text = "just samples";
			// Only the samples entry is a radio button. The two time entries use the checked
			// style, and UpdateSacalingMenues sets the check marks for all three from _TimeScale.
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Style = CommandItemStyle.cmdRadioButton;
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.SCALE].set_SubCommandID((short)Constants.SCALE_MENU_POSITION.SAMPLES, (short)CHART_COMMAND_ID.SCALE_BY_SAMPLES);
			

			
			////////////////
			Commands.AddCommand((short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC);
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Text = "0.5 milli-sec";
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Style = CommandItemStyle.cmdChecked;
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Checked = true;
			Commands[(short)CHART_COMMAND_ID.SCALE].set_SubCommandID((short)Constants.SCALE_MENU_POSITION.MILLI_SEC, (short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC);

			
			////////////////
			Commands.AddCommand((short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC);
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Text = "62.5 micro-sec.";
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Style = CommandItemStyle.cmdChecked;
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Picture = -1;
			Commands[(short)CHART_COMMAND_ID.SCALE].set_SubCommandID((short)Constants.SCALE_MENU_POSITION.MICRO_SEC, (short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC);


			/////
			ToolBarObj.AddItems(1,15);
			// This button carries a command id from SEP_LINK_COMMAND_ID rather than
			// CHART_COMMAND_ID.
			ToolBarObj[15].CommandID = (short)SEP_LINK_COMMAND_ID.CHART_MNU;
			ToolBarObj[15].Visible = true;

			/////
			Commands.AddCommand((short)CHART_COMMAND_ID.EXCEL);
			Commands[(short)CHART_COMMAND_ID.EXCEL].Text = "Excel";
			ToolBarObj.AddItems(1,16);
			ToolBarObj[16].CommandID = (short)CHART_COMMAND_ID.EXCEL;
			img = (AppBase.GetImageFromResources ( "BitmapExcel.bmp" ));
			handle = Commands.AddPicture((stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureFromPicture(img));
			Commands[(short)CHART_COMMAND_ID.EXCEL].Picture   = handle;
			ToolBarObj[16].Visible = true;


			LegendBox				= false;			// we use a self drawn legend
			DataEditor				= false;
			// An X-axis minor step of 0.5 and three decimals suit the default 0.5 time scale; both
			// axes get solid grid lines.
			Axis[CfxAxisIndex.cfxXAxis].MinorStep = 0.5;
			TypeMask				|= CfxType.cfxGallery2d;
			ShowTips				= false;
			Axis[CfxAxisIndex.cfxXAxis].GridStyle = CfxLineStyle.cfxLines1;
			Axis[CfxAxisIndex.cfxYAxis].GridStyle = CfxLineStyle.cfxLines1;
			DataEditorObj.AutoSize = true;
			Axis[CfxAxisIndex.cfxXAxis].Decimals = 3;
			// The chart starts with no data; the first record is drawn by ExecuteGetCommand,
			// OpenFile or ShowChartsHistory.
			ClearData(CfxDataMask.cfxDataAll);
		}

		#endregion Constructor & init function


	
		//////////////////////////////////////////////////////////
		//
		//					external commands
		//
		//////////////////////////////////////////////////////////
		#region external commands

		public void HandleInternalCommands( int wParam )
		{
			// Only the show-cursor id is handled, and only while not zoomed; in that case the
			// button is unchecked and the main form toggles the cursor.
			if(wParam == SHOW_CURSOR_MENU_ID)
			{
				if(!Zoom)
				{
					Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked = false;
					AppBase.frm.ToggleShowHideCursor();
				}
			}
		}
		
		
		/// <summary>
		/// Checks the scale entry whose value equals _TimeScale exactly (1, 0.5 or 0.0625); any
		/// other value leaves all three unchecked.
		/// </summary>
		public void UpdateSacalingMenues()
		{
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Checked = (_TimeScale == 1) ? true : false;

			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Checked	= (_TimeScale == 0.5) ? true : false;
			Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Checked	= (_TimeScale == 0.0625) ? true : false;
		}



		// returns the right sample gap <-- needed cuz of the 1-microsec bug
		public int GetSampleGap()	
		{
			// X = sample * GetSampleGap() * _TimeScale, so with a time scale of 1 each X value
			// equals the sample index whatever SampleGap holds.
			if(_TimeScale == 1)  
				return 1;	// TimeScale = 1 means "Show samples". in this case, the sampleGap has to be 1
			else		  
				return SampleGap;			
		}

		public bool ExecuteGetCommand()
		{
			// Any response containing "ERR" in any letter case counts as a failure: it is shown to
			// the user and the chart and history stay as they were.
			string resInfo = AppBase.app.AppTransact("get", true, false);
			string resInfoCapital = resInfo.ToUpper();
			
			// checks if the response is an error info
			if(resInfoCapital.IndexOf("ERR") != -1)		
			{
				MessageBox.Show("The following err was encountered while trying to execute Get command :\n\n" + resInfo,
								"Get Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// On success the history is shifted first, then the response is drawn as a new chart,
			// and the main form refills its item list.
			ReArangeChartsData(resInfo);
			ShowRec_On_Chart_Screen(resInfo, true, "");

			AppBase.frm.FillItems();
			return true;
		}

		internal void ReArangeChartsData(string newChart)
		{
			// Each slot moves back one place; the old before-previous record is dropped. The order
			// of the three assignments matters, since each reads the slot the next one overwrites.
			ChartsData.beforeLastChart	= ChartsData.lastChart;
			ChartsData.lastChart		= ChartsData.contemporaryChart;
			ChartsData.contemporaryChart= newChart;
		}


		#endregion  external commands







		//////////////////////////////////////////////////////////
		//
		//					chart calibraion features
		//
		//////////////////////////////////////////////////////////
		#region chart calibraion features

		public void HideSeries()
		{
			// Hides the chosen series and refits the axes to what remains.
			Series[ChosenSerie].Visible = false;
			adjustScreen();
		}

		public void showCursor(bool show)
		{
			if(show)
			{
				// Adds one constant line on the X axis, placed halfway across the current range:
				// Min 0 and Max 20 put it at 10.
				OpenDataEx(CfxCod.cfxConstantLine, 1, 0);
				ConstantLine[0].Axis  = CfxAxisIndex.cfxXAxis;
				double xMid = Axis[CfxAxisIndex.cfxXAxis].Min + ( ( Axis[CfxAxisIndex.cfxXAxis].Max - Axis[CfxAxisIndex.cfxXAxis].Min) / 2);
				ConstantLine[0].Value = xMid;
				ConstantLine[0].Label = "Cursor";
				ConstantLine[0].LineWidth = 3;
				CloseData(CfxCod.cfxConstantLine);
			}
			else
			{
				// The line is moved away first and then removed through a remove-mode open/close
				// pair.
				ConstantLine[0].Value = 65535;
				OpenDataEx(CfxCod.cfxConstantLine | CfxCod.cfxRemove, 0, 0);
				CloseData(CfxCod.cfxConstantLine | CfxCod.cfxRemove);
			}
		}

		public void derive()
		{
			// Adds one series as the forward difference of the chosen series, and stretches the
			// legend data over the existing series count.
			OpenDataEx(CfxCod.cfxSeries, NSeries + 1, NValues);
			OpenDataEx(CfxCod.cfxSeriesLegend, NSeries, NValues);
			// The step is the gap between the first two X values, or 1 when there is a single
			// value. Example: Y 0, 2, 6 at X spacing 0.5 gives 4, 8 and a hidden last point.
			double interval = ((NValues > 1) ? Series[ChosenSerie].get_Xvalue(1) - Series[ChosenSerie].get_Xvalue(0) : 1);

			double diff;
			int sample;
			for(sample = 0; sample < NValues - 1; sample++)
			{
				// The last sample has no next one; it is set to CHART_HIDDEN just after the loop.
				diff = (Series[ChosenSerie].get_Yvalue(sample + 1) - Series[ChosenSerie].get_Yvalue(sample))/ interval;
				// The new series' X starts at 0 and grows by interval, whatever the chosen series'
				// first X is.
				Series[(short)(NSeries - 1)].set_Xvalue(sample, sample * interval);
				Series[(short)(NSeries - 1)].set_Yvalue(sample, diff);
			}
			Series[(short)(NSeries - 1)].set_Xvalue(sample, sample * interval);
			Series[(short)(NSeries - 1)].set_Yvalue(sample, CHART_HIDDEN);

			Series[(short)(NSeries - 1)].Legend = "Derivitive of " + Series[ChosenSerie].Legend;
			SetDefaultCollors(NSeries);
			adjustScreen();
			CloseData(CfxCod.cfxSeries);
			CloseData(CfxCod.cfxSeriesLegend);
		}

		/// <summary>
		/// Doubles the series count. Each new series gets one point per original series: the mean
		/// of the sample-by-sample products of the chosen series and that series, at X = its index.
		/// The legend is built from the chosen series and the last compared series.
		/// </summary>
		public void Correlation()
		{
			// Example with two series, chosen 0, Y0 = 1,2,3 and Y1 = 1,0,1: point 0 is (1+4+9)/3 =
			// 4.67 and point 1 is (1+0+1)/3 = 0.67. Every new series gets these same points, since
			// the inner loops do not depend on resSeries.
			int prevNSeries = NSeries;			
			OpenDataEx(CfxCod.cfxSeries, prevNSeries * 2, NValues);
			OpenDataEx(CfxCod.cfxSeriesLegend, prevNSeries, NValues);
			
			int cmpSeries;
			int cmpSample;
			// NSeries is read after OpenDataEx, so it already equals prevNSeries * 2.
			for(int resSeries = prevNSeries; resSeries < NSeries; resSeries++)
			{
				for(cmpSeries = 0; cmpSeries <  prevNSeries; cmpSeries++)
				{
					double correlationSum = 0;
					for(cmpSample = 0; cmpSample < NValues; cmpSample++)
					{
						correlationSum += Series[ChosenSerie].get_Yvalue(cmpSample) * Series[(short)cmpSeries].get_Yvalue(cmpSample);
					}
			
					Series[(short)resSeries].set_Xvalue(cmpSeries, cmpSeries);
					Series[(short)resSeries].set_Yvalue(cmpSeries, correlationSum / NValues);
				}
				Series[(short)resSeries].Legend = "Correlation of " + Series[ChosenSerie].Legend + " " + Series[(short)(cmpSeries - 1)].Legend;
			}

			SetDefaultCollors(NSeries);
			adjustScreen();
			CloseData(CfxCod.cfxSeries);
			CloseData(CfxCod.cfxSeriesLegend);
		}

		#endregion chart calibraion features



		
		
		

		//////////////////////////////////////////////////////////
		//
		//					Build chart features
		//
		//////////////////////////////////////////////////////////
		#region Build chart features

		public void MakeUnsigned()
		{
			// Reads each value as a 16-bit two's-complement pattern and maps negatives up by
			// 65536: -1 becomes 65535, while 100 stays 100.
			for(int sample = 0; sample < NValues; sample++)
			{
				double val = Series[ChosenSerie].get_Yvalue(sample);
				val = (val < 0) ? val + 65536 : val;
				Series[ChosenSerie].set_Yvalue(sample, val);
			}
			adjustScreen();
		}

		/// <summary>
		/// Adds AddedVal to every value of the chosen series, including CHART_HIDDEN points, then
		/// refits the axes.
		/// </summary>
		public void AddConstant(double AddedVal)
		{
			for(int sample = 0; sample < NValues; sample++)
			{
				double val = Series[ChosenSerie].get_Yvalue(sample);
				val = val + AddedVal;
				Series[ChosenSerie].set_Yvalue(sample, val);
			}
			adjustScreen();
		}

		/// <summary>
		/// Scales every value of the chosen series by Multiplyer, then refits the axes.
		/// </summary>
		public void MulByConstant(double Multiplyer)
		{
			for(int sample = 0; sample < NValues; sample++)
			{
				double val = Series[ChosenSerie].get_Yvalue(sample);
				val = val * Multiplyer;
				Series[ChosenSerie].set_Yvalue(sample, val);
			}
			adjustScreen();
		}

		public void MakeSigned()
		{
			for(int sample = 0; sample < NValues; sample++)
			{
				double val = Series[ChosenSerie].get_Yvalue(sample);
				// The reverse of MakeUnsigned: values above 32767 drop by 65536, so 40000 becomes
				// -25536 and 32767 stays.
				val = (val > 32767) ? val - 65536 : val;
				Series[ChosenSerie].set_Yvalue(sample, val);
			}
			adjustScreen();
		}

		public void FFT()
		{
			// Pads the chosen series with zeros to the power of two from GetClosestPower2Num (100
			// values give 128). FourierTransforms.FFT then changes temp, whose magnitudes replace
			// all series with a single one.
			int FFT_dim = GetClosestPower2Num(NValues);
			float[] temp = new float[FFT_dim];

			int sample;
			for(sample = 0; sample < NValues; sample++)
			{
				// Hidden points enter the transform as zero, not as 1e+308.
				if(Series[ChosenSerie].get_Yvalue(sample) == CHART_HIDDEN)
				{
					temp[sample] = 0;
				}
				else
				{
					temp[sample] = (float)Series[ChosenSerie].get_Yvalue(sample);
				}
			}
			// zero padding
			for(;sample < FFT_dim; sample++)
			{
				temp[sample] = 0;
			}
			
			try
			{
				// On any exception the user is told and the method returns before OpenDataEx, so
				// the chart keeps its series.
				FourierTransforms.FFT(temp, FFT_dim / 2, 1);
			}
			catch(Exception)
			{
				MessageBox.Show("Failed to run FFT. Contact Raltavio for further help");
				return ;
			}			

			// The legend is read before OpenDataEx cuts the chart to one series, after which
			// ChosenSerie may no longer index a series.
			string selectedSeries = Series[ChosenSerie].Legend;
			OpenDataEx(CfxCod.cfxSeries, 1, FFT_dim);
			OpenDataEx(CfxCod.cfxSeriesLegend, 1, FFT_dim);

			for(sample = 0; sample < NValues; sample++)
			{
				// Magnitudes are written for indices below NValues, with X equal to the index
				// rather than to time.
				Series[(short)0].set_Xvalue(sample, sample);
				Series[(short)0].set_Yvalue(sample, Math.Abs(temp[sample]) );
			}		

			Series[(short)0].Legend = "FFT of " + selectedSeries;
			SetDefaultCollors(NSeries);
			Series[(short)0].Visible = true;

			adjustScreen();
			CloseData(CfxCod.cfxSeries);
			CloseData(CfxCod.cfxSeriesLegend);
			
		}


		private int GetClosestPower2Num(int number)
		{
			// Finds the highest set bit of number and returns the power of two above it: 100 has
			// top bit 64 and gives 128, and an exact power such as 128 gives 256. For 0 the loop
			// runs until n is 0 and the result is 0.
			int n = 0x40000000;
			while(((n & number) == 0) && (n > 0))
			{
				n >>= 1;
			}
			return (n << 1);
		}


		#endregion Build chart features



		/// <summary>
		/// Moves the cursor line to xNewVal, repaints only rectangle r, and keeps the open data
		/// editor scrolled to the matching row.
		/// </summary>
		public void moveCursor(double xNewVal, Rectangle r)
		{
			ConstantLine[0].Value = xNewVal;
			Invalidate(r, true);
			if(DataEditorObj.Visible)
			{
				// The row is X / GetSampleGap() / _TimeScale, the inverse of the X formula used
				// when drawing: X 10 with gap 2 and scale 0.5 gives row 10.
				DataEditorObj.Scroll(CfxScroll.cfxThumbPosition, (short)(xNewVal / GetSampleGap() / _TimeScale), true);
			}
		}



		//////////////////////////////////////////////////////////
		//
		//					file management
		//
		//////////////////////////////////////////////////////////
		#region file management

		public void OpenFile(string FileName)
		{
			string RecDataString = "";
			string line;
			int idx;
			// A missing file does nothing: no exception is thrown and the chart is left unchanged.
			System.IO.FileInfo fi = new System.IO.FileInfo(FileName);
			if(fi.Exists)
			{
				using(System.IO.StreamReader file = System.IO.File.OpenText(FileName))
				{
					// The first line is kept, with '\r' added back because ReadLine drops line
					// ends; FormatRecordData later skips it as the header.
					line = file.ReadLine() + '\r';
					RecDataString = RecDataString + line;

					// read TimeScale:
					line = file.ReadLine();
					string[] words = line.Split(',');
					
					// Example "100,2,0.5": the text before the last comma, "100,2", goes into the
					// record as count and gap, and 0.5 becomes _TimeScale.
					if(words.Length == 3)					  // old version (comma is the separator and decimal point is the delimiter)
					{
						idx = line.LastIndexOf(',') + 1;
						RecDataString += line.Substring(0, idx - 1) + '\r';
						line = line.Substring(idx , line.Length - idx).Trim();
						_TimeScale = Convert.ToDouble(line);
						UpdateSacalingMenues();	
					}
					else if(words.Length == 4)				 // new version (comma is the delimiter and decimal point is the separator)
					{
						// Example "100,2,0,5": idx steps back two characters from the last comma
						// to 6. The record gets "100,2", and "0,5" becomes 0.5. This expects one
						// character before that comma.
						idx = line.LastIndexOf(',') + 1 - 2;
						RecDataString += line.Substring(0, idx - 1) + '\r';
						line = line.Substring(idx , line.Length - idx).Trim();
						line = line.Replace(',', '.');
						_TimeScale = Convert.ToDouble(line);
						UpdateSacalingMenues();	
					}
					else
					{
						// Any other field count keeps the line whole and leaves _TimeScale
						// unchanged.
						RecDataString += line + '\r';
					}
					while((line = file.ReadLine()) != null)
					{
						// Everything up to the first comma is dropped from each later line: the X
						// column, or the "Samples"/"Time" label on the names line, that SaveFile
						// puts in front. A line without a comma is kept whole, since idx is then
						// 0.
						idx = line.IndexOf(',') + 1;
						RecDataString += line.Substring(idx, line.Length - idx) + '\r'; 
					}
				}
				// Any exception while drawing becomes a "Bad file format" exception, and the
				// history is shifted only after drawing succeeded.
				try
				{
					ShowRec_On_Chart_Screen(RecDataString, true, "");
					ReArangeChartsData(RecDataString);
				}
				catch 
				{						
					throw new Exception("Bad file format");
				}
			}
		}


		public void SaveFile(string FileName)
		{
			try
			{
				string[] FullRecordLines;
				string FullRecord;
				using(System.IO.FileStream fs = System.IO.File.Create(FileName))
				{
					// Information - add some informative lines
					FullRecordLines				= ChartsData.contemporaryChart.Split('\r');
					FullRecord					= FullRecordLines[0] + '\r';
					// The time scale is appended to the count,gap line, which OpenFile's three- or
					// four-field branch reads back; the names line gets a "Samples" or "Time"
					// label column in front.
					FullRecord					+= FullRecordLines[1] + "," + _TimeScale.ToString() + '\r';
					FullRecord					+= (_TimeScale == 1 ? "Samples" : "Time");
					FullRecord					+= "," + FullRecordLines[2] + '\r';
					//////
					for(int i = 3; i < FullRecordLines.Length - 1; i++)
					{
						int idx = i - 3;
						// Indices 3 to Length - 2 are data rows, because the stored record ends in
						// '\r' and Split leaves an empty last element. Each row gets the chart's X
						// value for its index as its first column.
						FullRecord					+= get_Xvalue(idx) + "," + FullRecordLines[i] + '\r';
					}


					/////////////////////
					/// Write to file
					int num_Chars	= FullRecord.Length;
					char[] FullRecord_Chars = FullRecord.ToCharArray();

					// Each char is cut to its low byte, and a '\n' is inserted after every '\r'.
					// The buffer is sized for a record made only of '\r', and j counts the bytes
					// actually written.
					byte[] FullRecordData = new byte[num_Chars*2];
					int j = 0;
					for(int i = 0; i < num_Chars; i++)
					{
						FullRecordData[j]	= (byte)(FullRecord_Chars[i]);
						if(FullRecordData[j] == '\r')
							FullRecordData[++j] = (byte)'\n';
						j++;
					}

					fs.Write(FullRecordData, 0, j);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		#endregion file management





		//////////////////////////////////////////////////////////
		//
		//					Chart managment
		//
		//////////////////////////////////////////////////////////

		#region Chart managment
		
		public void ShowChartsHistory(short howManyChartsBack)
		{
			// 0 redraws the current record, 1 adds the previous one and 2 also adds the one before
			// it, each with a name suffix. Any other value changes nothing.
			switch(howManyChartsBack)
			{
				case 0:
				{
					ClearData(CfxDataMask.cfxDataAll); 	// conttemporary chart
					ShowRec_On_Chart_Screen(ChartsData.contemporaryChart, true, "");
					break;
				}

				case 1:
				{
					ClearData(CfxDataMask.cfxDataAll); 	// conttemporary chart
					ShowRec_On_Chart_Screen(ChartsData.contemporaryChart, true, "");
					// Older records are appended rather than replacing, so their series follow the
					// current ones in the same chart.
					ShowRec_On_Chart_Screen(ChartsData.lastChart, false, " Previous");
					break;
				}

				case 2:
				{
					ClearData(CfxDataMask.cfxDataAll); 	// conttemporary chart
					ShowRec_On_Chart_Screen(ChartsData.contemporaryChart, true, "");
					ShowRec_On_Chart_Screen(ChartsData.lastChart, false, " Previous");
					ShowRec_On_Chart_Screen(ChartsData.beforeLastChart, false, " before Previous");
					break;
				}
			}
		}

		private void ShowRec_On_Chart_Screen(string recInfo, bool buildNewChart, string AddToNames)
		{
			ArrayList VarNames			= new ArrayList();
			ArrayList[] dataArrayList;
			int num_SamplesRecorded		= 0;
			string dataString			= "";
			
			// SampleGap is passed by ref, so parsing any record, including an older one shown from
			// history, updates the field used by GetSampleGap.
			FormatRecordData(recInfo, ref num_SamplesRecorded, ref SampleGap, ref VarNames, ref dataString);
						
			// create an array of ArrayLists. each ArrayList will hold the variable data
			dataArrayList				= new ArrayList[VarNames.Count];
			for(int i = 0; i < VarNames.Count; i++)
			{
				dataArrayList[i] = new ArrayList();
			}

			// fill the ArrayList
			put_RecData_To_ArrayList(dataString, ref dataArrayList, num_SamplesRecorded, VarNames.Count);
		
			// buildNewChart chooses between replacing all series and appending after the existing
			// ones.
			if(buildNewChart)
				OpenOnScreen(VarNames, dataArrayList, SampleGap, num_SamplesRecorded);
			else
				AddToScreen(VarNames, dataArrayList, SampleGap, num_SamplesRecorded, AddToNames);
		}

		private void AddToScreen(ArrayList VarNames, ArrayList[] dataArrayList, int SampleGap, int num_SamplesRecorded, string AddToNames)
		{
			// New series are placed after the effNSeries existing ones, and the value count grows
			// to the longer of the old and new records.
			int effNSeries = NSeries;
			int nSeries = NSeries + VarNames.Count;
			int saveNValues = NValues;
			int maxNSamples = ((NValues > num_SamplesRecorded) ? NValues : num_SamplesRecorded);
			OpenDataEx(CfxCod.cfxSeries, nSeries, maxNSamples);
			OpenDataEx(CfxCod.cfxSeriesLegend, nSeries, maxNSamples);
			
			// The start values ±1000000 make minVal and maxVal the record's own range.
			double minVal = 1000000;
			double maxVal = -1000000;

			// put names
			short i;
			for(i = (short)effNSeries; i < nSeries; i++)
			{
				Series[i].Legend	= VarNames[i - effNSeries].ToString() + AddToNames;
				Series[i].Visible	= true;
			}

			// put samples
			for(short sample = 0; sample < num_SamplesRecorded; sample++ )
			{
				for(i = (short)effNSeries; i < nSeries; i++)
				{
					Series[i].set_Xvalue(sample, sample * GetSampleGap() * _TimeScale);
					Series[i].set_Yvalue(sample, (double)(dataArrayList[i - effNSeries][sample]));   // key sample
					minVal = ((minVal > (double)dataArrayList[i - effNSeries][sample]) ? (double)dataArrayList[i - effNSeries][sample] : minVal);
					maxVal = ((maxVal < (double)dataArrayList[i - effNSeries][sample]) ? (double)dataArrayList[i - effNSeries][sample] : maxVal);
				}
			}

			// if current record is more samples then the prev, hide the non-used samples
			if(saveNValues < num_SamplesRecorded)
			{
				// Example: the old series had 100 values and the new record has 150, so old series
				// get CHART_HIDDEN at indices 100 to 149.
				for(i = (short)saveNValues; i < num_SamplesRecorded; i++)
				{
					for(short idx = 0; idx < (short)effNSeries; idx++)
					{
						Series[idx].set_Yvalue(i, CHART_HIDDEN);
					}
				}
			}
			// if current record is less samples then the prev, hide the non-used samples
			else if(saveNValues > num_SamplesRecorded)
			{
				// Example: the old series had 100 values and the new record has 80, so the new
				// series get CHART_HIDDEN at indices 80 to 99.
				for(i = (short)num_SamplesRecorded; i < (short)saveNValues; i++)
				{
					for(short idx = (short)effNSeries; idx < nSeries; idx++)
					{
						Series[idx].set_Yvalue(i, CHART_HIDDEN);
					}
				}
			}
		
			// The axes are refitted only when the data reaches or passes the current Y limits: an
			// axis of -1..11 with data 0..12 is refitted, while data 0..5 keeps it.
			if(minVal <= Axis[CfxAxisIndex.cfxYAxis].Min || maxVal >= Axis[CfxAxisIndex.cfxYAxis].Max)
				adjustScreen();
			
			///////////////////
			SetDefaultCollors(NSeries);
			CloseData(CfxCod.cfxSeries);
			CloseData(CfxCod.cfxSeriesLegend);
		}
		
	
		private void OpenOnScreen(ArrayList VarNames, ArrayList[] dataArrayList, int SampleGap, int num_SamplesRecorded)
		{
			// Replaces all series with one per variable, each holding num_SamplesRecorded points;
			// series colors are reset afterwards.
			OpenDataEx(CfxCod.cfxSeries, VarNames.Count, num_SamplesRecorded);
			OpenDataEx(CfxCod.cfxSeriesLegend, VarNames.Count, num_SamplesRecorded);

			double minVal = 1000000;
			double maxVal = -1000000;
			
			// put samples
			for(short sample = 0; sample < num_SamplesRecorded; sample++ )
			{
				for(short idx = 0; idx < VarNames.Count; idx++)
				{
					Series[idx].set_Xvalue(sample, sample * GetSampleGap() * _TimeScale);
					Series[idx].set_Yvalue(sample, (double)(dataArrayList[idx][sample]));   // key sample
					minVal = ((minVal > (double)dataArrayList[idx][sample]) ? (double)dataArrayList[idx][sample] : minVal);
					maxVal = ((maxVal < (double)dataArrayList[idx][sample]) ? (double)dataArrayList[idx][sample] : maxVal);
				}
			}
			

			// put names
			short i = 0;
			for(i = 0 ; i < VarNames.Count; i++)
			{
				Series[i].Legend = VarNames[i].ToString();
				Series[i].Visible = true;
			}
			
			// The same range test as in AddToScreen decides whether the axes are refitted.
			if(minVal <= Axis[CfxAxisIndex.cfxYAxis].Min || maxVal >= Axis[CfxAxisIndex.cfxYAxis].Max)
				adjustScreen();
	
			SetDefaultCollors(NSeries);
			CloseData(CfxCod.cfxSeries);
			CloseData(CfxCod.cfxSeriesLegend);
		}

		/// <summary>
		/// Series 0–8 get fixed colors. The rest get random values from 0–254, from one Random
		/// for all of them, so each gets its own color.
		/// </summary>
		void SetDefaultCollors(int nSeries)
		{
			// build a default collors array
			int partition	= 255;
			int R			= partition;
			int G			= partition;
			int B			= partition;
			Random rand		= new Random();
			
			for(short i=0; i < nSeries; i++)
			{
				if(i == 0)		 Series[i].Color = (uint)Color.FromArgb(0, R, 0, 0).ToArgb();
				else if(i == 1)  Series[i].Color = (uint)Color.FromArgb(0, 0, G, 0).ToArgb();
				else if(i == 2)  Series[i].Color = (uint)Color.FromArgb(0, 0, 0, B).ToArgb();
				else if(i == 3)  Series[i].Color = (uint)Color.FromArgb(0, 10, 200, 200).ToArgb();
				else if(i == 4)  Series[i].Color = (uint)Color.FromArgb(0, 0, 125, B).ToArgb();
				else if(i == 5)	 Series[i].Color = (uint)Color.FromArgb(0, R, G, 0).ToArgb();
				else if(i == 6)  Series[i].Color = (uint)Color.FromArgb(0, R, 0, B).ToArgb();
				else if(i == 7)  Series[i].Color = (uint)Color.FromArgb(0, 0, G, B).ToArgb();
				else if(i == 8)  Series[i].Color = (uint)Color.FromArgb(0, 0, 0, 0).ToArgb();
				else
				{
					// Next(255, 1000) gives 255 to 999, and % 255 maps it to 0 to 254; 600 gives
					// 90.
					R= rand.Next(255, 1000) % 255;
					G= rand.Next(255, 1000) % 255;
					B= rand.Next(255, 1000) % 255;
					Series[i].Color = (uint)Color.FromArgb(0, R, G, B).ToArgb();
				}
			}
		}


		private void adjustScreen()
		{
			// RecalcScale fits the axes to the data. Y is then widened by one unit on each side
			// (0..10 becomes -1..11), and both axes round their scale with AdjustScale.
			RecalcScale();

			Axis[CfxAxisIndex.cfxYAxis].Min	= Axis[CfxAxisIndex.cfxYAxis].Min - 1;
			Axis[CfxAxisIndex.cfxYAxis].Max	= Axis[CfxAxisIndex.cfxYAxis].Max + 1;
			
			Axis[CfxAxisIndex.cfxYAxis].AdjustScale();
			Axis[CfxAxisIndex.cfxXAxis].AdjustScale();
		}
				

		////////////////// helper functions /////////////////////
		//	get the string version of the recorded data 	   //
		// and return an ArrayList object, holding all the    //
		// data in the right position (samples,variables)     //
		/////////////////////////////////////////////////////////
		private void put_RecData_To_ArrayList(string RecDataString, ref ArrayList[] dataArrayList, int num_SamplesRecorded, int num_VarsRecorded)
		{
			// Turns the data rows into one list of doubles per variable. Each row is cut at its
			// '\r', commas become spaces and NUL characters are removed, then HelperFuncs.sscanf
			// reads one value per variable.
			string aRecord = "";
			
			int temp_idx;
			string End_At;
			string dataFormat				= "";
			for(int i = 0; i < num_VarsRecorded; i++)
			{
				// One "%f " per variable, e.g. "%f %f %f " for three.
				dataFormat += "%f ";
			}

			object[] data_value = new object[num_VarsRecorded];

			try
			{
				for(int sample = 0; sample < num_SamplesRecorded; sample++ )
				{
					// If fewer '\r'-ended rows exist than num_SamplesRecorded, IndexOf returns -1
					// and Substring throws. The catch at the end shows the exception, and the
					// lists keep the rows read so far.
					temp_idx = RecDataString.IndexOf("\r", 0);
					aRecord = RecDataString.Substring(0, temp_idx);
                
					End_At = aRecord;
					RecDataString = RecDataString.TrimStart(End_At.ToCharArray()); 
					End_At = "\r";
					RecDataString = RecDataString.TrimStart(End_At.ToCharArray()); 
					aRecord		= aRecord.Replace(",", " ");

					aRecord.Trim();

					while(aRecord.IndexOf('\0') != -1)
					{
						aRecord		= aRecord.Remove(aRecord.IndexOf('\0'), 1); 
					}


					HelperFuncs.sscanf(aRecord, dataFormat, ref data_value);
					for(int i = 0; i < num_VarsRecorded; i++)
					{
						// The cast unboxes what sscanf stored, so each element has to be a boxed
						// double or the cast throws.
						dataArrayList[i].Add((double)data_value[i]);
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}

		}

		private void FormatRecordData(string RecordedData, ref int num_SamplesRecorded, ref int SampleGap, ref ArrayList VarNames, ref string dataString)
		{
			// Parses the record header: it skips the first line, reads "count,gap" from the
			// second, and splits the third line of quoted names such as "a","b","c" into VarNames.
			// The remaining data rows come back in dataString.
			int temp_idx					= RecordedData.IndexOf("\r", 0);
			string End_At					= RecordedData.Substring(0, temp_idx + 1);
		
			// The header line is removed with its '\r'; the next line is kept whole.
			RecordedData					= RecordedData.Substring(End_At.Length); 
		
			//Find the indexes to remove from record string
			temp_idx						= RecordedData.IndexOf(",", 0);
			End_At							= RecordedData.Substring(0, temp_idx);


			// Example: a second line "100,2\r" gives 100 samples; the trims then leave "2\r..."
			// for the gap.
			num_SamplesRecorded				= System.Convert.ToInt32(End_At, 10); 	
			// A character-set trim: it strips the count's digits and stops at the ',' after them.
			RecordedData					= RecordedData.TrimStart(End_At.ToCharArray()); 
			End_At							= ",";
			RecordedData					= RecordedData.TrimStart(End_At.ToCharArray()); 

			
			temp_idx						= RecordedData.IndexOf("\r", 0);
			End_At							= RecordedData.Substring(0, temp_idx);

			// The gap is the text up to the next '\r', here 2; it and its '\r' are trimmed so the
			// names line comes first.
			SampleGap						= System.Convert.ToInt32(End_At, 10); 	
			RecordedData					= RecordedData.TrimStart(End_At.ToCharArray()); 
			End_At							= "\r";
			RecordedData					= RecordedData.TrimStart(End_At.ToCharArray()); 

			
			/////////
			temp_idx						= RecordedData.IndexOf("\r", 0);
			// The names line is taken up to its '\r' and trimmed from the front of the record.
			// Leading '\r' and '"' are then removed from the name text so it begins at the first
			// name.
			End_At							= RecordedData.Substring(0, temp_idx);
			string trimChars				= End_At;
			RecordedData					= RecordedData.TrimStart(trimChars.ToCharArray()); 
			trimChars						= "\r";
			RecordedData					= RecordedData.TrimStart(trimChars.ToCharArray()); 

			End_At							= End_At.TrimStart(trimChars.ToCharArray());
			trimChars						= "\"";
			End_At							= End_At.TrimStart(trimChars.ToCharArray());
			


			// extract the variable names out of the record screen info
			while(temp_idx != -1)
			{
				// While a "," separator remains, the text before it is a name, and the name plus
				// the quote, comma and quote after it are trimmed. With "a","b" this adds a and
				// leaves b".
				if((temp_idx = End_At.IndexOf("\",\"", 0)) != -1)
				{
					string str			= End_At.Substring(0, temp_idx);
					VarNames.Add(str);
					End_At				= End_At.TrimStart(str.ToCharArray()); 
					End_At				= End_At.TrimStart(str.ToCharArray());
					End_At				= End_At.TrimStart('\"');
					End_At				= End_At.TrimStart(',');
					End_At				= End_At.TrimStart('\"');
				}

				else if((temp_idx = End_At.IndexOf("\"", 0)) != -1)
				{
					// With no separator left, the text before the closing quote is the last name.
					// Once it is trimmed, no quote remains, temp_idx becomes -1 and the loop ends.
					string str			= End_At.Substring(0, temp_idx);
					VarNames.Add(str);
					End_At				= End_At.TrimStart(str.ToCharArray()); 
					End_At				= End_At.TrimStart(str.ToCharArray());
					End_At				= End_At.TrimStart('\"');
				}
			}					
			// What remains is the data rows, which ShowRec_On_Chart_Screen hands to
			// put_RecData_To_ArrayList.
			dataString						= RecordedData;
		}



		#endregion Chart managment

        /////////////////////
        // getter setter
        /////////////////////
        #region getter setter

		public double TimeScale   
		{
			get {return _TimeScale;}
			set 
			{
				// Zero or negative values are ignored. The X title is set for 0.0625 and 0.5
				// (milliseconds) and for 1 (samples); other values keep the old title. Axis errors
				// are swallowed, and the menu checks are left for UpdateSacalingMenues.
				if(value > 0)
				{
					_TimeScale = value;
					try
					{
						if(_TimeScale == 0.0625)
						{
							Axis[CfxAxisIndex.cfxXAxis].Title = "Milli Seconds";
						}
						
						else if(_TimeScale == 0.5)
						{
							Axis[CfxAxisIndex.cfxXAxis].Title = "Milli Seconds";
						}
						
						else if(_TimeScale == 1)
						{
							Axis[CfxAxisIndex.cfxXAxis].Title = "Samples";
						}
					}
					catch(Exception)
					{}
				}
			}
		}
        #endregion getter setter
    }
}
