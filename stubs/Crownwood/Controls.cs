// Stand-in for the Crownwood.Magic docking library (Controls part), which can't be had here:
// only the members SEPLink calls. A tab control that shows one page at a time under a strip
// of tabs drawn across its top.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Controls
{
	/// <summary>A page: a panel that holds one control filling it, with a title shown on its tab.</summary>
	public class TabPage : Panel
	{
		private string _title;

		public TabPage(string title, Control control)
		{
			_title = title;
			Dock = DockStyle.Fill;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		public string Title
		{
			get { return _title; }
			set
			{
				_title = value;
				if (Parent != null)
					Parent.Invalidate();
			}
		}
	}

	public class TabPageCollection
	{
		private TabControl _owner;
		private List<TabPage> _list = new List<TabPage>();

		internal TabPageCollection(TabControl owner)
		{
			_owner = owner;
		}

		public TabPage Add(TabPage page)
		{
			_list.Add(page);
			_owner.PageAdded(page);
			return page;
		}

		public void RemoveAt(int index)
		{
			TabPage page = _list[index];
			_list.RemoveAt(index);
			_owner.PageRemoved(page, index);
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public TabPage this[int index]
		{
			get { return _list[index]; }
		}
	}

	public class TabControl : Control
	{
		public enum VisualAppearance
		{
			MultiDocument,
			MultiForm
		}

		private const int StripHeight = 22;
		private TabPageCollection _pages;
		private int _selectedIndex = -1;
		private VisualAppearance _appearance = VisualAppearance.MultiDocument;
		private VisualStyle _style = VisualStyle.IDE;
		private bool _idePixelBorder;

		/// <summary>Raised when another page becomes the shown one.</summary>
		public event EventHandler SelectionChanged;

		public TabControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			_pages = new TabPageCollection(this);
		}

		/// <summary>The page area: below the tab strip, inside the border.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				int b = _idePixelBorder ? 1 : 0;
				return new Rectangle(b, StripHeight + 1, Math.Max(0, Width - 2 * b), Math.Max(0, Height - StripHeight - 1 - b));
			}
		}

		public TabPageCollection TabPages
		{
			get { return _pages; }
		}

		public VisualAppearance Appearance
		{
			get { return _appearance; }
			set { _appearance = value; Invalidate(); }
		}

		public VisualStyle Style
		{
			get { return _style; }
			set { _style = value; Invalidate(); }
		}

		/// <summary>Draws a one-pixel frame round the page area.</summary>
		public bool IDEPixelBorder
		{
			get { return _idePixelBorder; }
			set
			{
				_idePixelBorder = value;
				PerformLayout();
				Invalidate();
			}
		}

		/// <summary>Index of the shown page, -1 when there are none.</summary>
		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (value == _selectedIndex)
					return;
				if (value < -1 || value >= _pages.Count)
					throw new ArgumentOutOfRangeException("SelectedIndex");
				Show(value);
			}
		}

		private void Show(int index)
		{
			for (int i = 0; i < _pages.Count; i++)
				_pages[i].Visible = (i == index);
			_selectedIndex = index;
			Invalidate();
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		internal void PageAdded(TabPage page)
		{
			page.Visible = false;
			Controls.Add(page);
			if (_selectedIndex == -1)
				Show(0);
			else
				Invalidate();
		}

		/// <summary>Removing the shown page shows the one before it (or the new first one).</summary>
		internal void PageRemoved(TabPage page, int index)
		{
			Controls.Remove(page);
			if (index < _selectedIndex)
			{
				_selectedIndex--;
				Invalidate();
			}
			else if (index == _selectedIndex)
			{
				_selectedIndex = -1;
				if (_pages.Count > 0)
					Show(Math.Max(0, index - 1));
				else
					Show(-1);
			}
			else
			{
				Invalidate();
			}
		}

		private Rectangle[] TabRects(Graphics g)
		{
			Rectangle[] rects = new Rectangle[_pages.Count];
			int x = 2;
			for (int i = 0; i < _pages.Count; i++)
			{
				int w = (int)g.MeasureString(_pages[i].Title, Font).Width + 14;
				rects[i] = new Rectangle(x, 2, w, StripHeight - 2);
				x += w + 1;
			}
			return rects;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Control);
			Rectangle[] rects = TabRects(g);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			for (int i = 0; i < rects.Length; i++)
			{
				bool sel = (i == _selectedIndex);
				Rectangle r = rects[i];
				if (sel)
				{
					g.FillRectangle(SystemBrushes.Window, r.X, r.Y - 1, r.Width, r.Height + 2);
					g.DrawLine(SystemPens.ControlDark, r.Left, r.Top - 1, r.Right, r.Top - 1);
					g.DrawLine(SystemPens.ControlDark, r.Left, r.Top - 1, r.Left, r.Bottom);
					g.DrawLine(SystemPens.ControlDarkDark, r.Right, r.Top - 1, r.Right, r.Bottom);
				}
				else if (i + 1 != _selectedIndex)
				{
					g.DrawLine(SystemPens.ControlDark, r.Right, r.Top + 3, r.Right, r.Bottom - 3);
				}
				using (Font f = new Font(Font, sel ? FontStyle.Bold : FontStyle.Regular))
					g.DrawString(_pages[i].Title, f, SystemBrushes.ControlText, r, sf);
			}
			g.DrawLine(SystemPens.ControlDark, 0, StripHeight, Width, StripHeight);
			if (_idePixelBorder)
				g.DrawRectangle(SystemPens.ControlDark, 0, StripHeight, Width - 1, Height - StripHeight - 1);
		}

		/// <summary>A click on a tab (either button) shows its page and gives it the focus.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			using (Graphics g = CreateGraphics())
			{
				Rectangle[] rects = TabRects(g);
				for (int i = 0; i < rects.Length; i++)
				{
					if (rects[i].Contains(e.Location))
					{
						SelectedIndex = i;
						if (_pages[i].Controls.Count > 0)
							_pages[i].Controls[0].Focus();
						break;
					}
				}
			}
		}
	}
}
