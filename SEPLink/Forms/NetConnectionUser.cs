using System;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Window of "Connect to server (User)". That menu item is disabled and nothing enables it, so
	/// the window has no content.
	/// </summary>
	public class NetConnectionUser : System.Windows.Forms.Form
	{
	}
}
