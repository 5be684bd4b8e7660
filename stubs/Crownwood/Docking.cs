// Stand-in for the Crownwood.Magic docking library (Docking part), which can't be had here:
// only the members SEPLink calls. Panes are panels with a caption, docked at the form's edges
// with splitters; the layout file is plain XML listing the shown zones, their panes and sizes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking
{
	/// <summary>Where a pane is docked.</summary>
	public enum State
	{
		DockTop,
		DockBottom,
		DockLeft,
		DockRight
	}

	/// <summary>A control the docking manager can show as a pane.</summary>
	public class Content
	{
		private Control _control;
		private string _title;
		private ImageList _imageList;
		private int _imageIndex;
		private Size _autoHideSize = new Size(150, 150);
		internal WindowContent Window;

		internal Content(Control control, string title, ImageList imageList, int imageIndex)
		{
			_control = control;
			_title = title;
			_imageList = imageList;
			_imageIndex = imageIndex;
		}

		internal Control Control
		{
			get { return _control; }
		}

		internal string Title
		{
			get { return _title; }
		}

		internal ImageList ImageList
		{
			get { return _imageList; }
		}

		internal int ImageIndex
		{
			get { return _imageIndex; }
		}

		/// <summary>Size the pane takes when it slides out from auto-hide (kept, not used here).</summary>
		public Size AutoHideSize
		{
			get { return _autoHideSize; }
			set { _autoHideSize = value; }
		}
	}

	public class ContentCollection
	{
		private List<Content> _list = new List<Content>();

		public Content Add(Control control, string title, ImageList imageList, int imageIndex)
		{
			Content c = new Content(control, title, imageList, imageIndex);
			_list.Add(c);
			return c;
		}

		internal int Count
		{
			get { return _list.Count; }
		}

		internal Content this[int index]
		{
			get { return _list[index]; }
		}

		internal Content Find(string title)
		{
			foreach (Content c in _list)
				if (c.Title == title)
					return c;
			return null;
		}
	}

	/// <summary>A pane: a caption with the content's title above the content's control.</summary>
	public class WindowContent : Panel
	{
		private Content _content;
		internal Zone Zone;

		internal WindowContent(Content content)
		{
			_content = content;
			Label caption = new Label();
			caption.Dock = DockStyle.Top;
			caption.Height = 18;
			caption.BackColor = SystemColors.ActiveCaption;
			caption.ForeColor = SystemColors.ActiveCaptionText;
			caption.Text = "     " + content.Title;
			caption.TextAlign = ContentAlignment.MiddleLeft;
			if (content.ImageList != null && content.ImageIndex >= 0 && content.ImageIndex < content.ImageList.Images.Count)
			{
				caption.ImageList = content.ImageList;
				caption.ImageIndex = content.ImageIndex;
				caption.ImageAlign = ContentAlignment.MiddleLeft;
			}
			content.Control.Dock = DockStyle.Fill;
			Controls.Add(content.Control);
			Controls.Add(caption);
			content.Control.Visible = true;
			content.Window = this;
		}

		internal Content Content
		{
			get { return _content; }
		}

		/// <summary>The zone (docked strip at a form edge) that holds this pane.</summary>
		public Zone ParentZone
		{
			get { return Zone; }
		}
	}

	/// <summary>
	/// A strip docked at one edge of the form holding one or more panes side by side (top/bottom
	/// zones) or one above the other (left/right zones), with splitters between them.
	/// </summary>
	public class Zone : Panel
	{
		private State _state;
		internal List<WindowContent> Windows = new List<WindowContent>();
		internal Splitter EdgeSplitter = new Splitter();

		internal Zone(State state)
		{
			_state = state;
			Dock = DockOf(state);
			EdgeSplitter.Dock = Dock;
			EdgeSplitter.MinSize = 20;
			Size = new Size(150, 150);
		}

		internal State State
		{
			get { return _state; }
		}

		internal static DockStyle DockOf(State state)
		{
			switch (state)
			{
				case State.DockTop: return DockStyle.Top;
				case State.DockBottom: return DockStyle.Bottom;
				case State.DockLeft: return DockStyle.Left;
				default: return DockStyle.Right;
			}
		}

		private bool Across
		{
			get { return _state == State.DockTop || _state == State.DockBottom; }
		}

		/// <summary>Inserts a pane; a new pane after the first takes an even share of the zone.</summary>
		internal void Insert(int index, WindowContent window, int zoneLength)
		{
			if (index < 0 || index > Windows.Count)
				index = Windows.Count;
			window.Zone = this;
			int share = zoneLength / (Windows.Count + 1);
			window.Size = new Size(share, share);
			Windows.Insert(index, window);
			Arrange();
		}

		internal void Remove(WindowContent window)
		{
			Windows.Remove(window);
			window.Zone = null;
			Arrange();
		}

		/// <summary>The first pane fills the zone, the others dock at its far side with a splitter each.</summary>
		internal void Arrange()
		{
			SuspendLayout();
			Controls.Clear();
			for (int i = 0; i < Windows.Count; i++)
			{
				WindowContent w = Windows[i];
				if (i == 0)
				{
					w.Dock = DockStyle.Fill;
				}
				else
				{
					Splitter s = new Splitter();
					s.Dock = Across ? DockStyle.Right : DockStyle.Bottom;
					s.MinSize = 20;
					Controls.Add(s);
					w.Dock = s.Dock;
				}
				Controls.Add(w);
			}
			ResumeLayout(true);
		}
	}

	/// <summary>
	/// Docks panes around an inner control (the form's filler) and inside an outer control
	/// (the status bar) of the hosting form.
	/// </summary>
	public class DockingManager
	{
		private Form _container;
		private VisualStyle _style;
		private ContentCollection _contents = new ContentCollection();
		private List<Zone> _zones = new List<Zone>();
		private Control _innerControl;
		private Control _outerControl;
		private bool _showCaptionToolTips;
		private bool _paintAsItems;
		private bool _allowDrop;
		private bool _autoResizeHandles;
		private bool _dockingShortcuts;

		public DockingManager(Form container, VisualStyle vs)
		{
			_container = container;
			_style = vs;
		}

		public ContentCollection Contents
		{
			get { return _contents; }
		}

		public bool ShowCaptionToolTips
		{
			get { return _showCaptionToolTips; }
			set { _showCaptionToolTips = value; }
		}

		public bool PaintAsItems
		{
			get { return _paintAsItems; }
			set { _paintAsItems = value; }
		}

		public bool AllowDrop
		{
			get { return _allowDrop; }
			set { _allowDrop = value; }
		}

		public bool AutoResizeHandles
		{
			get { return _autoResizeHandles; }
			set { _autoResizeHandles = value; }
		}

		public bool DockingShortcuts
		{
			get { return _dockingShortcuts; }
			set { _dockingShortcuts = value; }
		}

		/// <summary>Control filling the space the panes leave; panes never dock inside it.</summary>
		public Control InnerControl
		{
			get { return _innerControl; }
			set { _innerControl = value; Apply(); }
		}

		/// <summary>Control that stays outside all panes (docked before them).</summary>
		public Control OuterControl
		{
			get { return _outerControl; }
			set { _outerControl = value; Apply(); }
		}

		/// <summary>Docks the content in a new zone at the given form edge, inside the zones already shown.</summary>
		public WindowContent AddContentWithState(Content c, State newState)
		{
			Detach(c);
			Zone zone = new Zone(newState);
			_zones.Add(zone);
			WindowContent window = new WindowContent(c);
			zone.Insert(0, window, 0);
			Apply();
			return window;
		}

		/// <summary>Shows the content as a pane in an existing zone at position index.</summary>
		public WindowContent AddContentToZone(Content c, Zone z, int index)
		{
			Detach(c);
			WindowContent window = new WindowContent(c);
			bool across = z.State == State.DockTop || z.State == State.DockBottom;
			z.Insert(index, window, across ? _container.ClientSize.Width : z.Height);
			Apply();
			return window;
		}

		/// <summary>Hides every pane; the inner control then fills the form.</summary>
		public void HideAllContents()
		{
			for (int i = 0; i < _contents.Count; i++)
				Detach(_contents[i]);
			Apply();
		}

		/// <summary>Writes the shown zones (edge, size) and their panes (title, size), outermost zone first.</summary>
		public void SaveConfigToFile(string filename)
		{
			XmlTextWriter w = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
			try
			{
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
				w.WriteStartElement("DockingConfig");
				foreach (Zone z in _zones)
				{
					w.WriteStartElement("Zone");
					w.WriteAttributeString("State", z.State.ToString());
					w.WriteAttributeString("Width", z.Width.ToString());
					w.WriteAttributeString("Height", z.Height.ToString());
					foreach (WindowContent wc in z.Windows)
					{
						w.WriteStartElement("Pane");
						w.WriteAttributeString("Title", wc.Content.Title);
						w.WriteAttributeString("Width", wc.Width.ToString());
						w.WriteAttributeString("Height", wc.Height.ToString());
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndDocument();
			}
			finally
			{
				w.Close();
			}
		}

		/// <summary>Rebuilds the layout a SaveConfigToFile wrote; panes not listed are hidden.</summary>
		public void LoadConfigFromFile(string filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);

			_container.SuspendLayout();
			for (int i = 0; i < _contents.Count; i++)
				Detach(_contents[i]);
			foreach (XmlElement ze in doc.DocumentElement.SelectNodes("Zone"))
			{
				Zone zone = new Zone((State)Enum.Parse(typeof(State), ze.GetAttribute("State")));
				foreach (XmlElement pe in ze.SelectNodes("Pane"))
				{
					Content c = _contents.Find(pe.GetAttribute("Title"));
					if (c == null || c.Window != null)
						continue;
					WindowContent window = new WindowContent(c);
					zone.Insert(zone.Windows.Count, window, 0);
					window.Size = new Size(int.Parse(pe.GetAttribute("Width")), int.Parse(pe.GetAttribute("Height")));
				}
				if (zone.Windows.Count == 0)
					continue;
				zone.Size = new Size(int.Parse(ze.GetAttribute("Width")), int.Parse(ze.GetAttribute("Height")));
				_zones.Add(zone);
			}
			Apply();
			_container.ResumeLayout(true);
		}

		/// <summary>Takes a content's pane out of its zone; an emptied zone leaves the form.</summary>
		private void Detach(Content c)
		{
			WindowContent window = c.Window;
			if (window == null)
				return;
			Zone zone = window.Zone;
			c.Window = null;
			window.Controls.Remove(c.Control);
			if (zone == null)
				return;
			zone.Remove(window);
			if (zone.Windows.Count == 0)
			{
				_zones.Remove(zone);
				_container.Controls.Remove(zone.EdgeSplitter);
				_container.Controls.Remove(zone);
			}
		}

		/// <summary>
		/// Puts the form's children in docking order: the inner control, then the zones from the
		/// innermost out (each after its splitter), all just before the outer control.
		/// </summary>
		private void Apply()
		{
			List<Control> ours = new List<Control>();
			if (_innerControl != null && _innerControl.Parent == _container)
				ours.Add(_innerControl);
			for (int i = _zones.Count - 1; i >= 0; i--)
			{
				Zone z = _zones[i];
				if (z.Parent != _container)
				{
					_container.Controls.Add(z.EdgeSplitter);
					_container.Controls.Add(z);
				}
				ours.Add(z.EdgeSplitter);
				ours.Add(z);
			}

			List<Control> order = new List<Control>();
			bool placed = false;
			foreach (Control c in _container.Controls)
			{
				if (ours.Contains(c))
					continue;
				if (c == _outerControl)
				{
					order.AddRange(ours);
					placed = true;
				}
				order.Add(c);
			}
			if (!placed)
				order.AddRange(ours);

			_container.SuspendLayout();
			for (int i = 0; i < order.Count; i++)
				_container.Controls.SetChildIndex(order[i], i);
			_container.ResumeLayout(true);
		}
	}
}
