/*
 * Lets an operator type a verb plus one or two arguments, sends the built command through
 * AppBase.app.AppTransact and shows the reply in the Hex box. ExecuteCommand splits the text into
 * tokens, and buildCommand turns them into the text to send. An address written as addr[bits] goes
 * through the bit helpers, which read the current word, parse its hex reply and work on single
 * 1-based bits. With a value token the form writes and then reads the address back; with only an
 * address it just reads. Enter in the command box and the Execute button take the same path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using CALDEVIA.SEP_HMI;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.Utilities.HELPER_FUNCTIONS;

namespace CALDEVIA.SEP_HMI.Forms
{
	public class BitManipulation : System.Windows.Forms.Form
	{
		public BitManipulation()
		{
			InitializeComponent();
		}
		
		private System.Windows.Forms.TextBox textBoxCommand;
		private System.Windows.Forms.Button buttonExecute;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox textBoxHex;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BitManipulation));
			this.textBoxCommand = new System.Windows.Forms.TextBox();
			this.buttonExecute = new System.Windows.Forms.Button();
			this.textBoxHex = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxCommand
			// 
			this.textBoxCommand.Location = new System.Drawing.Point(8, 24);
			this.textBoxCommand.Name = "textBoxCommand";
			this.textBoxCommand.Size = new System.Drawing.Size(232, 20);
			this.textBoxCommand.TabIndex = 0;
			this.textBoxCommand.Text = "";
			this.textBoxCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCommand_KeyPress);
			// 
			// buttonExecute
			// 
			this.buttonExecute.Location = new System.Drawing.Point(248, 24);
			this.buttonExecute.Name = "buttonExecute";
			this.buttonExecute.Size = new System.Drawing.Size(56, 24);
			this.buttonExecute.TabIndex = 2;
			this.buttonExecute.Text = "Execute";
			this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
			// 
			// textBoxHex
			// 
			this.textBoxHex.Location = new System.Drawing.Point(8, 16);
			this.textBoxHex.Name = "textBoxHex";
			this.textBoxHex.Size = new System.Drawing.Size(208, 20);
			this.textBoxHex.TabIndex = 1;
			this.textBoxHex.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxHex);
			this.groupBox2.Location = new System.Drawing.Point(48, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 48);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Hex";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox2);
			this.groupBox3.Location = new System.Drawing.Point(16, 88);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(304, 72);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Address value";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBoxCommand);
			this.groupBox4.Controls.Add(this.buttonExecute);
			this.groupBox4.Location = new System.Drawing.Point(8, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(312, 64);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Command";
			// 
			// BitManipulation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 166);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BitManipulation";
			this.Text = "BitManipulation";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BitManipulation_KeyPress);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void BitManipulation_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
		}

		private void textBoxCommand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter arrives as '\r', so pressing it runs the command exactly as the Execute button
			// does.
			if (e.KeyChar == '\r')
			{
				ExecuteCommand(this.textBoxCommand.Text);
			} // end if (e.KeyChar == '\r')
		} // end private void textBoxCommand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)

		private void ExecuteCommand(string command)
		{
			// The three slots are verb, address (optionally with [bits]) and value. Slots left
			// null mark missing tokens, and the checks below use them to choose write-then-read or
			// read-only.
			object[] paramlist = new object[3];
			FormatCommand(command, paramlist);
			string[] CommandResponse;

			if (paramlist[2] != null)
			{
				CommandResponse = new string[2];
				buildCommand(ref CommandResponse, (string)paramlist[0], (string)paramlist[1], (string)paramlist[2]);
				// The write's reply is dropped, so the box shows the read-back of output[1], which
				// is the address after the write.
				AppBase.app.AppTransact(CommandResponse[0], false, true);
				this.textBoxHex.Text = AppBase.app.AppTransact(CommandResponse[1], true, true);
		} // end if (paramlist[2] != null)
			else if (paramlist[1] != null)
			{
				// For a read, buildCommand has already done the transaction and left the reply, or
				// the masked value, in slot 0.
				CommandResponse = new string[1];
				buildCommand(ref CommandResponse, (string)paramlist[0], (string)paramlist[1]);
				textBoxHex.Text = CommandResponse[0];
		} // end else if (paramlist[1] != null)
		} // end private void ExecuteCommand(string command)

		private bool buildCommand(ref string[] output, params string[] paramlist)
		{
			// Every command starts with the verb and a space. The branches pick a form by token
			// count and by whether the last token ends in ']'.
			output[0] = paramlist[0] + " ";
			if ((paramlist.Length == 3) && (paramlist[2][paramlist[2].Length-1] == ']'))
			{
				int bracket = paramlist[1].IndexOf('[');
				// For "100[1,3]", bracket is 3 and the length 8-2-3 = 3 gives "1,3". This relies
				// on ']' being the final character, just as valueStr strips the first and last
				// characters of "[1,0]" to get "1,0".
				string maskStr = paramlist[1].Substring(bracket+1, paramlist[1].Length-2-bracket);
				string valueStr = paramlist[2].Substring(1, (paramlist[2].Length-2));
				string address = paramlist[1].Substring(0, bracket);
				string CurrentVal = "";
				// The current word is read with the same verb so that only the listed bits change.
				// output[0] becomes "verb addr h<hex>", and output[1] is the plain read sent
				// afterward.
				buildSetBinaryCommand(ref CurrentVal, maskStr, valueStr, AppBase.app.AppTransact(paramlist[0] + " " + address, true, true));
				
				output[1] = output[0] + address;
				output[0] = output[0] + address + " h" + CurrentVal; 
				return true;
		} // end if ((paramlist.Length == 3) && (paramlist[2][paramlist[2].Length-1] == ']')
			else if ((paramlist.Length == 3) && (paramlist[2][paramlist[2].Length-1] != ']'))
			{
				output[1] = output[0] + paramlist[1];
				output[0] = output[0] + paramlist[1] + " " + paramlist[2];
				return true;
			} // end else if ((paramlist.Length == 3) && (paramlist[2][paramlist[2].Length-1] != ']')
			else if ((paramlist.Length == 2) && (paramlist[1][paramlist[1].Length-1] == ']'))
			{
				int bracket = paramlist[1].IndexOf('[');
				string bitmask = paramlist[1].Substring(bracket+1, paramlist[1].Length-2-bracket);
				string address =  paramlist[1].Substring(0, bracket);
				// The reply is cut down to the listed bits and handed back as decimal text, not
				// hex.
				buildGetBinaryWord(ref output[0], AppBase.app.AppTransact(output[0] + address, true, true), bitmask);
				return true;
		} // end else if ((paramlist.Length == 2) && (paramlist[1][paramlist[1].Length-1] == ']')
			else if ((paramlist.Length == 2) && (paramlist[1][paramlist[1].Length-1] != ']'))
			{
				output[0] = output[0] + paramlist[1];
				output[0] = AppBase.app.AppTransact(output[0], true, true);
				return true;
			} // end else if ((paramlist.Length == 2) && (paramlist[1][paramlist[1].Length-1] != ']'))
			else
				return false;			
		} // end private bool buildCommand(ref string[] output, params string[] paramlist)

		private void buildGetBinaryWord(ref string ResponseString, string Val, string BitMask)
		{
			// The reply must contain an 'H' and a '\r' around the hex digits; for example
			// "H00F5\r" parses to 0x00F5 (245). If either character is absent, IndexOf returns -1
			// and Remove throws.
			Val = Val.Remove(Val.IndexOf('H'),1);
			Val = Val.Remove(Val.IndexOf('\r'), 1);
			short intVal = System.Convert.ToInt16(Val, 16);
			string format = "";
			for(int i = 0; i < 16; i++)
				format = format + "%d";
			object[] bitNumbers = new object[16];
			HelperFuncs.sscanf(BitMask.Replace(',',' '), format, ref bitNumbers);
			// With 245 (binary 11110101) and mask "1,3", bits 1 and 3 are both set, so the result
			// is 5. The bit list ends at its first null slot.
			short newVal = 0;
			// The chosen bits (1-based, as in WriteBit) keep their value; the others read 0.
			for(int j=0; bitNumbers[j] != null; j++)
				newVal = (short)(newVal | (intVal & (1 << (System.Convert.ToByte(bitNumbers[j]) - 1))));
			ResponseString = newVal.ToString();
		} // end private void buildGetBinaryWord(ref string ResponseString, string Val, string BitMask)

		private void buildSetBinaryCommand(ref string output, string bitNumbers, string values, string CurrentVal)
		{
			CurrentVal = CurrentVal.Remove(CurrentVal.IndexOf('H'),1);
			CurrentVal = CurrentVal.Remove(CurrentVal.IndexOf('\r'), 1);
			short intVal = System.Convert.ToInt16(CurrentVal, 16);
			string format = "";
			
			for(int i = 0; i < 16; i++)
				format = format + "%d";
			object[] bitNumberList = new object[16];
			// Bit numbers and values pair up by position, and the loop runs once per value, so the
			// value list decides how many bits change.
			HelperFuncs.sscanf(bitNumbers.Replace(',',' '), format, ref bitNumberList);
			object[] valueList = new object[16];
			HelperFuncs.sscanf(values.Replace(',',' '), format, ref valueList);

			for(int i=0; valueList[i] != null; i++)
				WriteBit(ref intVal, System.Convert.ToByte(bitNumberList[i]) , System.Convert.ToByte(valueList[i]));
			// Example: current 0xF5 with bits "1,2" and values "0,1" clears bit 1 to give 0xF4,
			// then sets bit 2 to give 0xF6, so the output is lowercase "f6" with no leading zeros.
			output = System.Convert.ToString(intVal, 16);
		} // end private void buildSetBinaryCommand(ref string output, string bitNumbers, string values, string CurrentVal)

		private void WriteBit(ref short CurrentVal, byte bitNumber, byte val)
		{
			// bitNumber is 1-based, with 1 the lowest bit and 16 the sign bit. Any val other than
			// 1 clears the bit.
			if (val == 1)
			{	// set bit
				byte bit = 1;
				short BitVal = (short)(bit << (bitNumber-1));
				CurrentVal = (short)(CurrentVal | BitVal);
			
			} // end if (val == 1)
			else
			{	// reset bit
				byte bit = 1;
				short BitVal = (short)(bit << (bitNumber-1));

				// XOR clears the bit here only because the test has just shown it is 1, and it
				// leaves every other bit as it was.
				if ((CurrentVal & BitVal) != 0) // if the bit is set - reset it
				{
					CurrentVal = (short)(CurrentVal ^ BitVal);
				}
			} // end else
		} // end private void WriteBit(ref short CurrentVal, byte bitNumber, byte val)

		private void FormatCommand(string str, object[] paramlist)
		{
			string format = "";
			// There is one string conversion per slot, so the size of the caller's array sets how
			// many tokens can be filled.
			for(int i=0; i < paramlist.Length; i++)
				format += "%S ";
			HelperFuncs.sscanf(str, format, ref paramlist);
		} // end private void FormatCommand(string str, object[] paramlist)

		private void buttonExecute_Click(object sender, System.EventArgs e)
		{
			ExecuteCommand(this.textBoxCommand.Text);	
		} // end private void buttonExecute_Click(object sender, System.EventArgs e)
	}
}
