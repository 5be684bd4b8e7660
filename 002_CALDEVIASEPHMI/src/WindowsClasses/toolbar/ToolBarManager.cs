using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.WindowsClasses.toolbar
{
	/// <summary>
	/// Holds a form's toolbars in a strip along the top of the form, side by side in the order
	/// they were added, starting a new row when the form is too narrow for the next one.
	/// </summary>
	public class ToolBarManager
	{
		private Form _form;
		private Panel _dockArea;
		private ArrayList _controls = new ArrayList();
		private bool _arranging = false;

		public ToolBarManager(Form form)
		{
			_form = form;
			_dockArea = new Panel();
			_dockArea.Dock = DockStyle.Top;
			_dockArea.Height = 0;
			_dockArea.Resize += new EventHandler(DockArea_Resize);
			_form.Controls.Add(_dockArea);
		}

		/// <summary>
		/// Puts the control at the end of the strip. A toolbar is kept to one row of buttons.
		/// </summary>
		public void AddControl(Control control)
		{
			if(_controls.Contains(control))
				return;
			ToolBar toolBar = control as ToolBar;
			if(toolBar != null)
				toolBar.Wrappable = false;
			control.Dock = DockStyle.None;
			_controls.Add(control);
			_dockArea.Controls.Add(control);
			// Last in the form's z-order is docked first, so the strip spans the whole width of
			// the form above everything else docked there.
			_form.Controls.SetChildIndex(_dockArea, _form.Controls.Count - 1);
			Arrange();
		}

		/// <summary>
		/// Takes the control out of the strip (and off the form).
		/// </summary>
		public void RemoveControl(Control control)
		{
			if(!_controls.Contains(control))
				return;
			_controls.Remove(control);
			_dockArea.Controls.Remove(control);
			Arrange();
		}

		private void DockArea_Resize(object sender, EventArgs e)
		{
			Arrange();
		}

		/// <summary>
		/// Lays the controls out left to right, row under row, and sizes the strip to them.
		/// </summary>
		private void Arrange()
		{
			// Setting the strip's height raises Resize again.
			if(_arranging)
				return;
			_arranging = true;
			int x = 0;
			int y = 0;
			int rowHeight = 0;
			foreach(Control control in _controls)
			{
				int width = ToolBarWidth(control);
				if(x > 0 && x + width > _dockArea.ClientSize.Width)
				{
					x = 0;
					y += rowHeight;
					rowHeight = 0;
				}
				control.SetBounds(x, y, width, control.Height);
				x += width;
				rowHeight = Math.Max(rowHeight, control.Height);
			}
			_dockArea.Height = y + rowHeight;
			_arranging = false;
		}

		/// <summary>
		/// A toolbar is as wide as its buttons; any other control keeps its width.
		/// </summary>
		private static int ToolBarWidth(Control control)
		{
			ToolBar toolBar = control as ToolBar;
			if(toolBar == null)
				return control.Width;
			int right = 0;
			foreach(ToolBarButton button in toolBar.Buttons)
				right = Math.Max(right, button.Rectangle.Right);
			return right > 0 ? right + 2 : control.Width;
		}
	}
}
