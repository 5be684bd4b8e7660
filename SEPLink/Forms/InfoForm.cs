using System;
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.Forms
{
	/// <summary>
	/// Information window that MainForm closes when it goes offline. Nothing in the program opens
	/// one, so it has no content.
	/// </summary>
	public class InfoForm : System.Windows.Forms.Form
	{
	}
}
