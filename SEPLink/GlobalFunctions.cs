/*
 * Provides an owner-drawn list box whose items carry text, an optional image index and a tip, a
 * holder for a window's desktop bounds and state, static helpers that keep values under one fixed
 * key tree in the local machine registry, and text helpers. The list box draws each item's image
 * from its assigned ImageList, then the item's text. Each registry helper opens a key, acts on it
 * and closes it. BreakLinesAtCR rewrites carriage returns in a RichTextBox in place, and the
 * sscanf overloads fill an object array by position from whitespace-separated tokens.
 */
#region Namespaces
using System;
using System.Runtime;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using Microsoft.Win32;
#endregion

namespace CALDEVIA.SEP_HMI
{
	namespace Intillisense 
	{
		#region public class GListBox

		/// <summary>
		/// A ListBox that paints its own items, so a GListBoxItem can show an image before its
		/// text.
		/// </summary>
		public class GListBox : ListBox
		{
			private ImageList		_myImageList;

			public ImageList ImageList
			{
				get { return _myImageList; }
				set { _myImageList = value; }
			}

			public GListBox()
			{
				try
				{
					// Owner drawing makes the control call OnDrawItem for every item at a fixed
					// height, and the images are drawn there.
					this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				}
				catch(Exception){}
			}

			protected override void OnDrawItem(DrawItemEventArgs e)
			{
				try
				{
					e.DrawBackground();
					e.DrawFocusRectangle();

					GListBoxItem item;
					Rectangle bounds	= e.Bounds;
					// With no ImageList the item is drawn as text only.
					Size	 imageSize	= (_myImageList == null) ? Size.Empty : _myImageList.ImageSize;
					try
					{
						// If the item is not a GListBoxItem, or e.Index is -1 for an empty list,
						// this line throws and the catch below draws plain text instead.
						item = (GListBoxItem)Items[e.Index] ;

						// If an item has an image index but no ImageList is set, Draw throws a
						// NullReferenceException and the catch draws the item's ToString, which is
						// its Text.
						if(item.ImageIndex != -1)
						{
							_myImageList.Draw(e.Graphics, bounds.Left, bounds.Top, item.ImageIndex);
							// The text starts after the image, so with a 16-pixel-wide image it is
							// drawn at bounds.Left + 16.
							e.Graphics.DrawString(item.Text, e.Font, new SolidBrush(e.ForeColor), bounds.Left + imageSize.Width, bounds.Top);
						}
						else
						{
							e.Graphics.DrawString(item.Text, e.Font, new SolidBrush(e.ForeColor), bounds.Left, bounds.Top);
						}
					}
					catch
					{
						if(e.Index != -1)
							e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), bounds.Left, bounds.Top);
						else
							e.Graphics.DrawString(this.Text, e.Font, new SolidBrush(e.ForeColor), bounds.Left, bounds.Top);

					}

