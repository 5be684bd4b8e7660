// Stand-in for the ChartFX chart object, which can't be had here: a plain object the AxHost stand-in creates for
// the chart's class id. It keeps the data SEPLink reads back (series X/Y values, legend, visibility, colour; axis
// ranges; constant lines; commands and toolbar) and computes from it: scale, hit test and pixel/value mapping.
// Its ChartView draws it and raises the mouse and command events on the sink the host connects.
// The members it only stores are in ChartFXClass.Stored.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ChartfxLib
{
	[Guid("608e8b11-3690-11d1-8fd4-00aa00bd091c")]
	internal partial class ChartFXClass : IChartFX, AxHost.IStandInOcx
	{
		/// <summary>Y values at or above this are hidden points (the program writes 1e308 to hide a point).</summary>
		internal const double Hidden = 1e308;
		/// <summary>Pixels from a line or point that still count as a hit.</summary>
		private const int HitTolerance = 3;

		internal readonly List<SeriesData> series = new List<SeriesData>();
		internal readonly List<ConstData> constants = new List<ConstData>();
		private readonly AxisData[] axes = { new AxisData(), new AxisData(), new AxisData() };
		private readonly AxisData noAxis = new AxisData();
		private readonly SfxBar.CommandBar commands = new SfxBar.CommandBar();
		private readonly SfxBar.ToolBar toolBar = new SfxBar.ToolBar();
		private readonly SfxBar.ToolBar menuBar = new SfxBar.ToolBar();
		private readonly DataEditorData dataEditor = new DataEditorData();
		private readonly ChartView view;
		private _ChartFXEvents sink;
		private int nValues;
		/// <summary>Set when series are (re)opened; CloseData then recalculates the scale unless RecalcScale ran since.</summary>
		private bool scaleDirty;
		private string tipMask;
		private DataSource dataSourceAdo;

		public ChartFXClass()
		{
			Enabled = true;
			axes[(int)CfxAxisIndex.cfxXAxis].Max = 10;
			axes[(int)CfxAxisIndex.cfxYAxis].Max = 10;
			view = new ChartView(this);
			foreach (AxisData axis in axes)
				axis.Changed = Changed;
			toolBar.Changed = view.SyncToolBar;
			commands.Changed = view.SyncToolBar;
		}

		#region host
		public Control View
		{
			get { return view; }
		}

		public void Advise(object sink)
		{
			this.sink = (_ChartFXEvents)sink;
		}

		public void Unadvise(object sink)
		{
			if (this.sink == sink)
				this.sink = null;
		}

		private void Changed()
		{
			view.Invalidate();
		}
		#endregion host

		#region data
		public int NSeries
		{
			get { return series.Count; }
			set
			{
				if (value < 0)
					value = 0;
				while (series.Count > value)
					series.RemoveAt(series.Count - 1);
				while (series.Count < value)
					series.Add(new SeriesData(nValues));
				scaleDirty = true;
			}
		}

		/// <summary>Point count of every series; growing keeps the points, new X values are their index.</summary>
		public int NValues
		{
			get { return nValues; }
			set
			{
				nValues = Math.Max(0, value);
				foreach (SeriesData s in series)
					s.Resize(nValues);
				scaleDirty = true;
			}
		}

		public ICfxSeriesEnum Series
		{
			get { return new SeriesEnum(this); }
		}

		public ICfxAxisEnum Axis
		{
			get { return new AxisEnum(this); }
		}

		public ICfxConstEnum ConstantLine
		{
			get { return new ConstEnum(this); }
		}

		/// <summary>A series by index; an index outside gives a detached empty series (reads 0, writes are dropped).</summary>
		internal SeriesData GetSeries(int index)
		{
			return (index >= 0 && index < series.Count) ? series[index] : new SeriesData(0);
		}

		internal AxisData GetAxis(CfxAxisIndex index)
		{
			int i = (int)index;
			return (i >= 0 && i < axes.Length) ? axes[i] : noAxis;
		}

		/// <summary>Series (cfxSeries: n1 series of n2 points) or constant lines (cfxConstantLine: n1 lines; with
		/// cfxRemove: none). Legends are kept with the series, so cfxSeriesLegend changes nothing.</summary>
		public int OpenDataEx(CfxCod nType, int n1, int n2)
		{
			if ((nType & CfxCod.cfxConstantLine) != 0)
			{
				if ((nType & CfxCod.cfxRemove) != 0)
					n1 = 0;
				while (constants.Count > Math.Max(0, n1))
					constants.RemoveAt(constants.Count - 1);
				while (constants.Count < n1)
					constants.Add(new ConstData());
			}
			else if ((nType & CfxCod.cfxSeries) != 0)
			{
				NSeries = n1;
				NValues = n2;
			}
			return 0;
		}

		public bool CloseData(CfxCod nType)
		{
			if ((nType & CfxCod.cfxSeries) != 0 && scaleDirty)
				RecalcScale();
			Changed();
			return true;
		}

		/// <summary>Any mask that takes values or positions empties the chart.</summary>
		public void ClearData(CfxDataMask newVal)
		{
			if ((newVal & (CfxDataMask.cfxDataValue | CfxDataMask.cfxDataPosition | CfxDataMask.TValues)) != 0)
			{
				series.Clear();
				nValues = 0;
				scaleDirty = true;
			}
			Changed();
		}

		/// <summary>Sets the X and Y axis ranges to the visible data (hidden points left out); an empty range is
		/// widened by 1 each way; with no data the ranges stay.</summary>
		public void RecalcScale()
		{
			double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
			foreach (SeriesData s in series)
			{
				if (!s.Visible)
					continue;
				for (int i = 0; i < s.Y.Length; i++)
				{
					if (s.Y[i] >= Hidden || double.IsNaN(s.Y[i]))
						continue;
					xMin = Math.Min(xMin, s.X[i]);
					xMax = Math.Max(xMax, s.X[i]);
					yMin = Math.Min(yMin, s.Y[i]);
					yMax = Math.Max(yMax, s.Y[i]);
				}
			}
			if (xMin <= xMax)
			{
				SetRange(GetAxis(CfxAxisIndex.cfxXAxis), xMin, xMax);
				SetRange(GetAxis(CfxAxisIndex.cfxYAxis), yMin, yMax);
			}
			scaleDirty = false;
			Changed();
		}

		private static void SetRange(AxisData axis, double min, double max)
		{
			if (min == max)
			{
				min -= 1;
				max += 1;
			}
			axis.Min = min;
			axis.Max = max;
		}

		/// <summary>Chart-level values are those of the series ThisSerie (0 unless set).</summary>
		public void set_Xvalue(int index, double val)
		{
			GetSeries(ThisSerie).set_Xvalue(index, val);
		}

		public double get_Xvalue(int index)
		{
			return GetSeries(ThisSerie).get_Xvalue(index);
		}

		public void set_Value(int index, double val)
		{
			GetSeries(ThisSerie).set_Yvalue(index, val);
		}

		public double get_Value(int index)
		{
			return GetSeries(ThisSerie).get_Yvalue(index);
		}

		public void set_XValueEx(short nSerie, int nPoint, double val)
		{
			GetSeries(nSerie).set_Xvalue(nPoint, val);
		}

		public double get_XValueEx(short nSerie, int nPoint)
		{
			return GetSeries(nSerie).get_Xvalue(nPoint);
		}

		public void set_ValueEx(short nSerie, int nPoint, double val)
		{
			GetSeries(nSerie).set_Yvalue(nPoint, val);
		}

		public double get_ValueEx(short nSerie, int nPoint)
		{
			return GetSeries(nSerie).get_Yvalue(nPoint);
		}
		#endregion data

		#region mapping and hit test
		/// <summary>Pixel of a value, in the control's client coordinates, over the X axis and the Y axis ranges.</summary>
		internal PointF ToPixel(double xv, double yv)
		{
			Rectangle r = view.PlotRect;
			AxisData ax = GetAxis(CfxAxisIndex.cfxXAxis), ay = GetAxis(CfxAxisIndex.cfxYAxis);
			double px = r.Left + (xv - ax.Min) / Span(ax) * r.Width;
			double py = r.Bottom - (yv - ay.Min) / Span(ay) * r.Height;
			return new PointF((float)Math.Max(-1e6, Math.Min(1e6, px)), (float)Math.Max(-1e6, Math.Min(1e6, py)));
		}

		private static double Span(AxisData axis)
		{
			double span = axis.Max - axis.Min;
			return (span > 0) ? span : 1;
		}

		public void PixelToValue(int x, int y, out double xvalue, out double yvalue, CfxAxisIndex nYAxis)
		{
			Rectangle r = view.PlotRect;
			AxisData ax = GetAxis(CfxAxisIndex.cfxXAxis), ay = GetAxis(CfxAxisIndex.cfxYAxis);
			xvalue = ax.Min + (double)(x - r.Left) / r.Width * Span(ax);
			yvalue = ay.Min + (double)(r.Bottom - y) / r.Height * Span(ay);
		}

		public void ValueToPixel(double xvalue, double yvalue, out int x, out int y, CfxAxisIndex nYAxis)
		{
			PointF p = ToPixel(xvalue, yvalue);
			x = (int)Math.Round(p.X);
			y = (int)Math.Round(p.Y);
		}

		/// <summary>The top-most visible series with a line or point within a few pixels of (x, y) (nPoint: the
		/// nearer point of that line), else a constant line there (nSeries -1, nPoint its index), else nothing.</summary>
		public CfxHitTest HitTest(int x, int y, out short nSeries, out int nPoint)
		{
			nSeries = -1;
			nPoint = -1;
			Rectangle r = view.PlotRect;
			r.Inflate(HitTolerance, HitTolerance);
			if (!r.Contains(x, y))
				return CfxHitTest.cfxHitNone;
			for (int s = series.Count - 1; s >= 0; s--)
			{
				SeriesData data = series[s];
				if (!data.Visible)
					continue;
				PointF prev = PointF.Empty;
				bool hasPrev = false;
				for (int i = 0; i < data.Y.Length; i++)
				{
					if (data.Y[i] >= Hidden || double.IsNaN(data.Y[i]))
					{
						hasPrev = false;
						continue;
					}
					PointF p = ToPixel(data.X[i], data.Y[i]);
					PointF a = hasPrev ? prev : p;
					if (Math.Min(a.X, p.X) - HitTolerance <= x && x <= Math.Max(a.X, p.X) + HitTolerance
						&& DistanceToSegment(x, y, a, p) <= HitTolerance)
					{
						nSeries = (short)s;
						nPoint = (hasPrev && Distance(x, y, prev) < Distance(x, y, p)) ? i - 1 : i;
						return CfxHitTest.cfxHitPoint;
					}
					prev = p;
					hasPrev = true;
				}
			}
			for (int c = 0; c < constants.Count; c++)
			{
				ConstData line = constants[c];
				PointF p = (line.Axis == CfxAxisIndex.cfxXAxis) ? ToPixel(line.Value, 0) : ToPixel(0, line.Value);
				if ((line.Axis == CfxAxisIndex.cfxXAxis) ? Math.Abs(p.X - x) <= HitTolerance : Math.Abs(p.Y - y) <= HitTolerance)
				{
					nPoint = c;
					return CfxHitTest.cfxHitConstantLine;
				}
			}
			return CfxHitTest.cfxHitNone;
		}

		private static double Distance(int x, int y, PointF p)
		{
			double dx = x - p.X, dy = y - p.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		private static double DistanceToSegment(int x, int y, PointF a, PointF b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y;
			double len2 = dx * dx + dy * dy;
			if (len2 == 0)
				return Distance(x, y, a);
			double t = Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len2));
			return Distance(x, y, new PointF((float)(a.X + t * dx), (float)(a.Y + t * dy)));
		}
		#endregion mapping and hit test

		#region commands and events
		public SfxBar.CommandBar Commands
		{
			get { return commands; }
		}

		public SfxBar.ToolBar ToolBarObj
		{
			get { return toolBar; }
		}

		public SfxBar.ToolBar MenuBarObj
		{
			get { return menuBar; }
		}

		/// <summary>A two-state command flips its Checked first; commands the program added raise UserCommand,
		/// the chart's own (never added, such as 29448) InternalCommand.</summary>
		internal void RunCommand(short id)
		{
			SfxBar.CommandItem cmd = commands[id];
			if ((cmd.Style & SfxBar.CommandItemStyle.cmdTwoState) != 0)
				cmd.Checked = !cmd.Checked;
			if (sink == null)
				return;
			short nRes = 0;
			try
			{
				if (cmd.Added)
					sink.UserCommand(id, 0, ref nRes);
				else
					sink.InternalCommand(id, 0, ref nRes);
			}
			catch (Exception e)
			{
				// The ActiveX chart raises its events through COM, where an exception thrown by the program's
				// handler ends as a failed call that the chart ignores: it stops there, and the program goes on.
				Console.Error.WriteLine(e);
			}
		}

		internal void RaiseMouse(MouseButtons button, bool down, bool doubleClick, int x, int y)
		{
			if (sink == null)
				return;
			short nRes = 0;
			short sx = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, x));
			short sy = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, y));
			if (button == MouseButtons.None)
			{
				sink.MouseMoving(sx, sy, ref nRes);
				return;
			}
			short nSerie;
			int nPoint;
			if (button == MouseButtons.Left && doubleClick)
			{
				HitTest(x, y, out nSerie, out nPoint);
				sink.LButtonDblClk(sx, sy, nSerie, nPoint, ref nRes);
			}
			else if (button == MouseButtons.Left && down)
				sink.LButtonDown(sx, sy, ref nRes);
			else if (button == MouseButtons.Left)
				sink.LButtonUp(sx, sy, ref nRes);
			else if (button == MouseButtons.Right && down)
			{
				HitTest(x, y, out nSerie, out nPoint);
				sink.RButtonDown(sx, sy, nSerie, nPoint, ref nRes);
			}
		}
		#endregion commands and events

		#region other members with behaviour
		public uint hWnd
		{
			get { return view.IsHandleCreated ? (uint)view.Handle.ToInt64() : 0; }
		}

		public bool Enabled { get; set; }

		public ICfxDataEditor DataEditorObj
		{
			get { return dataEditor; }
		}

		public string TipMask
		{
			set { tipMask = value; }
		}

		public DataSource DataSourceAdo
		{
			set { dataSourceAdo = value; }
		}

		public void Refresh()
		{
			Changed();
		}
		#endregion other members with behaviour

		#region sub-objects
		internal class SeriesData : ICfxSeries
		{
			internal double[] X;
			internal double[] Y;
			private string legend = "";

			internal SeriesData(int n)
			{
				X = new double[0];
				Y = new double[0];
				Visible = true;
				Resize(n);
			}

			internal void Resize(int n)
			{
				int old = X.Length;
				Array.Resize(ref X, n);
				Array.Resize(ref Y, n);
				for (int i = old; i < n; i++)
					X[i] = i;
			}

			public string Legend
			{
				get { return legend; }
				set { legend = value ?? ""; }
			}

			public bool Visible { get; set; }

			public uint Color { get; set; }

			public void set_Xvalue(int nPoint, double val)
			{
				if (nPoint >= 0 && nPoint < X.Length)
					X[nPoint] = val;
			}

			public double get_Xvalue(int nPoint)
			{
				return (nPoint >= 0 && nPoint < X.Length) ? X[nPoint] : 0;
			}

			public void set_Yvalue(int nPoint, double val)
			{
				if (nPoint >= 0 && nPoint < Y.Length)
					Y[nPoint] = val;
			}

			public double get_Yvalue(int nPoint)
			{
				return (nPoint >= 0 && nPoint < Y.Length) ? Y[nPoint] : 0;
			}
		}

		private class SeriesEnum : ICfxSeriesEnum
		{
			private readonly ChartFXClass chart;

			public SeriesEnum(ChartFXClass chart)
			{
				this.chart = chart;
			}

			public ICfxSeries this[short index]
			{
				get { return chart.GetSeries(index); }
			}
		}

		internal class AxisData : ICfxAxis
		{
			internal Action Changed;
			private double min, max;

			public double Min
			{
				get { return min; }
				set { min = value; if (Changed != null) Changed(); }
			}

			public double Max
			{
				get { return max; }
				set { max = value; if (Changed != null) Changed(); }
			}

			public double MinorStep { get; set; }
			public CfxLineStyle GridStyle { get; set; }
			public short Decimals { get; set; }
			public string Title { get; set; }

			public void AdjustScale()
			{
			}
		}

		private class AxisEnum : ICfxAxisEnum
		{
			private readonly ChartFXClass chart;

			public AxisEnum(ChartFXClass chart)
			{
				this.chart = chart;
			}

			public ICfxAxis this[CfxAxisIndex index]
			{
				get { return chart.GetAxis(index); }
			}
		}

		internal class ConstData : ICfxConst
		{
			public CfxAxisIndex Axis { get; set; }
			public double Value { get; set; }
			public string Label { get; set; }
			public short LineWidth { get; set; }
		}

		private class ConstEnum : ICfxConstEnum
		{
			private readonly ChartFXClass chart;

			public ConstEnum(ChartFXClass chart)
			{
				this.chart = chart;
			}

			public int Count
			{
				get { return chart.constants.Count; }
			}

			/// <summary>An index outside gives a detached line, so nothing is thrown.</summary>
			public ICfxConst this[short index]
			{
				get { return (index >= 0 && index < chart.constants.Count) ? chart.constants[index] : new ConstData(); }
			}
		}

		private class DataEditorData : ICfxDataEditor
		{
			public bool AutoSize { get; set; }
			public bool Visible { get; set; }

			public void Scroll(CfxScroll wParam, int lParam, bool bRedraw)
			{
			}
		}
		#endregion sub-objects
	}
}
