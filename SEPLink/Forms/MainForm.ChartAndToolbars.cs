/*
 * Handles the main window's chart, toolbar and script-completion events. Chart menu commands load,
 * save, clear, rescale or export the plotted series, and mouse events place and drag a vertical
 * cursor line on the chart. After a change to the series, FillItems rebuilds three variable combo
 * boxes, and each box's item index is used directly as a series index.
 * calculateAccordingToFunction then fills three value boxes with the chosen reading for those
 * series: minimum, maximum, average, peak-to-peak, standard deviation or the value at the cursor.
 * Cursor dragging depends on the shared flag ChartManager.CursorProc.CursorInProcess: a left press
 * over the line sets it, mouse moves follow the mouse while it is set, and the release snaps the
 * line, recomputes the values and clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Globalization;
using System.Threading;


using CALDEVIA.SEP_HMI.ClassInfo;

using CALDEVIA.SEP_HMI.WindowsClasses;

using CALDEVIA.SEP_HMI.Utilities.Excel;


namespace CALDEVIA.SEP_HMI.Forms
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// CommandSequence is passed by ref to GetNextCmd, so this method's copy is used up as
        /// commands are taken out; the caller's own string is not changed.
        /// </summary>
        internal void RunSequenceInTerminal(string CommandSequence)
        {
            string s = "";
            try
            {
                // Each command taken from the sequence is echoed, sent through AppTransact and
                // then stored in the terminal history. Any exception stops the rest of the
                // sequence and is shown in the terminal.
                while (GetNextCmd(ref CommandSequence, ref s))
                {
                    textBoxTerminal.AppendText(s + "\r");
                    textBoxTerminal.AppendText(AppBase.app.AppTransact(s, true, true) + AppBase.app.Prompt);

                    // Reached only after AppTransact returns, so a command that threw is neither
                    // added to the history nor followed by the rest of the sequence.
                    textBoxTerminal.cmdBuf.Add(s);
                }
            }
            catch (Exception e) { textBoxTerminal.ShowException(e); }
        }

        private void OpenPlot()
        {
            // A cancelled dialog leaves the chart untouched. Otherwise the file is loaded, and
            // FillItems rebuilds the variable lists from the loaded series so combo indices match
            // series indices.
            if (openFileDialogChart.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    axChartFX1.OpenFile(openFileDialogChart.FileName);
                    FillItems();
                }
                catch (Exception e)
                {
                    // The full exception text, including the stack trace, is shown to the user.
                    MessageBox.Show("Exeption caught while trying to open the plot file: \n\n" + e.ToString());
                }
            }
        }

        private void SavePlot()
        {
            if (saveFileDialogChart.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    axChartFX1.SaveFile(saveFileDialogChart.FileName);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Exeption caught while trying to save the chart to a file: \n\n" + e.ToString());
                }
            }
        }

        private void ClosePlot()
        {
            // Positions, values and types are cleared together, and FillItems then empties the
            // variable lists to match the chart.
            axChartFX1.ClearData(ChartfxLib.CfxDataMask.cfxDataPosition | ChartfxLib.CfxDataMask.cfxDataValue | ChartfxLib.CfxDataMask.cfxDataType);
            FillItems();
        }

        internal void ToggleShowHideCursor()
        {
            // The branch depends on the command's Checked flag at the time the handler runs. Each
            // branch sets the label to the opposite action, so the text names what the next click
            // does.
            if (axChartFX1.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Checked)
            {
                axChartFX1.showCursor(true);
                axChartFX1.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Text = "Hide Cursor";
                // Selecting the Cursor readout makes the value boxes show the series values at the
                // cursor line.
                comboBoxFunctions.Text = "Cursor";
                FillItems();
            }
            else
            {
                axChartFX1.showCursor(false);
                axChartFX1.Commands[(short)CHART_COMMAND_ID.SHOW_CURSOR].Text = "Show Cursor";
            }
        }

        /// <summary>
        /// Dispatches chart toolbar and menu commands by the id in e.wParam; ids not listed here
        /// are ignored.
        /// </summary>
        private void axChartFX1_UserCommand(object sender, AxChartfxLib._ChartFXEvents_UserCommandEvent e)
        {
            
            // Chart Commands 
            if (e.wParam == (int)CHART_COMMAND_ID.OPEN_PLOT)
            {
                OpenPlot();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.SAVE_LAST_PLOT)
            {
                SavePlot();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.EXECUTE_GET_COMMAND)
            {
                // Asynchronous mode is switched off only when both the menu option and the
                // application report it as on. wasAsync records this, so the mode is turned back
                // on after plotting only if it was switched off here.
                bool wasAsync = Terminal_menuItemAsynchronous.Checked && AppBase.app.AsyncCommunication;
                if (wasAsync)
                {
                    AppBase.app.ToggleSyncAsync(false);
                }

                // The original mouse cursor is kept and put back after Plot and FillItems return.
                Cursor originalCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                Plot();
                FillItems();
                this.Cursor = originalCursor;
                if (wasAsync)
                {
                    AppBase.app.ToggleSyncAsync(true);
                }
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.SHOW_CURSOR)
            {
                ToggleShowHideCursor();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.PERSIST_NONE)
            {
                // CurrentlyOpened is set to the same number passed to ShowChartsHistory, because
                // the scale commands below redraw with ShowChartsHistory(CurrentlyOpened) and must
                // keep the same history depth.
                axChartFX1.ChartsData.CurrentlyOpened = 0;
                axChartFX1.ShowChartsHistory(0);
                FillItems();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.PERSIST_PREVIOUS)
            {
                axChartFX1.ChartsData.CurrentlyOpened = 1;
                axChartFX1.ShowChartsHistory(1);
                FillItems();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.PERSIST_LAST_TWO)
            {
                axChartFX1.ChartsData.CurrentlyOpened = 2;
                axChartFX1.ShowChartsHistory(2);
                FillItems();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.PERSIST_CLEAR) // Clear all Data from chart
            {
                ClosePlot();
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.SCALE_BY_SAMPLES)
            {
                // TimeScale relates sample positions to X values: the cursor readout divides the
                // cursor's X by GetSampleGap() and TimeScale to get a sample index. After the
                // scale changes, the history is redrawn at the current depth, and the X-axis minor
                // step is set equal to TimeScale, here 1.0.
                axChartFX1.TimeScale = 1.0;
                axChartFX1.UpdateSacalingMenues();
                axChartFX1.ShowChartsHistory(axChartFX1.ChartsData.CurrentlyOpened);
                FillItems();
                axChartFX1.Axis[ChartfxLib.CfxAxisIndex.cfxXAxis].MinorStep = 1.0;
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.SCALE_BY_0_5_MILLI_SEC)
            {
                // Same steps with TimeScale 0.5. With a sample gap of 1, sample 7 sits at X 3.5,
                // and the readout maps X 3.5 back to index 7.
                axChartFX1.TimeScale = 0.5;
                axChartFX1.UpdateSacalingMenues();
                axChartFX1.ShowChartsHistory(axChartFX1.ChartsData.CurrentlyOpened);
                FillItems();
                axChartFX1.Axis[ChartfxLib.CfxAxisIndex.cfxXAxis].MinorStep = 0.5;
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.SCALE_BY_0_0625_MICRO_SEC)
            {
                // Same steps with TimeScale 1/16 = 0.0625, so sixteen samples span one X unit when
                // the sample gap is 1.
                axChartFX1.TimeScale = 1.0 / 16.0;
                axChartFX1.UpdateSacalingMenues();
                axChartFX1.ShowChartsHistory(axChartFX1.ChartsData.CurrentlyOpened);
                FillItems();
                axChartFX1.Axis[ChartfxLib.CfxAxisIndex.cfxXAxis].MinorStep = 1.0 / 16.0;
            }
            else if (e.wParam == (int)CHART_COMMAND_ID.EXCEL) // Send data to Excel
            {
                // The chart is saved under a fixed name in the temporary folder, so each export
                // overwrites the previous file.
                string path = System.IO.Path.GetTempPath() + "TempChartFile.csv";
                this.axChartFX1.SaveFile(path);

                try
                {
                    ExcelManager excelManager = new ExcelManager();
                    Thread thread = Thread.CurrentThread;
                    thread.CurrentCulture = new CultureInfo("en-US");

                    // Excel is shown only when OpenTextFile reports success.
                    if (excelManager.OpenTextFile(path))
                    {
                        excelManager.ShowExcelApp(true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception caught while trying to open the excel document\n\n" + ex.ToString());
                }
            }
        }

        private void axChartFX1_InternalCommand(object sender, AxChartfxLib._ChartFXEvents_InternalCommandEvent e)
        {
            // Commands the chart raises for its own built-in functions are passed back to its
            // HandleInternalCommands with the same id.
            axChartFX1.HandleInternalCommands(e.wParam);
        }

        private void axChartFX1_LButtonDown(object sender, AxChartfxLib._ChartFXEvents_LButtonDownEvent e)
        {
            
            // Runs only when a cursor line exists. Every pixel row from the top to the bottom of
            // the chart's Bounds is hit-tested at the click's X, and the first row that hits
            // something marks a cursor drag as started.
            if (axChartFX1.ConstantLine.Count > 0)
            {
                comboBoxFunctions.Text = "Cursor";
                int bottom = axChartFX1.Bounds.Bottom;
                int top = axChartFX1.Bounds.Top;
                short seriesIndex;
                int valueIndex;
                for (int i = top; i < bottom; i++)
                {

                    int temp = (int)axChartFX1.HitTest(e.x, i, out seriesIndex, out valueIndex);
                    if (temp != -1)
                    {  //if the constantLine is on
                        ChartManager.CursorProc.CursorInProcess = true;
                        break;
                    }
                }
                // nRes is set to 1 whenever a cursor line exists, and also whenever zoom is off.
                e.nRes = 1;
            }
            if (axChartFX1.Zoom == false)
            {
                e.nRes = 1;
            }
        }

        private void axChartFX1_LButtonUp(object sender, AxChartfxLib._ChartFXEvents_LButtonUpEvent e)
        {
            
            if (ChartManager.CursorProc.CursorInProcess == true)
            {
                double xValue;
                double yValue;
                // The mouse pixel is converted to chart values on the X axis; only xValue is used.
                axChartFX1.PixelToValue(e.x, e.y, out xValue, out yValue, ChartfxLib.CfxAxisIndex.cfxXAxis);

                MoveCursor(xValue, new Point(e.x, e.y));  // to move according to the X value of the mouse on the Chart
                MoveCursor(new Point(e.x, e.y));  // to move according to the LOCATION of the points around the place the mouse click
                                                  // and to choose the closest to this X value
                calculateAccordingToFunction();


                // Cleared only after the readout is updated. From then on, mouse moves no longer
                // drag the line until another press starts a new drag.
                ChartManager.CursorProc.CursorInProcess = false;
            }
        }

        private void axChartFX1_RButtonDown(object sender, AxChartfxLib._ChartFXEvents_RButtonDownEvent e)
        {
            // The clicked series is stored in ChosenSerie before the menu opens. The Hide, Derive,
            // FFT and other menu handlers below call the chart without passing a series index.
            if (e.nSerie != -1) // if chose a serie in the chart
            {
                axChartFX1.ChosenSerie = e.nSerie;
                // The first menu item serves as a disabled title that shows the series legend.
                contextMenuChartFX.MenuItems[0].Text = axChartFX1.Series[e.nSerie].Legend;
                contextMenuChartFX.MenuItems[0].Enabled = false;
                Point p = base.PointToClient(new Point((int)e.x, (int)e.y));
                contextMenuChartFX.Show(this, axChartFX1.PointToScreen(new System.Drawing.Point(axChartFX1.Left + p.X, axChartFX1.Top + p.Y)));


                e.nRes = 1;
            }

        }

        private void axChartFX1_LButtonDblClk(object sender, AxChartfxLib._ChartFXEvents_LButtonDblClkEvent e)
        {
            // Every double-click gets nRes 1, and nothing else is done.
            e.nRes = 1;
        }

        private void menuItemHide_Click(object sender, System.EventArgs e)
        {
            // Hide, derive and FFT are each followed by FillItems, which rebuilds the variable
            // lists from the chart's current series; correlation and the sign conversions are not.
            axChartFX1.HideSeries();
            FillItems();
        }

        private void menuItemDerive_Click(object sender, System.EventArgs e)
        {
            axChartFX1.derive();
            FillItems();
        }

        private void menuItemFFT_Click(object sender, System.EventArgs e)
        {
            axChartFX1.FFT();
            FillItems();
        }

        private void menuItemCorrelation_Click(object sender, System.EventArgs e)
        {
            axChartFX1.Correlation();
        }

        private void menuItemSigned_Click(object sender, System.EventArgs e)
        {
            axChartFX1.MakeSigned();
        }

        private void menuItemUnsigned_Click(object sender, System.EventArgs e)
        {
            axChartFX1.MakeUnsigned();
        }

        private void menuItemChartConstAdd_Click(object sender, System.EventArgs e)
        {
            string val = "";
            // The input dialog is placed at the chart's top-left corner, in screen coordinates.
            Point point = axChartFX1.PointToScreen(new System.Drawing.Point(axChartFX1.Left, axChartFX1.Top));
            try
            {
                if (GetInputFromUser(point, "", false, "Input Constant to Add", ref val) == DialogResult.OK)
                {
                    // Parsing order: a 0x prefix is read as hex (0x1A adds 26), and a leading h or
                    // H is read as hex too (h1A adds 26). Anything else is tried as a double in
                    // the current culture and then as an Int32. A parse failure reaches the outer
                    // catch and shows the accepted formats, and nothing is added.
                    if (val.Length > 1 && val.Substring(0, 2) == "0x")
                    {
                        axChartFX1.AddConstant(Convert.ToInt32(val.Substring(2), 16));
                    }
                    else if (val[0] == 'h' || val[0] == 'H')
                    {
                        axChartFX1.AddConstant(Convert.ToInt32(val.Substring(1), 16));
                    }
                    else
                    {
                        try
                        {
                            axChartFX1.AddConstant(Convert.ToDouble(val));
                        }
                        catch
                        {
                            axChartFX1.AddConstant(Convert.ToInt32(val));
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Wrong Input Format\n\nAccepted formats:\n0x<val>, h<val>, <val>", "Wrong Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menuItemChartConstMul_Click(object sender, System.EventArgs e)
        {
            string val = "";
            Point point = axChartFX1.PointToScreen(new System.Drawing.Point(axChartFX1.Left, axChartFX1.Top));
            try
            {
                if (GetInputFromUser(point, "", false, "Input Multiplier", ref val) == DialogResult.OK)
                {
                    // Same parsing rules as the add dialog, applied to the multiplier: 0x10 and
                    // h10 both multiply by 16, and 2.5 multiplies by 2.5.
                    if (val.Length > 1 && val.Substring(0, 2) == "0x")
                    {
                        axChartFX1.MulByConstant(Convert.ToInt32(val.Substring(2), 16));
                    }
                    else if (val[0] == 'h' || val[0] == 'H')
                    {
                        axChartFX1.MulByConstant(Convert.ToInt32(val.Substring(1), 16));
                    }
                    else
                    {
                        try
                        {
                            axChartFX1.MulByConstant(Convert.ToDouble(val));
                        }
                        catch
                        {
                            axChartFX1.MulByConstant(Convert.ToInt32(val));
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Wrong Input Format\n\nAccepted formats:\n0x<val>, h<val>, <val>", "Wrong Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Chart Manager 
        private void axChartFX1_MouseMoving(object sender, AxChartfxLib._ChartFXEvents_MouseMovingEvent e)
        {
            // During a drag the line follows the mouse's X value directly; snapping to a sample
            // happens only when the button is released.
            if (ChartManager.CursorProc.CursorInProcess == true)
            {
                double xValue;
                double yValue;
                axChartFX1.PixelToValue(e.x, e.y, out xValue, out yValue, ChartfxLib.CfxAxisIndex.cfxXAxis);

                MoveCursor(xValue, new Point(e.x, e.y));
            }
        }

        /// <summary>
        /// Snaps the cursor line to a sample near pixel column e.X. Rows are hit-tested every
        /// second pixel from the top to the bottom of the chart's Bounds, and the first row that
        /// hits a series gives a sample index. If no row hits, the line stays where it is.
        /// </summary>
        private void MoveCursor(System.Drawing.Point e)
        {
            int bottom = axChartFX1.Bounds.Bottom;
            int top = axChartFX1.Bounds.Top;
            short seriesIndex;
            int valueIndex;
            for (int i = top; i < bottom; i += 2)
            {

                axChartFX1.HitTest(e.X, i, out seriesIndex, out valueIndex);

                if (seriesIndex != -1)
                {
                    // x1 is the hit sample's X, and x2 is the next sample's X, one gap times
                    // TimeScale later; the line moves to whichever is closer. E.g. gap 1,
                    // TimeScale 0.5, x1 3.0, x2 3.5, line at 3.3: the distances are 0.3 and 0.2,
                    // so it moves to 3.5. A line already exactly on x1 is left alone.
                    if (axChartFX1.ConstantLine[(short)(0)].Value == axChartFX1.Series[seriesIndex].get_Xvalue(valueIndex))
                    {
                        break;
                    }
                    double x1 = axChartFX1.Series[seriesIndex].get_Xvalue(valueIndex);
                    double x2 = x1 + (axChartFX1.GetSampleGap() * axChartFX1.TimeScale);
                    if (Math.Abs(axChartFX1.ConstantLine[(short)(0)].Value - x1) <
                         Math.Abs(axChartFX1.ConstantLine[(short)(0)].Value - x2))
                    {
                        axChartFX1.moveCursor(x1, axChartFX1.ClientRectangle);
                    }
                    else
                    {

                        axChartFX1.moveCursor(x2, axChartFX1.ClientRectangle);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the line to xValue, passing an 80-pixel-wide, full-height rectangle centred on the
        /// mouse; for p.X 200 it spans X 160 to 240.
        /// </summary>
        private void MoveCursor(double xValue, System.Drawing.Point p)
        {
            axChartFX1.moveCursor(xValue, new System.Drawing.Rectangle(p.X - 40, 0, 80, axChartFX1.Height));
        }

        /// <summary>
        /// Rebuilds the three lists from the chart's series in order, so item i of each list is the
        /// legend of series i. calculateAccordingToFunction and comboBoxVar_DrawItem rely on this
        /// by using the selected or drawn index as a series index.
        /// </summary>
        public void FillItems()
        {
            comboBoxVar1.Items.Clear();
            comboBoxVar2.Items.Clear();
            comboBoxVar3.Items.Clear();

            for (short i = 0; i < axChartFX1.NSeries; i++)
            {
                AddItemToLists(axChartFX1.Series[i].Legend);
            }

            // The defaults pick the first three series, one per list, as far as there are enough.
            // With two series, lists 1 and 2 get series 0 and 1, and list 3 has no selection.
            if (comboBoxVar1.Items.Count > 0)
            {
                comboBoxVar1.SelectedIndex = 0;
            }

            if (comboBoxVar2.Items.Count > 1)
            {
                comboBoxVar2.SelectedIndex = 1;
            }

            if (comboBoxVar3.Items.Count > 2)
            {
                comboBoxVar3.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Adds the legend to all three lists so they keep the same length and order.
        /// </summary>
        public void AddItemToLists(string SItem)
        {
            comboBoxVar1.Items.Add(SItem);
            comboBoxVar2.Items.Add(SItem);
            comboBoxVar3.Items.Add(SItem);
        }

        /// <summary>
        /// Removes the first matching legend from each of the three lists.
        /// </summary>
        public void RemoveItemFromLists(string SItem)
        {
            comboBoxVar1.Items.Remove(SItem);
            comboBoxVar2.Items.Remove(SItem);
            comboBoxVar3.Items.Remove(SItem);
        }

        private void calculateAccordingToFunction()
        {
            // The time box starts with the X value of the last sample; only the Cursor readout
            // replaces it.
            textBoxFunctionsTime.Text = axChartFX1.get_Xvalue(axChartFX1.NValues - 1).ToString();

            // The readout is chosen by the function box's text. Except in the Cursor readout, a
            // variable list with empty text leaves its value box with its previous contents.
            if (comboBoxFunctions.Text == "None")
            {
                textBoxVal1.Text = "";
                textBoxVal2.Text = "";
                textBoxVal3.Text = "";
                return;
            }

            if (comboBoxFunctions.Text == "Min")
            {
                if (comboBoxVar1.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar1.SelectedIndex, out d, true);
                    textBoxVal1.Text = d.ToString();
                }

                if (comboBoxVar2.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar2.SelectedIndex, out d, true);
                    textBoxVal2.Text = d.ToString();
                }

                if (comboBoxVar3.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar3.SelectedIndex, out d, true);
                    textBoxVal3.Text = d.ToString();
                }
            }

            else if (comboBoxFunctions.Text == "Max")
            {
                if (comboBoxVar1.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar1.SelectedIndex, out d, false);
                    textBoxVal1.Text = d.ToString();
                }

                if (comboBoxVar2.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar2.SelectedIndex, out d, false);
                    textBoxVal2.Text = d.ToString();
                }

                if (comboBoxVar3.Text != "")
                {
                    double d;
                    getEdgeVal((short)comboBoxVar3.SelectedIndex, out d, false);
                    textBoxVal3.Text = d.ToString();
                }
            }

            else if (comboBoxFunctions.Text == "Cursor")
            {
                // With no cursor line, the three value boxes and the time box keep their current
                // contents.
                if (axChartFX1.ConstantLine.Count > 0)
                {
                    // The cursor's X value is mapped back to a sample index by dividing by the
                    // sample gap and TimeScale, truncated toward zero. X 3.5 with gap 1 and
                    // TimeScale 0.5 gives index 7, and the time box then shows the X value of that
                    // sample.
                    int idx = (int)(axChartFX1.ConstantLine[(short)0].Value / axChartFX1.GetSampleGap() / axChartFX1.TimeScale);

                    // A ChartManager.CHART_HIDDEN Y marks an empty sample at that index, and the box is
                    // blanked rather than showing the number.
                    if (comboBoxVar1.Text != "" && ChartManager.CHART_HIDDEN != axChartFX1.Series[(short)comboBoxVar1.SelectedIndex].get_Yvalue(idx))
                    {
                        textBoxVal1.Text = axChartFX1.Series[(short)comboBoxVar1.SelectedIndex].get_Yvalue(idx).ToString();
                    }
                    else
                    {
                        textBoxVal1.Text = "";
                    }

                    if (comboBoxVar2.Text != "" && ChartManager.CHART_HIDDEN != axChartFX1.Series[(short)comboBoxVar2.SelectedIndex].get_Yvalue(idx))
                    {
                        textBoxVal2.Text = axChartFX1.Series[(short)comboBoxVar2.SelectedIndex].get_Yvalue(idx).ToString();
                    }
                    else
                    {
                        textBoxVal2.Text = "";
                    }

                    if (comboBoxVar3.Text != "" && ChartManager.CHART_HIDDEN != axChartFX1.Series[(short)comboBoxVar3.SelectedIndex].get_Yvalue(idx))
                    {
                        textBoxVal3.Text = axChartFX1.Series[(short)comboBoxVar3.SelectedIndex].get_Yvalue(idx).ToString();
                    }
                    else
                    {
                        textBoxVal3.Text = "";
                    }

                    textBoxFunctionsTime.Text = axChartFX1.get_Xvalue(idx).ToString();
                }
            }
            else if (comboBoxFunctions.Text == "Average")
            {
                if (comboBoxVar1.Text != "")
                {
                    double d;
                    CalcAverage((short)comboBoxVar1.SelectedIndex, out d);
                    textBoxVal1.Text = d.ToString();
                }

                if (comboBoxVar2.Text != "")
                {
                    double d;
                    CalcAverage((short)comboBoxVar2.SelectedIndex, out  d);
                    textBoxVal2.Text = d.ToString();
                }

                if (comboBoxVar3.Text != "")
                {
                    double d;
                    CalcAverage((short)comboBoxVar3.SelectedIndex, out  d);
                    textBoxVal3.Text = d.ToString();
                }
            }

            else if (comboBoxFunctions.Text == "Peak to Peak")
            {
                if (comboBoxVar1.Text != "")
                {
                    double d;
                    CalcPeakToPeak((short)comboBoxVar1.SelectedIndex, out d);
                    textBoxVal1.Text = d.ToString();
                }

                if (comboBoxVar2.Text != "")
                {
                    double d;
                    CalcPeakToPeak((short)comboBoxVar2.SelectedIndex, out  d);
                    textBoxVal2.Text = d.ToString();
                }

                if (comboBoxVar3.Text != "")
                {
                    double d;
                    CalcPeakToPeak((short)comboBoxVar3.SelectedIndex, out  d);
                    textBoxVal3.Text = d.ToString();
                }
            }
            else if (comboBoxFunctions.Text == "STD")
            {
                if (comboBoxVar1.Text != "")
                {
                    double d;
                    CalcSTD((short)comboBoxVar1.SelectedIndex, out d);
                    textBoxVal1.Text = d.ToString();
                }

                if (comboBoxVar2.Text != "")
                {
                    double d;
                    CalcSTD((short)comboBoxVar2.SelectedIndex, out  d);
                    textBoxVal2.Text = d.ToString();
                }

                if (comboBoxVar3.Text != "")
                {
                    double d;
                    CalcSTD((short)comboBoxVar3.SelectedIndex, out  d);
                    textBoxVal3.Text = d.ToString();
                }
            }
        }

        private void CalcSTD(short seriesIdx, out double val)
        {
            int numOfValues = axChartFX1.NValues;
            double avg;

            // Uses CalcAverage's mean of the non-hidden samples, then sums the squared deviations
            // over the same samples.
            CalcAverage(seriesIdx, out avg);
            double sum = 0;
            int relevant = 0;
            for (int j = 0; j < numOfValues; j++)
            {
                double yValue = axChartFX1.Series[seriesIdx].get_Yvalue(j);
                if (yValue == ChartManager.CHART_HIDDEN)
                    continue;
                relevant++;

                sum += Math.Pow((yValue - avg), 2.0);
            }

            double sqrtOfSum = Math.Sqrt(sum);
            // Sample standard deviation: square root of the summed squared deviations divided by
            // the square root of (n - 1); e.g. values 1, 2, 3 give sum 2 and result 1. As in the
            // other statistics, ChartManager.CHART_HIDDEN entries are left out, and not counted in n.
            val = sqrtOfSum / Math.Sqrt(((double)(relevant - 1)));
        }

        private void CalcPeakToPeak(short seriesIdx, out double val)
        {
            // E.g. samples -2, CHART_HIDDEN, 5 give max 5, min -2 and a result of 7. If every
            // sample is hidden, neither bound moves and the result is -20000000.
            double min = 10000000;
            double max = -10000000;

            for (int i = 0; i < axChartFX1.NValues; i++)
            {
                double valueToCompare;
                // ChartManager.CHART_HIDDEN entries are not counted as data. Min and max start at plus and
                // minus ten million, so values beyond that range never replace the start values.
                if ((valueToCompare = axChartFX1.Series[seriesIdx].get_Yvalue(i)) != ChartManager.CHART_HIDDEN)
                {
                    max = (valueToCompare > max) ? valueToCompare : max;
                    min = (valueToCompare < min) ? valueToCompare : min;
                }
            }

            val = max - min;
        }


        private void CalcAverage(short seriesIdx, out double val)
        {
            // If every sample is hidden, the sum stays 0 and the divisor is 0, so the double
            // division gives NaN.
            val = 0;
            int nonRelevant = 0;
            for (int i = 0; i < axChartFX1.NValues; i++)
            {
                if (ChartManager.CHART_HIDDEN != axChartFX1.Series[seriesIdx].get_Yvalue(i))
                {
                    val += axChartFX1.Series[seriesIdx].get_Yvalue(i);
                }
                else
                {
                    nonRelevant++;
                }
            }

            // ChartManager.CHART_HIDDEN entries are skipped and left out of the divisor, so the average uses
            // only real samples; e.g. 2, CHART_HIDDEN, 4 gives 6 / 2 = 3.
            val /= (axChartFX1.NValues - nonRelevant);
        }

        /// <summary>
        /// Scans every sample of the series for the largest value (minimum false) or the smallest
        /// value (minimum true), skipping ChartManager.CHART_HIDDEN. The minimum search starts at
        /// 10000000, so with no sample below that the result stays 10000000; e.g. samples 4, -1, 9
        /// give -1.
        /// </summary>
        private void getEdgeVal(short seriesIdx, out double val, bool minimum)
        {
            const bool MIN = true;
            if (!minimum)  // maximum
            {
                // Starting value for the maximum search; points equal to ChartManager.CHART_HIDDEN are
                // skipped because they mark empty samples.
                val = -10000000;
                for (int i = 0; i < axChartFX1.NValues; i++)
                {
                    if (axChartFX1.Series[seriesIdx].get_Yvalue(i) > val && axChartFX1.Series[seriesIdx].get_Yvalue(i) != ChartManager.CHART_HIDDEN)
                    {
                        val = axChartFX1.Series[seriesIdx].get_Yvalue(i);
                    }
                }
            }
            else if (minimum == MIN) // minimum
            {
                val = 10000000;
                for (int i = 0; i < axChartFX1.NValues; i++)
                {
                    if (axChartFX1.Series[seriesIdx].get_Yvalue(i) < val && axChartFX1.Series[seriesIdx].get_Yvalue(i) != ChartManager.CHART_HIDDEN)
                    {
                        val = axChartFX1.Series[seriesIdx].get_Yvalue(i);
                    }
                }
            }
            else // none
            {
                val = ushort.MaxValue;
            }
        }

        private void comboBoxFunctions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calculateAccordingToFunction();
        }

        private void comboBoxVar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            calculateAccordingToFunction();
        }

        /// <summary>
        /// Draws each variable-list item in the colour of the series with the same index;
        /// ColorTranslator.FromWin32 converts the chart's Win32 colour value. Any failure, such as
        /// an index with no matching series, is swallowed and that item is left undrawn.
        /// </summary>
        private void comboBoxVar_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index != -1)
            {
                try
                {
                    string text = (string)((ComboBox)sender).Items[e.Index];
                    Font f = ((ComboBox)sender).Font;
                    Color c = ColorTranslator.FromWin32((int)axChartFX1.Series[(short)e.Index].Color);
                    using (Brush b = new SolidBrush(c))
                        e.Graphics.DrawString(text, f, b, e.Bounds);
                }
                catch { }
            }
        }

        // Intillisense Manager     

        private void listBoxIntellisense_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key pressed in the completion list sends focus back to the script editor.
            CurrentScriptManager.Focus();
        }

        private void listBoxIntellisense_DoubleClick(object sender, System.EventArgs e)
        {

            // Only a single selected item is inserted. wordMatched is set just for the selectItem
            // call so the replacement runs, and it is reset after the list is hidden.
            if (listBoxIntellisense.SelectedItems.Count == 1)
            {
                wordMatched = true;
                selectItem();

                listBoxIntellisense.Hide();
                CurrentScriptManager.Focus();
                wordMatched = false;
            }
        }

        private void listBoxIntellisense_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CurrentScriptManager.Focus();
            showIntellisenseToolTip(true);
        }

        /// <summary>
        /// Replaces the word being typed, the typed.Length characters before the caret, with the
        /// selected completion, and puts the caret after it. E.g. text 'ab pr', caret 5, typed
        /// 'pr': start 3, end 5, and the item 'print' gives 'ab print' with the caret at 8. The
        /// tooltip is hidden whether or not a replacement happened.
        /// </summary>
        private void selectItem()
        {
            if (wordMatched)
            {
                int start = CurrentScriptManager.SelectionStart - typed.Length;
                int end = CurrentScriptManager.SelectionStart;

                if (end >= CurrentScriptManager.Text.Length)
                {
                    end = CurrentScriptManager.Text.Length;
                }

                string firstPart = CurrentScriptManager.Text.Substring(0, start);
                string middlePart = listBoxIntellisense.SelectedItem.ToString();
                string lastPart = CurrentScriptManager.Text.Substring(end, CurrentScriptManager.Text.Length - end);

                CurrentScriptManager.Text = firstPart + middlePart + lastPart;

                CurrentScriptManager.SelectionStart = firstPart.Length + middlePart.Length;
            }
            showIntellisenseToolTip(false);
        }

        /// <summary>
        /// Walks back from the caret one character at a time, stopping after a space or newline or
        /// at the start of the text. It then reverses the collected characters and trims the
        /// delimiter. E.g. 'set ab' with the caret at 6 collects 'b', 'a', ' ', reverses them to '
        /// ab' and returns 'ab'. With the caret at 0 or 1 nothing is collected.
        /// </summary>
        private string getLastWord()
        {
            string lastWord = "";

            int position = CurrentScriptManager.SelectionStart;

            if (position > 1)
            {
                string charToAppend = "";
                char l = '\0';

                while (l != ' ' && l != '\n' && position > 0)
                {
                    position--;
                    charToAppend = CurrentScriptManager.Text.Substring(position, 1);
                    l = charToAppend[0];
                    lastWord += l;
                }

                char[] carArray = lastWord.ToCharArray();

                Array.Reverse(carArray);

                lastWord = new string(carArray);
            }

            return lastWord.Trim();
        }

        /// <summary>
        /// When show is false the tooltip is hidden. Otherwise it is filled from the selected
        /// GListBoxItem and placed just right of the completion list, level with the selected row.
        /// </summary>
        private void showIntellisenseToolTip(bool show)
        {
            if (!show)
            {
                textBoxTooltip.Hide();
            }
            else if (show)
            {
                string lastWord = getLastWord();

                textBoxTooltip.Text = ((CALDEVIA.SEP_HMI.Intillisense.GListBoxItem)listBoxIntellisense.SelectedItem).ToolTip;

                Rectangle selectedItemRect = listBoxIntellisense.GetItemRectangle(listBoxIntellisense.SelectedIndex);

                int y = selectedItemRect.Top;

                textBoxTooltip.Location = new Point(listBoxIntellisense.Right, y + listBoxIntellisense.Top);
                // The width is estimated at 7 pixels per character. Past 300 pixels it is capped,
                // and the height becomes 15 pixels per whole 29 characters. E.g. 100 characters:
                // width 700 is capped to 300, giving 3 lines and height 45.
                textBoxTooltip.Size = new Size(textBoxTooltip.Text.Length * 7, 20);

                if (textBoxTooltip.Width > 300)
                {
                    textBoxTooltip.Width = 300;
                    int lines = 0;

                    lines = textBoxTooltip.Text.Length / 29;

                    textBoxTooltip.Height = lines * 15;
                }
                textBoxTooltip.Visible = true;
                textBoxTooltip.BringToFront();
                textBoxTooltip.Show();

            }

        }

        // Hanler for buttons on FunctionKeys toolbar
        private void toolBarFuncKeys_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The action depends on the button's position: position 0 opens ScriptAssignForm
            // modally, and positions 1 to 10 run script slots 0 to 9. Reordering the toolbar
            // buttons changes which slot each button runs.
            switch (toolBarFuncKeys.Buttons.IndexOf(e.Button))
            {
                case 0:  // Assign functions
                    ScriptAssignForm fkf = new ScriptAssignForm();
                    fkf.ShowDialog();
                    break;
                case 1:
                    handleScriptButton(0);
                    break;
                case 2:
                    handleScriptButton(1);
                    break;
                case 3:
                    handleScriptButton(2);
                    break;
                case 4:
                    handleScriptButton(3);
                    break;
                case 5:
                    handleScriptButton(4);
                    break;
                case 6:
                    handleScriptButton(5);
                    break;
                case 7:
                    handleScriptButton(6);
                    break;
                case 8:
                    handleScriptButton(7);
                    break;
                case 9:
                    handleScriptButton(8);
                    break;
                case 10:
                    handleScriptButton(9);
                    break;
                default:
                    break;
            }
        }

        // Handler for the buttons on the Main Toolbar
        private void toolBarConnection_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatch by button position: 1 toggles the connection and 2 opens the connection
            // settings, while position 0 and other positions do nothing.
            switch (toolBarConnection.Buttons.IndexOf(e.Button))
            {
                case 0:
                    break;
                case 1:
                    // Toggle online/offline connection
                    OnlineOffline();
                    break;
                case 2:
                    //connection settings
                    AppBase.app.Settings();
                    break;
                default:
                    break;
            }
        }

        // Handler for ignite toolbar buttons
        private void toolBarIgnite_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (toolBarIgnite.Buttons.IndexOf(e.Button))
            {
                case 0: // Select Ignite
                    SetIgnitePath();
                    break;
                case 1: // launch ignite
                    // A Tag of "1" marks online mode. After LaunchIgnite returns, OnlineOffline is
                    // called once more, whether or not it was called before the launch.
                    if (toolBarButtonOfflineOnline.Tag.ToString() == "1")   // check if in online mode
                        OnlineOffline();    // if yes then make sure to disconnect the COM port in order to give Ignte access to it
                    LaunchIgnite();
                    OnlineOffline();
                    break;
                default:
                    break;
            }
        }
	}
}
