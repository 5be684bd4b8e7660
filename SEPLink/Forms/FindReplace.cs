/*
 * An always-on-top tool window searches and replaces text in a RichTextBox that the caller owns.
 * The constructor turns off HideSelection so that matches stay visible while this window has
 * focus, and Dispose turns it back on. Replace overwrites the current selection and then selects
 * the inserted text, so the next Find Next continues after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CALDEVIA.SEP_HMI.Forms{
	public class FindReplace : Form
	{
		private System.Windows.Forms.RichTextBox m_Creator;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxMatchCase;
		private System.Windows.Forms.CheckBox checkBoxMatchWholeWord;
		private System.Windows.Forms.CheckBox checkBoxSearchUp;
		private System.Windows.Forms.Button buttonFindNext;
		private System.Windows.Forms.Button buttonReplace;
		private System.Windows.Forms.TextBox textBoxFind;
		private System.Windows.Forms.TextBox textBoxReplace;
		private System.Windows.Forms.CheckBox checkBoxNoHiglight;
		/// <summary>
		/// Recomputed on every Find Next click, so it carries nothing from one search to the next.
		/// </summary>
		private int indexToText = 0;
		private System.ComponentModel.Container components = null;

		#region Initialisation
		public FindReplace(System.Windows.Forms.RichTextBox Creator, string InitSerchText)
		{
			InitializeComponent();
			this.m_Creator = Creator;
			m_Creator.HideSelection = false;
			textBoxFind.Text = InitSerchText;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				m_Creator.HideSelection = true;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.textBoxFind = new System.Windows.Forms.TextBox();
			this.textBoxReplace = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxMatchCase = new System.Windows.Forms.CheckBox();
			this.checkBoxMatchWholeWord = new System.Windows.Forms.CheckBox();
			this.checkBoxNoHiglight = new System.Windows.Forms.CheckBox();
			this.checkBoxSearchUp = new System.Windows.Forms.CheckBox();
			this.buttonFindNext = new System.Windows.Forms.Button();
			this.buttonReplace = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxFind
			// 
			this.textBoxFind.Location = new System.Drawing.Point(88, 10);
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new System.Drawing.Size(184, 20);
			this.textBoxFind.TabIndex = 0;
			this.textBoxFind.Text = "";
			// 
			// textBoxReplace
			// 
			this.textBoxReplace.Location = new System.Drawing.Point(88, 34);
			this.textBoxReplace.Name = "textBoxReplace";
			this.textBoxReplace.Size = new System.Drawing.Size(184, 20);
			this.textBoxReplace.TabIndex = 1;
			this.textBoxReplace.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Fi&nd What";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Re&place with";
			// 
			// checkBoxMatchCase
			// 
			this.checkBoxMatchCase.Location = new System.Drawing.Point(12, 66);
			this.checkBoxMatchCase.Name = "checkBoxMatchCase";
			this.checkBoxMatchCase.Size = new System.Drawing.Size(142, 18);
			this.checkBoxMatchCase.TabIndex = 4;
			this.checkBoxMatchCase.Text = "Match case";
			// 
			// checkBoxMatchWholeWord
			// 
			this.checkBoxMatchWholeWord.Location = new System.Drawing.Point(12, 86);
			this.checkBoxMatchWholeWord.Name = "checkBoxMatchWholeWord";
			this.checkBoxMatchWholeWord.Size = new System.Drawing.Size(142, 18);
			this.checkBoxMatchWholeWord.TabIndex = 5;
			this.checkBoxMatchWholeWord.Text = "Match whole word";
			// 
			// checkBoxNoHiglight
			// 
			this.checkBoxNoHiglight.Location = new System.Drawing.Point(12, 106);
			this.checkBoxNoHiglight.Name = "checkBoxNoHiglight";
			this.checkBoxNoHiglight.Size = new System.Drawing.Size(142, 18);
			this.checkBoxNoHiglight.TabIndex = 6;
			this.checkBoxNoHiglight.Text = "No highlight";
			// 
			// checkBoxSearchUp
			// 
			this.checkBoxSearchUp.Location = new System.Drawing.Point(12, 126);
			this.checkBoxSearchUp.Name = "checkBoxSearchUp";
			this.checkBoxSearchUp.Size = new System.Drawing.Size(142, 18);
			this.checkBoxSearchUp.TabIndex = 7;
			this.checkBoxSearchUp.Text = "Search up";
			this.checkBoxSearchUp.Visible = false;
			// 
			// buttonFindNext
			// 
			this.buttonFindNext.Location = new System.Drawing.Point(282, 10);
			this.buttonFindNext.Name = "buttonFindNext";
			this.buttonFindNext.Size = new System.Drawing.Size(80, 20);
			this.buttonFindNext.TabIndex = 8;
			this.buttonFindNext.Text = "Find Next";
			this.buttonFindNext.Click += new System.EventHandler(this.buttonFindNext_Click);
			// 
			// buttonReplace
			// 
			this.buttonReplace.Location = new System.Drawing.Point(282, 34);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new System.Drawing.Size(80, 20);
			this.buttonReplace.TabIndex = 9;
			this.buttonReplace.Text = "Replace";
			this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
			// 
			// FindReplace
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 142);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.buttonFindNext);
			this.Controls.Add(this.checkBoxSearchUp);
			this.Controls.Add(this.checkBoxNoHiglight);
			this.Controls.Add(this.checkBoxMatchWholeWord);
			this.Controls.Add(this.checkBoxMatchCase);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxReplace);
			this.Controls.Add(this.textBoxFind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindReplace";
			this.Text = "Find";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		#region Creator Functions
		private void buttonFindNext_Click(object sender, System.EventArgs e)
		{
			int ComparisonType = 0;
			
			// Set find options
			if(checkBoxMatchCase.Checked == true)
			{
				// Each RichTextBoxFinds flag is a distinct bit, so adding them gives the same
				// result as OR-ing them.
				ComparisonType += (int)RichTextBoxFinds.MatchCase;
			}
			if(checkBoxMatchWholeWord.Checked == true)
			{
				ComparisonType += (int)RichTextBoxFinds.WholeWord;
			}
			if(checkBoxNoHiglight.Checked == true)
			{
				ComparisonType += (int)RichTextBoxFinds.NoHighlight;
				
			}
			// The Search up check box is created hidden, so this reverse branch runs only if that
			// box is shown and checked.
			if(checkBoxSearchUp.Checked == true)
			{
				indexToText = m_Creator.SelectionStart;
				ComparisonType += (int)RichTextBoxFinds.Reverse;
				m_Creator.Find(textBoxFind.Text, indexToText, (RichTextBoxFinds)ComparisonType);
			}
			else
			{
				// Searching starts past the current selection so the same match is not found
				// again. For example, selection start 10 with length 4 gives a search from 14.
				indexToText = m_Creator.SelectionStart + m_Creator.SelectionLength;
				// An end of -1 searches to the end of the text, and the call returns -1 when there
				// is no match.
				int found = m_Creator.Find(textBoxFind.Text, indexToText, -1, (RichTextBoxFinds)ComparisonType);
				if(found == -1)
				{
					// Wraps around and searches again from the first character.
					found = m_Creator.Find(textBoxFind.Text, 0, (RichTextBoxFinds)ComparisonType);
				}
				// Mono's Find returns the match without selecting it, so the match is selected here.
				if(found != -1 && !checkBoxNoHiglight.Checked)
					m_Creator.Select(found, textBoxFind.Text.Length);
			}
		}

		private void buttonReplace_Click(object sender, System.EventArgs e)
		{
			int indexStart = m_Creator.SelectionStart;
			// With no selection the length is 0, which turns the whole replace into a plain insert
			// at the caret.
			m_Creator.Text = m_Creator.Text.Remove(m_Creator.SelectionStart, m_Creator.SelectionLength);		// remove the text that is selected
			m_Creator.Select(indexStart,0);																		// set new position
			m_Creator.Text = m_Creator.Text.Insert(indexStart, textBoxReplace.Text);							// Insert the string
			// Selecting the inserted text lets Find Next resume after the replacement.
			m_Creator.Select(indexStart, textBoxReplace.Text.Length);											// mark the inserted string
			m_Creator.ScrollToCaret();
		}
		#endregion
	}
}
