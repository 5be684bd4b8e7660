/*
 * Drives the main window's chart through the entry points the chart control itself uses. Toolbar
 * commands go through the form's user-command handler, and context menu items run after the chosen
 * series is set. Plot files are written in the Save Plot layout and opened as Open Plot opens
 * them. Each test then reads back series values, legends, axis titles, command check marks and the
 * form's combo boxes and text boxes. All tests share one running program through the Program
 * collection, so several of them put the time scale, cursor or readout choice back at the end.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AxChartfxLib;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.WindowsClasses;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// The chart's commands: each goes in as the chart's toolbar or context menu hands it to the main window.
	/// </summary>
	[Collection("Program")]
	public class ChartTests
	{
		/// <summary>
		/// Shared fixture holding the running main window; xUnit runs tests of one collection one
		/// after another, never in parallel.
		/// </summary>
		private readonly ProgramFixture program;

		public ChartTests(ProgramFixture program)
		{
			this.program = program;
		}

		private MainForm Form
		{
			get { return program.Form; }
		}

		private ChartManager Chart
		{
			// The chart is the form's axChartFX1 field, typed as ChartManager.
			get { return program.Form.axChartFX1; }
		}

		/// <summary>A chart toolbar command, as the chart raises it (a two-state command is flipped first).</summary>
		private void Command(CHART_COMMAND_ID id)
		{
			// Calls the form's private handler with the command id as the event's first argument
			// and zeros for the rest, then lets Pump run before the chart is read.
			ProgramFixture.Member(Form, "axChartFX1_UserCommand", Chart, new _ChartFXEvents_UserCommandEvent((int)id, 0, 0));
			ProgramFixture.Pump(50);
		}

		/// <summary>Records on the drive stand-in from the terminal and waits until the recording is done.</summary>
		private static void Record(string rec)
		{
			// Sends the record command first; the loop then polls RECING until its trimmed answer
			// is 0.
			AppBase.app.AppTransact(rec, true, true);
			// The wait gives up after five seconds, and the test's own asserts then report
			// whatever was recorded.
			DateTime end = DateTime.Now.AddSeconds(5);
			while (AppBase.app.AppTransact("RECING", true, true).Trim() != "0" && DateTime.Now < end)
				ProgramFixture.Pump(20);
		}

		/// <summary>A plot file as Save Plot writes it: one column per series, X = sample * gap * scale.</summary>
		private string PlotFile(string name, int gap, double scale, string[] names, params double[][] series)
		{
			StringBuilder text = new StringBuilder();
			// Every series must be at least as long as the first, whose length sets the sample
			// count.
			int n = series[0].Length;
			// Header: a title line, then count, gap and scale on one line, then Time and the
			// quoted series names. Invariant culture writes 0.5 with a point on any machine.
			text.Append("Recorded data\r\n" + n + "," + gap + "," + scale.ToString(CultureInfo.InvariantCulture) + "\r\nTime");
			foreach (string s in names)
				text.Append(",\"" + s + "\"");
			text.Append("\r\n");
			for (int i = 0; i < n; i++)
			{
				// Time column: at gap 2 and scale 0.5, sample i is written as i, so 0, 1, 2 and so
				// on.
				text.Append((i * gap * scale).ToString(CultureInfo.InvariantCulture));
				foreach (double[] s in series)
					text.Append("," + s[i].ToString(CultureInfo.InvariantCulture));
				text.Append("\r\n");
			}
			// The file goes in the fixture's folder, so the name alone tells the tests' files
			// apart.
			string path = Path.Combine(program.Dir, name);
			File.WriteAllText(path, text.ToString());
			return path;
		}

		/// <summary>Open Plot below its file dialog.</summary>
		private void OpenPlot(string path)
		{
			Chart.OpenFile(path);
			// The form refills its lists through FillItems after the chart has loaded the file.
			Form.FillItems();
		}

		private string[] Legends()
		{
			// One legend per series, in series order; an empty chart gives an empty array.
			string[] legends = new string[Chart.NSeries];
			for (short i = 0; i < legends.Length; i++)
				legends[i] = Chart.Series[i].Legend;
			return legends;
		}

		private ComboBox Combo(string name)
		{
			return (ComboBox)ProgramFixture.Member(Form, name);
		}

		/// <summary>Answers the dialogs an action opens: the value dialog gets text and OK, a message box is
		/// closed; returns the caption of the message box, if one was shown.</summary>
		private static string Answer(string text, Action action)
		{
			string caption = null;
			using (ProgramFixture.WhenOpen<Form>(delegate(Form dialog)
			{
				if (dialog is FormGetStrFromUsr)
				{
					((FormGetStrFromUsr)dialog).textBoxUserStr.Text = text;
					dialog.DialogResult = DialogResult.OK;
				}
				else if (dialog.GetType().Name == "MessageBoxForm")
				{
					// A message box is recognised by its type name; its caption is kept for the
					// caller.
					caption = dialog.Text;
					dialog.Close();
				}
				return false;
			}))
				action();
			// Stays null when no message box opened, which the tests read as the action having
			// been accepted.
			return caption;
		}

		/// <summary>Picks a readout in the functions list; the three value boxes follow.</summary>
		private string[] Readout(string function)
		{
			// The three boxes are read straight after the selection, so the readout must update
			// within the selection change.
			Combo("comboBoxFunctions").SelectedItem = function;
			return new[] { Text("textBoxVal1"), Text("textBoxVal2"), Text("textBoxFunctionsTime") };
		}

		private string Text(string name)
		{
			return ((Control)ProgramFixture.Member(Form, name)).Text;
		}

		private double[] Values(short series)
		{
			// Reads NValues points of one series; points past that series' own length come back as
			// the chart holds them, such as CHART_HIDDEN.
			double[] values = new double[Chart.NValues];
			for (int i = 0; i < values.Length; i++)
				values[i] = Chart.Series[series].get_Yvalue(i);
			return values;
		}

		/// <summary>A context menu item on the series it was opened on (right-click sets the chosen series).</summary>
		private void SeriesMenu(short series, string handler)
		{
			// Sets the series a right-click would have chosen, then runs the menu handler by name.
			Chart.ChosenSerie = series;
			program.Click(handler);
		}

		private object[] ItemsOf(string name)
		{
			ComboBox box = Combo(name);
			// Copies the items so the asserts compare contents rather than the live collection.
			object[] items = new object[box.Items.Count];
			box.Items.CopyTo(items, 0);
			return items;
		}

		[Fact]
		public void GetFromTheToolbarAndPlotFromAScriptDrawTheRecording()
		{
			// MODE and TARGET are set before recording; TARGET goes back to 0 at the end of the
			// test.
			AppBase.app.AppTransact("MODE=1", true, true);
			AppBase.app.AppTransact("TARGET=20000", true, true);
			// Records 40 samples at gap 2; on the 0.5 ms scale the other tests leave behind,
			// sample 39 lands at 39 * 2 * 0.5 = 39.
			Record("REC 40 2 POS CURRENT VEL");
			Command(CHART_COMMAND_ID.EXECUTE_GET_COMMAND);

			Assert.Equal(new[] { "POS", "CURRENT", "VEL" }, Legends());
			Assert.Equal(40, Chart.NValues);
			Assert.Equal(39.0, Chart.Series[0].get_Xvalue(39));
			Assert.Equal(new object[] { "POS", "CURRENT", "VEL" }, ItemsOf("comboBoxVar1"));
			Assert.Equal("VEL", Combo("comboBoxVar3").Text);

			// Second recording, 30 samples at gap 4: sample 29 lands at 29 * 4 * 0.5 = 58.
			Record("REC 30 4 CURRENT POS");
			string error = "";
			ScriptManager pad = (ScriptManager)Form.scriptManagerList[0];
			// #PLOT is handed straight to the pad's InterpretLine, which returns true when the
			// line ran.
			Assert.True((bool)ProgramFixture.Member(pad, "InterpretLine", "#PLOT", error));
			ProgramFixture.Pump(100);
			Assert.Equal(new[] { "CURRENT", "POS" }, Legends());
			Assert.Equal(30, Chart.NValues);
			Assert.Equal(58.0, Chart.Series[1].get_Xvalue(29));
			AppBase.app.AppTransact("TARGET=0", true, true);
		}

		[Fact]
		public void SavedPlotOpensAgainWithTheSameSeriesAndTimeScale()
		{
			Record("REC 20 2 POS VEL");
			Command(CHART_COMMAND_ID.EXECUTE_GET_COMMAND);
			// The scale is changed to 0.0625 before saving, so the reopened file must bring this
			// scale back rather than the default.
			Command(CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC);
			double[] pos = Values(0);
			string path = Path.Combine(program.Dir, "saved.csv");
			Chart.SaveFile(path);
			// Back to 0.5 ms and cleared, so nothing of the old chart is left to make the reopen
			// pass.
			Command(CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC);
			Command(CHART_COMMAND_ID.PERSIST_CLEAR);
			Assert.Equal(0, Chart.NSeries);

			OpenPlot(path);
			Assert.Equal(new[] { "POS", "VEL" }, Legends());
			Assert.Equal(pos, Values(0));
			Assert.Equal(0.0625, Chart.TimeScale);
			// Sample 19 at gap 2 and scale 0.0625 lands at X 2.375.
			Assert.Equal(19 * 2 * 0.0625, Chart.Series[1].get_Xvalue(19));
			Assert.True(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Checked);

			// A header line with digits in it takes none of the sample count's.
			string saved = File.ReadAllText(path);
			File.WriteAllText(path, "Recorded 2026-12-14" + saved.Substring(saved.IndexOf('\r')));
			OpenPlot(path);
			Assert.Equal(pos, Values(0));

			// A file that is not a plot is refused and leaves the chart as it was.
			string notPlot = Path.Combine(program.Dir, "list.csv");
			File.WriteAllText(notPlot, "Shopping list\r\nmilk,2\r\nbread,1\r\n");
			// OpenFile throws a plain Exception carrying the message checked below.
			Exception refused = Assert.Throws<Exception>(() => Chart.OpenFile(notPlot));
			Assert.Equal("Bad file format", refused.Message);
			Assert.Equal(new[] { "POS", "VEL" }, Legends());
			// Restores the 0.5 ms scale for the tests that follow.
			Command(CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC);
		}

		[Fact]
		public void PersistOverlaysTheEarlierRecordings()
		{
			// Three plots are opened in turn: A has two series of 5 points, B has one of 3, and C
			// has one of 4.
			OpenPlot(PlotFile("a.csv", 2, 0.5, new[] { "A1", "A2" }, new double[] { 1, 2, 3, 4, 5 }, new double[] { 5, 4, 3, 2, 1 }));
			OpenPlot(PlotFile("b.csv", 2, 0.5, new[] { "B1" }, new double[] { 7, 8, 9 }));
			OpenPlot(PlotFile("c.csv", 2, 0.5, new[] { "C1" }, new double[] { 1, 1, 1, 1 }));

			// Previous appends B's series after C's with the Previous suffix. B has only 3 points,
			// so its fourth point, index 3, is hidden.
			Command(CHART_COMMAND_ID.PERSIST_PREVIOUS);
			Assert.Equal(new[] { "C1", "B1 Previous" }, Legends());
			Assert.Equal(ChartManager.CHART_HIDDEN, Chart.Series[1].get_Yvalue(3));
			// Last Two also appends A's two series, and the chart grows to 5 points, the longest
			// recording.
			Command(CHART_COMMAND_ID.PERSIST_LAST_TWO);
			Assert.Equal(new[] { "C1", "B1 Previous", "A1 before Previous", "A2 before Previous" }, Legends());
			Assert.Equal(5, Chart.NValues);
			Assert.Equal(4, Combo("comboBoxVar1").Items.Count);
			// None keeps only the current recording; Clear then empties both the chart and the
			// variable list.
			Command(CHART_COMMAND_ID.PERSIST_NONE);
			Assert.Equal(new[] { "C1" }, Legends());
			Command(CHART_COMMAND_ID.PERSIST_CLEAR);
			Assert.Equal(0, Chart.NSeries);
			Assert.Equal(0, Combo("comboBoxVar1").Items.Count);
		}

		[Fact]
		public void TimeScaleSetsTheXAxisAndItsMenu()
		{
			OpenPlot(PlotFile("scale.csv", 2, 0.5, new[] { "S" }, new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }));

			// On the Samples scale X is the sample index, so sample 9 sits at 9.
			Command(CHART_COMMAND_ID.SCALE_BY_SAMPLES);
			Assert.Equal(9.0, Chart.Series[0].get_Xvalue(9));
			Assert.Equal("Samples", Chart.Axis[ChartfxLib.CfxAxisIndex.cfxXAxis].Title);
			Assert.True(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Checked);
			Assert.False(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Checked);
			// 9 * 2 * 0.0625 = 1.125; only the chosen scale's command stays checked.
			Command(CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC);
			Assert.Equal(9 * 2 * 0.0625, Chart.Series[0].get_Xvalue(9));
			Assert.True(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC].Checked);
			Assert.False(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_SAMPLES].Checked);
			// 9 * 2 * 0.5 = 9, with the axis titled in milliseconds.
			Command(CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC);
			Assert.Equal(9 * 2 * 0.5, Chart.Series[0].get_Xvalue(9));
			Assert.Equal("Milli Seconds", Chart.Axis[ChartfxLib.CfxAxisIndex.cfxXAxis].Title);
			Assert.True(Chart.Commands[(short)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC].Checked);
		}

		[Fact]
		public void DeriveOfARampIsItsSlope()
		{
			// gap 4 at 0.5 ms: one sample every 2 ms, the ramp climbs 3 a sample
			OpenPlot(PlotFile("ramp.csv", 4, 0.5, new[] { "RAMP" }, new double[] { 0, 3, 6, 9, 12 }));

			// Each point is the step to the next sample over the 2 ms gap, 3 / 2 = 1.5. The last
			// point has no next sample and is hidden.
			SeriesMenu(0, "menuItemDerive_Click");
			Assert.Equal(new[] { "RAMP", "Derivitive of RAMP" }, Legends());
			Assert.Equal(new[] { 1.5, 1.5, 1.5, 1.5, ChartManager.CHART_HIDDEN }, Values(1));
			Assert.Equal(2, Combo("comboBoxVar1").Items.Count);
		}

		[Fact]
		public void CorrelationIsTheMeanOfTheSampleBySampleProducts()
		{
			OpenPlot(PlotFile("pair.csv", 2, 0.5, new[] { "U", "V" }, new double[] { 1, 2, 3 }, new double[] { 1, 1, 1 }));
			Chart.ChosenSerie = 0;
			// With U chosen, a third series gets two points: U·U averaged, (1 + 4 + 9) / 3 = 14/3,
			// at X 0, and U·V averaged, (1 + 2 + 3) / 3 = 2, at X 1.
			Chart.Correlation();
			Assert.Equal(new[] { 14.0 / 3, 2.0 }, new[] { Chart.Series[2].get_Yvalue(0), Chart.Series[2].get_Yvalue(1) });
			Assert.Equal(new[] { 0.0, 1.0 }, new[] { Chart.Series[2].get_Xvalue(0), Chart.Series[2].get_Xvalue(1) });
			Assert.Equal("Correlation of U V", Chart.Series[2].Legend);
			// Clears the chart so the next test starts empty.
			Command(CHART_COMMAND_ID.PERSIST_CLEAR);
		}

		[Fact]
		public void FftOfASinePeaksAtItsFrequency()
		{
			// 8 periods in 256 samples, padded to 512 values and read as 256 complex points (value 2k real part,
			// 2k + 1 imaginary part of point k): the sine is at bins 16 and 256 - 16, plotted at X 2 * bin
			double[] sine = new double[256];
			for (int i = 0; i < sine.Length; i++)
				sine[i] = Math.Round(1000 * Math.Sin(2 * Math.PI * 8 * i / 256));
			OpenPlot(PlotFile("sine.csv", 2, 0.5, new[] { "SINE" }, sine));

			// The FFT replaces the series. Halving the X of the largest value gives its bin, and
			// folding with 256 - bin accepts either mirror peak.
			SeriesMenu(0, "menuItemFFT_Click");
			Assert.Equal(new[] { "FFT of SINE" }, Legends());
			double[] spectrum = Values(0);
			int peak = Array.IndexOf(spectrum, Max(spectrum));
			int bin = (int)Chart.Series[0].get_Xvalue(peak) / 2;
			Assert.Equal(16, Math.Min(bin, 256 - bin));
		}

		private static double Max(double[] values)
		{
			// Starts below any possible value, so the first element always replaces it.
			double max = double.MinValue;
			foreach (double v in values)
				max = Math.Max(max, v);
			return max;
		}

		[Fact]
		public void MakeSignedAndMakeUnsignedTurnSixteenBitValues()
		{
			// 65535 and 32768 lie above the signed 16-bit range, while 32767 and 100 lie inside
			// it; OTHER checks that only the chosen series changes.
			OpenPlot(PlotFile("word.csv", 2, 0.5, new[] { "WORD", "OTHER" }, new double[] { 65535, 32768, 32767, 100 }, new double[] { 65535, 1, 2, 3 }));

			// Make Signed maps values of 32768 and up to value - 65536: 65535 gives -1, 32768
			// gives -32768.
			SeriesMenu(0, "menuItemSigned_Click");
			Assert.Equal(new double[] { -1, -32768, 32767, 100 }, Values(0));
			Assert.Equal(65535, Chart.Series[1].get_Yvalue(0));
			// Make Unsigned adds 65536 to the negatives, so -1 becomes 65535 again.
			SeriesMenu(0, "menuItemUnsigned_Click");
			Assert.Equal(new double[] { 65535, 32768, 32767, 100 }, Values(0));
		}

		[Fact]
		public void ConstantAddAndMultiplyTakeDecimalAndHex()
		{
			OpenPlot(PlotFile("const.csv", 2, 0.5, new[] { "V" }, new double[] { 1, -2, 10 }));
			Chart.ChosenSerie = 0;

			// 0x10 is 16: 1 + 16 = 17, -2 + 16 = 14 and 10 + 16 = 26. A null caption means no
			// message box opened.
			Assert.Null(Answer("0x10", () => program.Click("menuItemChartConstAdd_Click")));
			Assert.Equal(new double[] { 17, 14, 26 }, Values(0));
			// h2 is hex 2, so every value doubles.
			Assert.Null(Answer("h2", () => program.Click("menuItemChartConstMul_Click")));
			Assert.Equal(new double[] { 34, 28, 52 }, Values(0));
			// -4.5 is read as a decimal: 34 - 4.5 = 29.5.
			Assert.Null(Answer("-4.5", () => program.Click("menuItemChartConstAdd_Click")));
			Assert.Equal(new double[] { 29.5, 23.5, 47.5 }, Values(0));

			// Text that is no number brings up the Wrong Format message box and leaves the values
			// as they were.
			Assert.Equal("Wrong Format", Answer("ten", () => program.Click("menuItemChartConstMul_Click")));
			Assert.Equal(new double[] { 29.5, 23.5, 47.5 }, Values(0));
		}

		[Fact]
		public void ReadoutsOfAKnownSeriesLeaveHiddenPointsOut()
		{
			OpenPlot(PlotFile("long.csv", 2, 0.5, new[] { "P" }, new double[] { 1, 2, 3, 4, 5 }));
			OpenPlot(PlotFile("short.csv", 2, 0.5, new[] { "C" }, new double[] { 2, 4, 9 }));
			Command(CHART_COMMAND_ID.PERSIST_PREVIOUS);	// C, then "P Previous": C's points 3 and 4 are hidden

			// Value 1 reads C over its three shown points and value 2 reads the previous recording
			// over all five: 15 / 3 = 5 and 15 / 5 = 3.
			Assert.Equal(new[] { "5", "3", "4" }, Readout("Average"));
			Assert.Equal(new[] { "2", "1", "4" }, Readout("Min"));
			Assert.Equal(new[] { "9", "5", "4" }, Readout("Max"));
			Assert.Equal(new[] { "7", "4", "4" }, Readout("Peak to Peak"));
			// STD divides by n - 1. C's squared deviations 9 + 1 + 16 = 26 over 2 give 13, and P's
			// 4 + 1 + 0 + 1 + 4 = 10 over 4 give 2.5.
			string[] std = Readout("STD");
			Assert.Equal(new[] { Math.Sqrt(13).ToString(), Math.Sqrt(2.5).ToString() }, new[] { std[0], std[1] });
			Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked = true;
			Command(CHART_COMMAND_ID.SHOW_CURSOR);
			// None is picked first so that choosing Cursor is a change of selection and raises the
			// update.
			Readout("None");
			// At X 4, C has no shown point, so value 1 is empty, while the previous recording
			// reads 5 there.
			Chart.moveCursor(4, Chart.ClientRectangle);
			Assert.Equal(new[] { "", "5", "4" }, Readout("Cursor"));
			Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked = false;
			Command(CHART_COMMAND_ID.SHOW_CURSOR);
			// Clears the readout choice for the next test.
			Combo("comboBoxFunctions").SelectedIndex = -1;
		}

		[Fact]
		public void CursorShowsAtTheMiddleAndIsDraggedToASample()
		{
			// 21 points with Y = 10 * X; gap 2 at scale 0.5 puts X from 0 to 20.
			double[] line = new double[21];
			for (int i = 0; i < line.Length; i++)
				line[i] = 10 * i;
			OpenPlot(PlotFile("line.csv", 2, 0.5, new[] { "LINE" }, line));

			Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked = true;	// the chart flips a two-state command before it raises it
			Command(CHART_COMMAND_ID.SHOW_CURSOR);
			Assert.Equal("Hide Cursor", Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Text);
			// The cursor appears at the middle sample, X 10, where the line reads 100.
			Assert.Equal("100", Text("textBoxVal1"));

			int x, y, x2;
			// Pixels of sample 10 for the press and of X 15.2 for the release; the cursor must
			// snap to the nearest sample, 15, which reads 150.
			Chart.ValueToPixel(10, 100, out x, out y, ChartfxLib.CfxAxisIndex.cfxYAxis);
			Chart.ValueToPixel(15.2, 152, out x2, out y, ChartfxLib.CfxAxisIndex.cfxYAxis);
			// Down, move and up are raised in the order the mouse produces them.
			ProgramFixture.Member(Form, "axChartFX1_LButtonDown", Chart, new _ChartFXEvents_LButtonDownEvent((short)x, (short)y, 0));
			ProgramFixture.Member(Form, "axChartFX1_MouseMoving", Chart, new _ChartFXEvents_MouseMovingEvent((short)x2, (short)y, 0));
			ProgramFixture.Member(Form, "axChartFX1_LButtonUp", Chart, new _ChartFXEvents_LButtonUpEvent((short)x2, (short)y, 0));
			Assert.Equal(15.0, Chart.ConstantLine[0].Value);
			Assert.Equal("150", Text("textBoxVal1"));
			Assert.Equal("15", Text("textBoxFunctionsTime"));

			Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked = false;
			Command(CHART_COMMAND_ID.SHOW_CURSOR);
			// Hiding the cursor removes its constant line.
			Assert.Equal(0, Chart.ConstantLine.Count);
			Assert.Equal("Show Cursor", Chart.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Text);
			Combo("comboBoxFunctions").SelectedIndex = -1;
		}
	}
}
