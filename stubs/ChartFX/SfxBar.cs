// Stand-in for the ChartFX command bar library (SfxBar), which can't be had here: only the members ChartManager
// uses. The chart keeps its commands (text, style, checked state, sub-commands) and its toolbar (a row of items,
// each showing one command); the stand-in chart view draws the toolbar's items as plain buttons.
using System;
using System.Collections.Generic;

namespace SfxBar
{
	[Flags]
	public enum CommandItemStyle
	{
		cmdTwoState = 0x1,
		cmdRadioButton = 0x2,
		cmdChecked = 0x4
	}

	/// <summary>The chart's commands by id. Reading an id that was never added makes it, so setting up a parent
	/// menu command (one that only holds sub-commands) needs no AddCommand.</summary>
	public class CommandBar
	{
		private readonly Dictionary<short, CommandItem> items = new Dictionary<short, CommandItem>();
		private readonly List<stdole.IPictureDisp> pictures = new List<stdole.IPictureDisp>();
		internal Action Changed;

		internal CommandBar()
		{
		}

		public void AddCommand(short id)
		{
			Get(id).Added = true;
			OnChanged();
		}

		/// <summary>Keeps the picture and returns its handle for CommandItem.Picture.</summary>
		public short AddPicture(stdole.IPictureDisp picture)
		{
			pictures.Add(picture);
			return (short)(pictures.Count - 1);
		}

		public CommandItem this[short id]
		{
			get { return Get(id); }
		}

		private CommandItem Get(short id)
		{
			CommandItem item;
			if (!items.TryGetValue(id, out item))
			{
				item = new CommandItem(this, id);
				items.Add(id, item);
			}
			return item;
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed();
		}
	}

	public class CommandItem
	{
		private readonly CommandBar owner;
		private string text = "";
		private bool isChecked;
		private CommandItemStyle style;
		private short picture = -1;
		/// <summary>Sub-command ids by menu position.</summary>
		internal readonly SortedList<short, short> SubCommands = new SortedList<short, short>();
		/// <summary>True when the program added it with AddCommand (a user command); the others are the chart's own.</summary>
		internal bool Added;
		internal readonly short ID;

		internal CommandItem(CommandBar owner, short id)
		{
			this.owner = owner;
			ID = id;
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; owner.OnChanged(); }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; owner.OnChanged(); }
		}

		public CommandItemStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public short Picture
		{
			get { return picture; }
			set { picture = value; }
		}

		public void set_SubCommandID(short position, short id)
		{
			SubCommands[position] = id;
			owner.OnChanged();
		}
	}

	/// <summary>A row of items; each item shows the command with its CommandID (0 = an empty slot).</summary>
	public class ToolBar
	{
		internal readonly List<ToolBarItem> Items = new List<ToolBarItem>();
		private readonly ToolBarItem outside;
		internal Action Changed;

		internal ToolBar()
		{
			outside = new ToolBarItem(this);
		}

		/// <summary>Inserts count empty items at index, padding with empty items up to index.</summary>
		public void AddItems(int count, int index)
		{
			if (index < 0)
				index = 0;
			while (Items.Count < index)
				Items.Add(new ToolBarItem(this));
			for (int i = 0; i < count; i++)
				Items.Insert(index, new ToolBarItem(this));
			OnChanged();
		}

		/// <summary>Removes count items from index; what lies outside the row is ignored.</summary>
		public void RemoveItems(int count, int index)
		{
			if (index < 0 || index >= Items.Count || count <= 0)
				return;
			Items.RemoveRange(index, Math.Min(count, Items.Count - index));
			OnChanged();
		}

		/// <summary>An index outside the row gives a detached item, so nothing is thrown.</summary>
		public ToolBarItem this[int index]
		{
			get { return (index >= 0 && index < Items.Count) ? Items[index] : outside; }
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed();
		}
	}

	public class ToolBarItem
	{
		private readonly ToolBar owner;
		private short commandID;
		private bool visible = true;

		internal ToolBarItem(ToolBar owner)
		{
			this.owner = owner;
		}

		public short CommandID
		{
			get { return commandID; }
			set { commandID = value; owner.OnChanged(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; owner.OnChanged(); }
		}
	}
}
