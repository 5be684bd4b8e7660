using System;
using System.Collections;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.WindowsClasses.toolbar
{
	/// <summary>
	/// Holds a form's toolbars along the top of the form, one row each, in the order they were
	/// added, above everything else docked on the form at that time.
	/// </summary>
	public class ToolBarManager
	{
		private Form _form;
		private ArrayList _controls = new ArrayList();

		public ToolBarManager(Form form)
		{
			_form = form;
		}

		/// <summary>
		/// Docks the control at the top of the form, below the toolbars added before it.
		/// </summary>
		public void AddControl(Control control)
		{
			if(_controls.Contains(control))
				return;
			control.Dock = DockStyle.Top;
			if(control.Parent != _form)
				_form.Controls.Add(control);
			// Controls are docked from the end of the form's list backwards. The held toolbars
			// sit at the end, the first added last, so it is docked first and is the top row.
			_form.Controls.SetChildIndex(control, _form.Controls.Count - 1 - _controls.Count);
			_controls.Add(control);
			if(!control.IsHandleCreated)
				control.HandleCreated += new EventHandler(Control_HandleCreated);
		}

		/// <summary>
		/// Mono's toolbar fits its height to its buttons only when its bounds change after its
		/// window exists; docked before that, it keeps the height the designer gave it. Docking it
		/// again then fits it.
		/// </summary>
		private void Control_HandleCreated(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			control.HandleCreated -= new EventHandler(Control_HandleCreated);
			if(!_controls.Contains(control))
				return;
			control.Dock = DockStyle.None;
			control.Dock = DockStyle.Top;
		}

		/// <summary>
		/// Takes the control off the form; the rows below it move up.
		/// </summary>
		public void RemoveControl(Control control)
		{
			if(!_controls.Contains(control))
				return;
			_controls.Remove(control);
			_form.Controls.Remove(control);
		}
	}
}
