// Stand-in for the MessageBoxEx library (Utils.MessageBoxExLib), which can't be had here: only
// the members SEPLink calls. A plain modal form with an icon, the message and the buttons added.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Utils.MessageBoxExLib
{
	public enum MessageBoxExIcon
	{
		None,
		Error
	}

	/// <summary>Makes the message boxes; a box is done with once it has been shown.</summary>
	public class MessageBoxExManager
	{
		public static MessageBoxEx CreateMessageBox(string name)
		{
			return new MessageBoxEx();
		}

		public static void DeleteMessageBox(string name)
		{
		}
	}

	public class MessageBoxEx
	{
		private List<string> texts = new List<string>();
		private List<string> values = new List<string>();
		private string text = "";
		private string caption = "";
		private MessageBoxExIcon icon = MessageBoxExIcon.None;
		private bool playAlertSound;

		internal MessageBoxEx()
		{
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public MessageBoxExIcon Icon
		{
			get { return icon; }
			set { icon = value; }
		}

		/// <summary>Plays the system sound of the icon when the box shows.</summary>
		public bool PlayAlsertSound
		{
			get { return playAlertSound; }
			set { playAlertSound = value; }
		}

		/// <summary>Adds a button showing text; Show returns value when it is clicked.</summary>
		public void AddButton(string text, string value)
		{
			texts.Add(text);
			values.Add(value);
		}

		/// <summary>Shows the box modally; returns the value of the button clicked, null if closed otherwise.</summary>
		public string Show()
		{
			string result = null;
			using (Form form = new Form())
			{
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MaximizeBox = false;
				form.MinimizeBox = false;
				form.ShowInTaskbar = false;
				form.StartPosition = FormStartPosition.CenterScreen;

				int left = 12;
				if (icon == MessageBoxExIcon.Error)
				{
					PictureBox pic = new PictureBox();
					pic.Image = SystemIcons.Error.ToBitmap();
					pic.SizeMode = PictureBoxSizeMode.AutoSize;
					pic.Location = new Point(12, 12);
					form.Controls.Add(pic);
					left = 12 + pic.Width + 12;
				}

				Label label = new Label();
				label.Text = text;
				Size textSize = TextRenderer.MeasureText(text, form.Font, new Size(460, 0), TextFormatFlags.WordBreak);
				label.Size = new Size(textSize.Width + 4, textSize.Height + 4);
				label.Location = new Point(left, 14);
				form.Controls.Add(label);

				int buttonsWidth = 0;
				List<Button> buttons = new List<Button>();
				for (int i = 0; i < texts.Count; i++)
				{
					Button b = new Button();
					b.Text = texts[i];
					b.Tag = values[i];
					b.Size = new Size(Math.Max(75, TextRenderer.MeasureText(texts[i], form.Font).Width + 16), 25);
					b.Click += delegate(object sender, EventArgs e)
					{
						result = (string)((Button)sender).Tag;
						form.Close();
					};
					buttons.Add(b);
					buttonsWidth += b.Width + 8;
				}

				int width = Math.Max(left + label.Width + 12, buttonsWidth + 16);
				int top = Math.Max(label.Bottom, 44) + 14;
				int x = (width - buttonsWidth + 8) / 2;
				foreach (Button b in buttons)
				{
					b.Location = new Point(x, top);
					form.Controls.Add(b);
					x += b.Width + 8;
				}
				if (buttons.Count > 0)
					form.AcceptButton = buttons[0];
				form.ClientSize = new Size(width, top + 25 + 12);

				if (playAlertSound)
				{
					if (icon == MessageBoxExIcon.Error)
						SystemSounds.Hand.Play();
					else
						SystemSounds.Beep.Play();
				}
				form.ShowDialog();
			}
			return result;
		}
	}
}
