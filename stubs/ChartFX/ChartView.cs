// Stand-in for the ChartFX chart's window, which can't be had here: it fills the AxHost stand-in and draws the
// chart object plainly: the toolbar's items as buttons (a command with sub-commands opens a menu of them), a frame
// with the axis ranges and the X axis title, the visible series as lines (hidden points break the line) and the
// constant lines. Its client coordinates are the host's, so the mouse events it raises carry host coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ChartfxLib
{
	internal class ChartView : Control
	{
		private readonly ChartFXClass chart;
		private readonly Panel bar = new Panel();
		private readonly List<Button> buttons = new List<Button>();

		public ChartView(ChartFXClass chart)
		{
			this.chart = chart;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			bar.Dock = DockStyle.Top;
			bar.Height = 28;
			bar.Visible = false;
			bar.BackColor = SystemColors.Control;
			Controls.Add(bar);
		}

		/// <summary>The plot area, in client (= host) coordinates.</summary>
		internal Rectangle PlotRect
		{
			get
			{
				int top = (bar.Visible ? bar.Height : 0) + 10;
				return new Rectangle(60, top, Math.Max(1, ClientSize.Width - 75), Math.Max(1, ClientSize.Height - top - 25));
			}
		}

		#region toolbar
		private const int ButtonHeight = 24;

		/// <summary>One button per visible toolbar item that shows a command, in rows as wide as the view; buttons
		/// are remade only when the list of commands changes, else their text and place are brought up to date.</summary>
		internal void SyncToolBar()
		{
			List<short> ids = new List<short>();
			for (int i = 0; i < chart.ToolBarObj.Items.Count; i++)
			{
				SfxBar.ToolBarItem item = chart.ToolBarObj.Items[i];
				if (item.Visible && item.CommandID != 0)
					ids.Add(item.CommandID);
			}
			bool same = ids.Count == buttons.Count;
			for (int i = 0; same && i < ids.Count; i++)
				same = (short)buttons[i].Tag == ids[i];
			if (!same)
			{
				foreach (Button b in buttons)
				{
					bar.Controls.Remove(b);
					b.Dispose();
				}
				buttons.Clear();
				foreach (short id in ids)
				{
					Button b = new Button();
					b.Tag = id;
					b.Click += OnButtonClick;
					buttons.Add(b);
					bar.Controls.Add(b);
				}
			}
			int x = 2, y = 2;
			foreach (Button b in buttons)
			{
				SfxBar.CommandItem cmd = chart.Commands[(short)b.Tag];
				string text = (cmd.Text.Length > 0) ? cmd.Text : "Menu";
				b.Text = (cmd.SubCommands.Count > 0) ? text + "..." : text;
				int width = TextRenderer.MeasureText(b.Text, b.Font).Width + 16;
				if (x > 2 && x + width > ClientSize.Width)
				{
					x = 2;
					y += ButtonHeight + 2;
				}
				b.SetBounds(x, y, width, ButtonHeight);
				x = b.Right + 2;
			}
			bar.Height = y + ButtonHeight + 2;
			bar.Visible = buttons.Count > 0;
			Invalidate();
		}

		/// <summary>The buttons are placed from their measured text: the form's auto-scaling at load, which moves and
		/// widens child controls, leaves them where they are placed.</summary>
		protected override void ScaleCore(float dx, float dy)
		{
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			SyncToolBar();
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			SfxBar.CommandItem cmd = chart.Commands[(short)b.Tag];
			if (cmd.SubCommands.Count == 0)
			{
				chart.RunCommand((short)b.Tag);
				return;
			}
			ContextMenu menu = new ContextMenu();
			foreach (short subId in cmd.SubCommands.Values)
			{
				short id = subId;
				MenuItem item = new MenuItem(chart.Commands[id].Text, delegate { chart.RunCommand(id); });
				item.Checked = chart.Commands[id].Checked;
				menu.MenuItems.Add(item);
			}
			menu.Show(b, new Point(0, b.Height));
		}
		#endregion toolbar

		#region drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle r = PlotRect;
			ICfxAxis ax = chart.Axis[CfxAxisIndex.cfxXAxis], ay = chart.Axis[CfxAxisIndex.cfxYAxis];
			g.DrawRectangle(Pens.Gray, r);
			g.DrawString(ay.Max.ToString("G5"), Font, Brushes.Black, 2, r.Top - Font.Height / 2);
			g.DrawString(ay.Min.ToString("G5"), Font, Brushes.Black, 2, r.Bottom - Font.Height / 2);
			g.DrawString(ax.Min.ToString("G5"), Font, Brushes.Black, r.Left, r.Bottom + 4);
			string xMax = ax.Max.ToString("G5");
			g.DrawString(xMax, Font, Brushes.Black, r.Right - g.MeasureString(xMax, Font).Width, r.Bottom + 4);
			if (!string.IsNullOrEmpty(ax.Title))
				g.DrawString(ax.Title, Font, Brushes.Black, r.Left + (r.Width - g.MeasureString(ax.Title, Font).Width) / 2, r.Bottom + 4);

			g.SetClip(r);
			foreach (ChartFXClass.SeriesData s in chart.series)
			{
				if (s.Visible)
					DrawSeries(g, s);
			}
			foreach (ChartFXClass.ConstData line in chart.constants)
			{
				using (Pen pen = new Pen(Color.DarkRed, Math.Max((short)1, line.LineWidth)))
				{
					if (line.Axis == CfxAxisIndex.cfxXAxis)
					{
						float x = chart.ToPixel(line.Value, 0).X;
						g.DrawLine(pen, x, r.Top, x, r.Bottom);
						g.DrawString(line.Label, Font, Brushes.DarkRed, x + 3, r.Top + 2);
					}
					else
					{
						float y = chart.ToPixel(0, line.Value).Y;
						g.DrawLine(pen, r.Left, y, r.Right, y);
						g.DrawString(line.Label, Font, Brushes.DarkRed, r.Left + 2, y + 2);
					}
				}
			}
			g.ResetClip();
		}

		/// <summary>The series colour is an OLE colour (0x00BBGGRR), as the program's readouts take it.</summary>
		private void DrawSeries(Graphics g, ChartFXClass.SeriesData s)
		{
			using (Pen pen = new Pen(ColorTranslator.FromOle((int)s.Color)))
			{
				List<PointF> run = new List<PointF>();
				for (int i = 0; i <= s.Y.Length; i++)
				{
					if (i < s.Y.Length && s.Y[i] < ChartFXClass.Hidden && !double.IsNaN(s.Y[i]))
					{
						run.Add(chart.ToPixel(s.X[i], s.Y[i]));
						continue;
					}
					if (run.Count > 1)
						g.DrawLines(pen, run.ToArray());
					else if (run.Count == 1)
						g.DrawRectangle(pen, run[0].X - 1, run[0].Y - 1, 2, 2);
					run.Clear();
				}
			}
		}
		#endregion drawing

		#region mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			chart.RaiseMouse(e.Button, true, false, e.X, e.Y);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			chart.RaiseMouse(e.Button, false, false, e.X, e.Y);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			chart.RaiseMouse(MouseButtons.None, false, false, e.X, e.Y);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			chart.RaiseMouse(e.Button, true, true, e.X, e.Y);
		}
		#endregion mouse
	}
}