					base.OnDrawItem(e);
				}
				catch(Exception){}
			}
		}
		#endregion

		/// <summary>
		/// An item of the GListBox: its text, the image drawn before it (-1 = none) and the tip shown
		/// when it is selected.
		/// </summary>
		public class GListBoxItem
		{
			public string Text;
			public int ImageIndex;
			public string ToolTip;

			public GListBoxItem(string text, int imageIndex, string toolTip)
			{
				Text = text;
				ImageIndex = imageIndex;
				ToolTip = toolTip;
			}

			public override string ToString()
			{
				return Text;
			}
		}
	}

	namespace Utilities
	{
		namespace HELPER_CLASSES

		{
			/// <summary>
			/// Holds a window's desktop bounds and its window state, so that both can be stored and
			/// restored together.
			/// </summary>
			public class ViewProfile
			{
				private System.Drawing.Rectangle _DeskTopBounds;
				private System.Windows.Forms.FormWindowState _WindowState;
				public System.Drawing.Rectangle DeskTopBounds{get{return _DeskTopBounds;}set{_DeskTopBounds = value;}}
				public System.Windows.Forms.FormWindowState WindowState{get{return _WindowState;}set{_WindowState = value;}}
				public ViewProfile(Rectangle DTB, FormWindowState FWS)
					{
						_DeskTopBounds = DTB;
						_WindowState = FWS;
					}
				public ViewProfile()
				{}
			}


			public class SEPLinkRegistry
			{
				public SEPLinkRegistry(){}

				/// <summary>
				/// The key is opened writable, and it is created along with any missing parent keys
				/// if absent; the value is always stored as a string.
				/// </summary>
				public static void AddRegVal(string name, string val, string folder)
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Talbebex\SEPLink\" + folder, true);
                    if (rk == null)
                    {
                        rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Talbebex\SEPLink\" + folder);
                    }
                    rk.SetValue(name, val);
					rk.Close();
				}

				public static void DeleteRegVal(string name, string folder)
				{
					if(name == "")
					{
						throw (new Exception("No name parameter given"));
					}

					// RegistryKey.DeleteValue(name) throws ArgumentException if no value has that
					// name.
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Talbebex\SEPLink\" + folder, true);
					if(rk == null)
					{
						throw (new Exception("Couldn't open registry key"));
					}
					// The finally block closes the key even when the delete throws.
					try
					{
						rk.DeleteValue(name);
					}
					finally
					{
						rk.Close();
					}
				}

				public static object ReadRegVal(string name, string folder)
				{
					// Opened read-only, so reading needs no write rights.
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Talbebex\SEPLink\" + folder);
					if(rk == null)
					{
						throw (new Exception("Couldn't open registry key"));
					}

					// GetValue returns null when the key has no value of that name, so callers
					// must handle null as well as the exception for a missing key.
					object obj = rk.GetValue(name);
					rk.Close();
					return obj;
				}

				public static string[] GetValueNames(string folder)
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Talbebex\SEPLink\" + folder);
					if(rk == null)
					{
						throw (new Exception("Couldn't open registry key"));
					}

					string[] names = rk.GetValueNames();
					rk.Close();

					return names;
				}

			}
		}
		
		namespace HELPER_FUNCTIONS
		{
			#region Using declarations
			using System;
			using Microsoft.Win32;
			using System.Windows.Forms;
			using System.Drawing;
			using System.Text.RegularExpressions;
			#endregion

			public class HelperFuncs
			{
				#region CONSTRUCTOR
				public HelperFuncs(){}
				#endregion

				/// <summary>
				/// A re-entry guard. Each SelectedText assignment below changes the text and can
				/// raise the box's change events, so a handler that calls back in returns at once.
				/// </summary>
				private static bool breakingLines;

				/// <summary>
				/// Windows' RichTextBox takes a lone "\r" (or "\r\n") as a line break and reads it back as
				/// "\n"; Mono's keeps "\r" as an invisible character on one line. The drive's replies end
				/// their lines with "\r", so each is turned into "\n" here, in place, keeping colours and
				/// the caret.
				/// </summary>
				public static void BreakLinesAtCR(RichTextBox box)
				{
					if(breakingLines || box.Text.IndexOf('\r') == -1)
						return;
					breakingLines = true;
					int start = box.SelectionStart;
					int length = box.SelectionLength;
					string text;
					int cr;
					// Text is read again after each replacement, because every replacement shifts
					// the positions of later characters.
					while((cr = (text = box.Text).IndexOf('\r')) != -1)
					{
						// For "ab\r\ncd" with the caret at 6, cr is 2 and crlf is 1. Two
						// characters become "\n", the text becomes "ab\ncd", and start becomes 5.
						int crlf = (cr + 1 < text.Length && text[cr + 1] == '\n') ? 1 : 0;
						box.Select(cr, 1 + crlf);
						box.SelectedText = "\n";
						// A lone "\r" is replaced one for one, so only a "\r\n" before the caret
						// moves it back.
						if(cr < start)
							start -= crlf;
					}
					box.Select(start, length);
					// Mono's undo of these replacements cuts the wrong characters; they are not the user's edits.
					box.ClearUndo();
					breakingLines = false;
				}

				#region DYNAMIC DATA FUNCTIONS

				/// <summary>
				/// Input is split at spaces. The format is split at '%' and spaces, so "%d %lf %S"
				/// gives d, lf, S. With input "12 3.5 x" the slots get 12, 3.5 and "x". A slot
				/// whose token fails to parse keeps its old value, and any other format token skips
				/// its slot. paramlist needs a slot for each matched pair.
				/// </summary>
				public static void sscanf(string input, string format, ref object[] paramlist)
				{
					string sPat = "[^ ]+";
					MatchCollection mc = Regex.Matches(input,sPat);
					MatchCollection mf = Regex.Matches(format,"[^% ]+");

					// Input tokens beyond the format's are ignored.
					for(int i=0;i<mc.Count && i<mf.Count;i++)
					{
						if(mf[i].Value == "S")
							paramlist[i] = mc[i].Value;
						else if(mf[i].Value == "d")
						{
							try
							{
								paramlist[i] = int.Parse(mc[i].Value);
							}
							catch(Exception err)
							{
								Console.WriteLine(err.Message);
							}
						}
						else if(mf[i].Value == "f" || mf[i].Value == "lf")
						{
							try
							{
								paramlist[i] = double.Parse(mc[i].Value);
							}
							catch(Exception err)
							{
								Console.WriteLine(err.Message);
							}
						}
					}
				}

				/// <summary>
				/// Works like the ref overload, but splits input at any whitespace. Results go into
				/// whatever array is passed, so a caller must pass its own array to read them back.
				/// </summary>
				public static void sscanf(string input, string format, params object[] paramlist)
				{
					// Format tokens must start and end at word characters, so "%d" yields d; input
					// tokens are taken whole, so "-5" keeps its sign.
					string sPat = "\\b\\S+\\b";
					MatchCollection mc = Regex.Matches(input,"\\S+");
					MatchCollection mf = Regex.Matches(format, sPat);

					for(int i=0;i<mc.Count && i<mf.Count;i++)
					{
						if(mf[i].Value == "S")
							paramlist[i] = mc[i].Value;
						else if(mf[i].Value == "d")
						{
							try
							{
								paramlist[i] = int.Parse(mc[i].Value);
							}
							catch(Exception err)
							{
								Console.WriteLine(err.Message);
							}
						}
						else if(mf[i].Value == "f" || mf[i].Value == "lf")
						{
							try
							{
								paramlist[i] = double.Parse(mc[i].Value);
							}
							catch(Exception err)
							{
								Console.WriteLine(err.Message);
							}
						}
					}
				}

				/// <summary>
				/// Each char is cut to its low byte, so chars up to 0xFF map one for one. U+0141
				/// becomes 0x41.
				/// </summary>
				public static byte[] ConvertStringToByteArray(string s)
				{
					char[] ch = s.ToCharArray();
					byte[]	b = new byte[s.Length];
					for(int i=0;i<s.Length;i++)
					{
						b[i] =(byte) ch[i];
					}
					return b;
				}

				/// <summary>
				/// Each byte becomes the char with the same code, which reverses
				/// ConvertStringToByteArray for strings whose chars are all at most 0xFF.
				/// </summary>
				public static string ConvertByteArrayToString(byte[] b)
				{
					char[] ch = new char[b.Length];
					for(int i=0;i<b.Length;i++)
					{
						ch[i] =(char) b[i];
					}
					return new string(ch);
				}

				#endregion
			}
		}
	}
}
