/*
 * Static helpers send clipboard and undo commands to the control that raised them. Each one first
 * treats the sender as a RichTextBox and then as a TextBox, and both exceptions are swallowed, so
 * a null sender or any other type does nothing.
 */
using System.Windows.Forms;

namespace CALDEVIA.SEP_HMI.AppEditor
{
	/// <summary>
	/// Summary description for Editor.
	/// </summary>
	public class Editor
	{
		public Editor()
		{
		}
		
		public static void Copy(object sender)
		{
			try
			{
				((RichTextBox)sender).Copy();
			}
			catch
			{
				// Reached only when the RichTextBox attempt threw.
				try
				{
					((TextBox)sender).Copy();
				}
				catch
				{
				}
			}
		}

		public static void Paste(object sender)
		{
			try
			{
				((RichTextBox)sender).Paste();
			}
			catch
			{
				try
				{
					((TextBox)sender).Paste();
				}
				catch
				{
				}
			}
		}

		public static void Cut(object sender)
		{
			try
			{
				((RichTextBox)sender).Cut();
			}
			catch
			{
				try
				{
					((TextBox)sender).Cut();
				}
				catch
				{
				}
			}
		}

		public static void Undo(object sender)
		{
			try
			{
				((RichTextBox)sender).Undo();
			}
			catch
			{
				try
				{
					((TextBox)sender).Undo();
				}
				catch
				{
				}
			}
		}

	}
}
