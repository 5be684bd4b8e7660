/*
 * A Windows Forms dialog that edits the serial link settings held in the shared
 * CDriversContainer.settings and AppBase.app: port, baud rate, transaction timeout and character
 * delay. It can also scan addresses for drives that answer. On load, FillPorts lists the ports and
 * Import copies the stored settings into the controls; Export writes the control values back.
 * OpenConnection and ConnectAndCloseDlg both close the link, run Export and reopen it. Scanning is
 * driven by timer1: on each tick DoScan judges the previous answer and sends the next address
 * command, with ScanIndex, ans and cmd carried between ticks. An axis click or Done connects to
 * the address in textBoxAddress and closes the dialog on success, and the menu saves or loads the
 * settings as an XML file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALDEVIA.SEPSerialBase.CommLine;
using CALDEVIA.SEPSerialBase;
using System.IO.Ports;
using CALDEVIA.SEPDriversContainer;
using System.Text;

namespace CALDEVIA.SEP_HMI.Forms
{
	public class CommSetForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBoxPort;
		private System.Windows.Forms.ComboBox comboBoxBaud;
		private System.Windows.Forms.TextBox txtSerialTimeOut;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonAxis0;
		private System.Windows.Forms.Button buttonAxis2;
		private System.Windows.Forms.Button buttonAxis1;
		private System.Windows.Forms.Button buttonAxis3;
		private System.Windows.Forms.Button buttonAxis4;
		private System.Windows.Forms.Button buttonAxis5;
		private System.Windows.Forms.Button buttonAxis6;
		private System.Windows.Forms.Button buttonAxis7;
		private System.Windows.Forms.Button buttonAxis8;
		private System.Windows.Forms.Button buttonAxis9;
		private System.Windows.Forms.Button buttonScan;
		private System.Windows.Forms.Button buttonStopScan;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by Stop Scan or by an axis click; DoScan reads it on the next tick, ends the scan
		/// and clears it.
		/// </summary>
		private bool stopScan = false;
		/// <summary>
		/// Index of the next address to send, from 0 to 36; the answer being judged on a tick
		/// belongs to ScanIndex - 1.
		/// </summary>
		private int ScanIndex =0;
		/// <summary>
		/// Answer to the last scan command, kept so the following tick can judge it.
		/// </summary>
		private string	ans="";
		/// <summary>
		/// Address command last sent, such as "\A"; copied into textBoxAddress when that address
		/// answers.
		/// </summary>
		private string	cmd="";
		private System.Windows.Forms.Button buttonAxis10;
		private System.Windows.Forms.Button buttonAxis11;
		private System.Windows.Forms.Button buttonAxis12;
		private System.Windows.Forms.Button buttonAxis15;
		private System.Windows.Forms.Button buttonAxis14;
		private System.Windows.Forms.Button buttonAxis13;
		private System.Windows.Forms.Button buttonAxis31;
		private System.Windows.Forms.Button buttonAxis30;
		private System.Windows.Forms.Button buttonAxis29;
		private System.Windows.Forms.Button buttonAxis28;
		private System.Windows.Forms.Button buttonAxis27;
		private System.Windows.Forms.Button buttonAxis26;
		private System.Windows.Forms.Button buttonAxis25;
		private System.Windows.Forms.Button buttonAxis24;
		private System.Windows.Forms.Button buttonAxis23;
		private System.Windows.Forms.Button buttonAxis22;
		private System.Windows.Forms.Button buttonAxis21;
		private System.Windows.Forms.Button buttonAxis20;
		private System.Windows.Forms.Button buttonAxis19;
		private System.Windows.Forms.Button buttonAxis17;
		private System.Windows.Forms.Button buttonAxis18;
		private System.Windows.Forms.Button buttonAxis16;
		private System.Windows.Forms.Button buttonAxis35;
		private System.Windows.Forms.Button buttonAxis34;
		private System.Windows.Forms.Button buttonAxis33;
		private System.Windows.Forms.Button buttonAxis32;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Maps a scan index to its button so DoScan can colour buttons by index; filled in the
		/// constructor once InitializeComponent has created the controls.
		/// </summary>
		private System.Windows.Forms.Button[]	DrivesButtons = new Button[36]  ;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxAddress;
		/// <summary>
		/// True at an index whose address answered in a scan; buttonAxis_Click uses it to connect
		/// without a fresh test transaction.
		/// </summary>
		private bool[] foundAxes	=	new bool[43];
		/// <summary>
		/// Set when any address answers during the current scan; timer1_Tick switches the baud rate
		/// only while it is still false.
		/// </summary>
		private bool foundAxisInScan	=	false;
		/// <summary>
		/// True during the first pass and cleared when the retry at the other baud rate starts, so
		/// each Scan click retries at most once.
		/// </summary>
		private bool firstBaudrateScan		=	true;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonCharDelayOn;
		private System.Windows.Forms.RadioButton radioButtonCharDelayOff;
		private System.Windows.Forms.TextBox textBoxCharDelayTime;
		public CommSetForm(CommLineSettings settings)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index i holds buttonAxisi. The designer adds the controls in a different order, so
			// this table, not the control order, ties indexes to buttons.
			DrivesButtons[0]	=	buttonAxis0;
			DrivesButtons[1]	=	buttonAxis1;
			DrivesButtons[2]	=	buttonAxis2;
			DrivesButtons[3]	=	buttonAxis3;
			DrivesButtons[4]	=	buttonAxis4;
			DrivesButtons[5]	=	buttonAxis5;
			DrivesButtons[6]	=	buttonAxis6;
			DrivesButtons[7]	=	buttonAxis7;
			DrivesButtons[8]	=	buttonAxis8;
			DrivesButtons[9]	=	buttonAxis9;
			DrivesButtons[10]	=	buttonAxis10;
			DrivesButtons[11]	=	buttonAxis11;
			DrivesButtons[12]	=	buttonAxis12;
			DrivesButtons[13]	=	buttonAxis13;
			DrivesButtons[14]	=	buttonAxis14;
			DrivesButtons[15]	=	buttonAxis15;
			DrivesButtons[16]	=	buttonAxis16;
			DrivesButtons[17]	=	buttonAxis17;
			DrivesButtons[18]	=	buttonAxis18;
			DrivesButtons[19]	=	buttonAxis19;
			DrivesButtons[20]	=	buttonAxis20;
			DrivesButtons[21]	=	buttonAxis21;
			DrivesButtons[22]	=	buttonAxis22;
			DrivesButtons[23]	=	buttonAxis23;
			DrivesButtons[24]	=	buttonAxis24;
			DrivesButtons[25]	=	buttonAxis25;
			DrivesButtons[26]	=	buttonAxis26;
			DrivesButtons[27]	=	buttonAxis27;
			DrivesButtons[28]	=	buttonAxis28;
			DrivesButtons[29]	=	buttonAxis29;
			DrivesButtons[30]	=	buttonAxis30;
			DrivesButtons[31]	=	buttonAxis31;
			DrivesButtons[32]	=	buttonAxis32;
			DrivesButtons[33]	=	buttonAxis33;
			DrivesButtons[34]	=	buttonAxis34;
			DrivesButtons[35]	=	buttonAxis35;
			
			// Only indexes 0 to 35 are used, one per entry in DrivesButtons.
			for(int i=0;i<36;i++)
			{
				foundAxes[i]	=	false;
			}
			try
			{
				
				// The designer default "120" becomes both the scan timeout and the transaction
				// timeout. Text that is not an integer makes construction fail.
				AppBase.app.SCAN_TIMEOUT = Convert.ToInt32(txtSerialTimeOut.Text);
				CDriversContainer.settings.transactTimeout = AppBase.app.SCAN_TIMEOUT;
			}
			catch
			{
				throw new Exception("Error setting timeout");
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Reconnects with the form's settings, selects the address in textBoxAddress and closes
		/// the dialog. Any failure before the address transaction shows a message and returns with
		/// the dialog still open.
		/// </summary>
		private void ConnectAndCloseDlg()
		{
			try
			{
				// The link is closed first so that the settings written by Export take effect on
				// Open.
				AppBase.app.Close();
				// The timeout is set to 0 before Export, so transactTimeout becomes 0 once
				// connected.
				txtSerialTimeOut.Text = 0.ToString();
				
				try
				{
					Export();
				}
				catch(Exception err)
				{
					// If Export fails, the dialog stays open and nothing is reopened.
					if(err is FormatException)
						MessageBox.Show("The baud rate and the timeout must be numbers");
					return;
				}
				
				if(!AppBase.app.Open())
				{
					MessageBox.Show("Failed to open comm");
					return;
				}
				AppBase.frm.SetOfflineMenue(false);
			}
			catch(Exception err)
			{
				// A link that fails to close or open keeps the dialog open.
				MessageBox.Show(err.Message);
				return;
			}
			
			// save address in toolbar
			AppBase.frm.toolBarButtonAxis.Text	=	"";
			string addr	=	textBoxAddress.Text;
			
			addr.Trim(new char[1]{'\\'});
			
			AppBase.frm.toolBarButtonAxis.Text	=	("Axis "+AppBase.app.CurrentAxis);
			// Blocks the UI thread for 500 ms before the address is sent.
			System.Threading.Thread.Sleep(500);
			// Sends the address from textBoxAddress, which a scan or an axis click has set to a
			// form such as "\3".
			AppBase.app.AppTransact(textBoxAddress.Text,false,true);
			AppBase.frm.textBoxTerminal.Clear();
			AppBase.frm.textBoxTerminal.Text=AppBase.app.Prompt;
			AppBase.frm.ChangeWatchThreadStatus(2);
			// timer1 is stopped before Close so that no further DoScan tick fires after the dialog
			// is gone.
			timer1.Enabled	=	false;
			this.Close();
		}
		/// <summary>
		/// Only starts the tick loop; with the 200 ms interval DoScan runs about five times a
		/// second, and the scan ends when DoScan disables the timer.
		/// </summary>
		private	void ScanForDrives()
		{
			timer1.Enabled		=	true;
		}
		/// <summary>
		/// Each tick first judges the answer to the command sent on the previous tick, which
		/// belongs to ScanIndex - 1, and then sends the next one. A prompt of "NC--&gt;" or "ERR"
		/// in the answer means no drive responded.
		/// </summary>
		private	void DoScan()
		{
			// indicate axis availability for axis that has been scanned
			if(AppBase.app.Prompt=="NC-->"||ans.ToUpper().IndexOf("ERR")!=-1)
			{
				if(ScanIndex>0)
				{
					DrivesButtons[ScanIndex-1].BackColor	=	Color.LightGray;
				}
			}
			else
			{
				if(ScanIndex>0)
				{
					foundAxisInScan								=	true;
					foundAxes[ScanIndex-1]						=	true;
					DrivesButtons[ScanIndex-1].BackColor	=	Color.Yellow;
					textBoxAddress.Text								=	cmd;
				}
			}
			
			
			// This check comes after marking, so the answer to the final axis is still shown
			// before the timer stops.
			if(stopScan || ScanIndex>=36) 
			{ 
				stopScan = false;
				ScanIndex = 0;
				timer1.Enabled	=	false;
				return;
			}
			// Select next axis to scan
			DrivesButtons[ScanIndex].BackColor = System.Drawing.Color.Tomato ;
			if(ScanIndex < 10)
			{
				// Example: ScanIndex 3 sends "\3".
				cmd = "\\" + ScanIndex.ToString();
			}
			else
			{
				// Letters cover indexes 10 to 35: 10 + 55 = 65 gives "\A", and 35 + 55 = 90 gives
				// "\Z". Digits 0 to 9 are sent as themselves.
				cmd = "\\"+Encoding.ASCII.GetString(new byte[1]{Convert.ToByte(ScanIndex + 55)});
			}
			 // The answer is stored and judged on the next tick, together with the prompt
			 // AppTransact leaves in AppBase.app.Prompt.
			 ans = AppBase.app.AppTransact(cmd,false,false);
			 // Incremented after sending, so on the next tick ScanIndex - 1 names the address just
			 // sent; after index 35 it becomes 36, the stop value.
			 ScanIndex++;
			
		}
		/// <summary>
		/// Copies the shared settings and character delay state into the controls. It is the
		/// reverse of Export and runs on load and after a settings file is loaded.
		/// </summary>
		private void Import()
		{
			comboBoxPort.Text = CDriversContainer.settings.port;
			// FindString returns -1 when no item starts with the stored rate, and that leaves the
			// baud box empty.
			comboBoxBaud.SelectedIndex = comboBoxBaud.FindString(CDriversContainer.settings.baudRate.ToString());
			// On load the constructor has just set transactTimeout from the designer text, so this
			// shows 120 unless settings were loaded from a file.
			txtSerialTimeOut.Text = CDriversContainer.settings.transactTimeout.ToString();
			//changed for Character delay
			radioButtonCharDelayOn.Checked=AppBase.app.sCharDelay.CharDelayOn;
			radioButtonCharDelayOff.Checked=!AppBase.app.sCharDelay.CharDelayOn;
			// Runs after the radio buttons are set; checking On has already enabled the delay box
			// through its CheckedChanged handler.
			GetCharDelay();
		
		}

		/// <summary>
		/// Writes the control values into CDriversContainer.settings and AppBase.app.sCharDelay.
		/// Each of its three callers runs it inside a try and stops on any exception.
		/// </summary>
		private void Export()
		{
			CDriversContainer.settings.port = comboBoxPort.Text;
			// int.Parse throws on bad text. Any setting written before the failure stays changed.
			CDriversContainer.settings.baudRate = int.Parse(comboBoxBaud.Text);
			CDriversContainer.settings.transactTimeout = int.Parse(txtSerialTimeOut.Text);
			// CharDelayOn is stored before the delay time is parsed, so a bad delay time still
			// leaves the new on/off flag in place.
			AppBase.app.sCharDelay.CharDelayOn=radioButtonCharDelayOn.Checked;
			try
			{
				SetCharDelay();
			}
			catch(Exception)
			{
				// Any failure from SetCharDelay leaves as a plain Exception, so callers that test
				// for FormatException show no baud or timeout message for it; SetCharDelay has
				// already shown its own.
				throw new Exception();
			}

		}
		
		/// <summary>
		/// Rebuilds the list from scratch and selects the lowest port found. Import may then
		/// replace that selection with the stored port.
		/// </summary>
		private void FillPorts(ComboBox cb)
		{
			cb.Items.Clear();
			// Probes COM0 through COM98. Ports that are in use are listed as well as free ones.
			for(int i=0; i < 99; i++)
			{
				string port = "COM"+i.ToString();
				// A status other than InUse or Available leaves the port out of the list.
				CALDEVIA.SEPSerialBase.SerialDriverBase.PortStatus stat	=	AppBase.app.DoesPortExist(port); 
				if(stat == CALDEVIA.SEPSerialBase.SerialDriverBase.PortStatus.InUse)
				{
					cb.Items.Add(port);
				} 
				else if(stat == CALDEVIA.SEPSerialBase.SerialDriverBase.PortStatus.Available)
				{
					cb.Items.Add(port);
				} 
			}	
			
			if (cb.Items.Count != 0)
				cb.SelectedIndex = 0;
			// Update repaints the form's invalidated areas at once, without waiting for the
			// message loop.
			base.Update();
		}
		
		/// <summary>
		/// Like ConnectAndCloseDlg it closes, exports and reopens, but it keeps the dialog open and
		/// returns success to its caller. It does not zero the timeout, so a scan runs with the
		/// form's timeout.
		/// </summary>
		private bool OpenConnection()
		{
			try
			{
				
				AppBase.app.Close();
				
				try
				{
					
					Export();
				}
				catch(Exception err)
				{
					if(err is FormatException)
						MessageBox.Show("The baud rate and the timeout must be numbers");
					return false;
				}
				
				if(AppBase.app.Open())
				{
					
					AppBase.frm.SetOfflineMenue(false);
					// Opening always addresses axis "\0" first.
					AppBase.app.AppTransact("\\0",false,true);
					return true;
				}
				else
				{
					// A failed open puts the menu back into its offline state; ConnectAndCloseDlg
					// leaves the menu unchanged in that case.
					AppBase.frm.SetOfflineMenue(true);
					MessageBox.Show("Failed to open comm");
					return false;
				}
			}
			catch(Exception ex)
			{
				// ToString shows the exception type and stack as well as the message.
				MessageBox.Show(ex.ToString());
				return false;
			}
		}
		//helper functions for char delay
		private void SetCharDelay()
		{
			//set delay time-use case in case the time must be set before settings are loaded
			if(textBoxCharDelayTime.Text=="")//Empty string
			{
				return;
			}
			try
			{
				AppBase.app.sCharDelay.DelayTime=System.Convert.ToInt32(textBoxCharDelayTime.Text);

			}
			catch(FormatException ex)
			{
				//delay time not in approriate format
				MessageBox.Show("Format exception caught trying to set the character delay time!!!\n"
					+" Change the value to a positive integer\n\n"
					+" Exception Message:\n "+ex.ToString());
				// The box is cleared and a plain Exception is thrown, so Export's callers abort.
				textBoxCharDelayTime.Text="";
				throw new Exception();

			}
		}
		private void GetCharDelay()
		{
			//get the sepserialbase poll info values (delaytime)
			textBoxCharDelayTime.Text=AppBase.app.sCharDelay.DelayTime.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommSetForm));
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxCharDelayTime = new System.Windows.Forms.TextBox();
			this.radioButtonCharDelayOff = new System.Windows.Forms.RadioButton();
			this.radioButtonCharDelayOn = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSerialTimeOut = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBoxPort = new System.Windows.Forms.ComboBox();
			this.comboBoxBaud = new System.Windows.Forms.ComboBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonScan = new System.Windows.Forms.Button();
			this.buttonStopScan = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.buttonAxis35 = new System.Windows.Forms.Button();
			this.buttonAxis34 = new System.Windows.Forms.Button();
			this.buttonAxis33 = new System.Windows.Forms.Button();
			this.buttonAxis32 = new System.Windows.Forms.Button();
			this.buttonAxis31 = new System.Windows.Forms.Button();
			this.buttonAxis30 = new System.Windows.Forms.Button();
			this.buttonAxis29 = new System.Windows.Forms.Button();
			this.buttonAxis28 = new System.Windows.Forms.Button();
			this.buttonAxis27 = new System.Windows.Forms.Button();
			this.buttonAxis26 = new System.Windows.Forms.Button();
			this.buttonAxis25 = new System.Windows.Forms.Button();
			this.buttonAxis24 = new System.Windows.Forms.Button();
			this.buttonAxis23 = new System.Windows.Forms.Button();
			this.buttonAxis22 = new System.Windows.Forms.Button();
			this.buttonAxis21 = new System.Windows.Forms.Button();
			this.buttonAxis20 = new System.Windows.Forms.Button();
			this.buttonAxis19 = new System.Windows.Forms.Button();
			this.buttonAxis17 = new System.Windows.Forms.Button();
			this.buttonAxis18 = new System.Windows.Forms.Button();
			this.buttonAxis16 = new System.Windows.Forms.Button();
			this.buttonAxis15 = new System.Windows.Forms.Button();
			this.buttonAxis14 = new System.Windows.Forms.Button();
			this.buttonAxis13 = new System.Windows.Forms.Button();
			this.buttonAxis12 = new System.Windows.Forms.Button();
			this.buttonAxis11 = new System.Windows.Forms.Button();
			this.buttonAxis10 = new System.Windows.Forms.Button();
			this.buttonAxis9 = new System.Windows.Forms.Button();
			this.buttonAxis8 = new System.Windows.Forms.Button();
			this.buttonAxis7 = new System.Windows.Forms.Button();
			this.buttonAxis6 = new System.Windows.Forms.Button();
			this.buttonAxis5 = new System.Windows.Forms.Button();
			this.buttonAxis4 = new System.Windows.Forms.Button();
			this.buttonAxis3 = new System.Windows.Forms.Button();
			this.buttonAxis1 = new System.Windows.Forms.Button();
			this.buttonAxis2 = new System.Windows.Forms.Button();
			this.buttonAxis0 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.txtSerialTimeOut);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.comboBoxPort);
			this.groupBox3.Controls.Add(this.comboBoxBaud);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(192, 168);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Serial Comm Settings";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxCharDelayTime);
			this.groupBox2.Controls.Add(this.radioButtonCharDelayOff);
			this.groupBox2.Controls.Add(this.radioButtonCharDelayOn);
			this.groupBox2.Location = new System.Drawing.Point(16, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(160, 56);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Character Delay (ms)";
			// 
			// textBoxCharDelayTime
			// 
			this.textBoxCharDelayTime.Enabled = false;
			this.textBoxCharDelayTime.Location = new System.Drawing.Point(86, 26);
			this.textBoxCharDelayTime.Name = "textBoxCharDelayTime";
			this.textBoxCharDelayTime.Size = new System.Drawing.Size(68, 20);
			this.textBoxCharDelayTime.TabIndex = 2;
			this.textBoxCharDelayTime.Text = "0";
			this.toolTip1.SetToolTip(this.textBoxCharDelayTime, "Choose the delay between sent characters");
			// 
			// radioButtonCharDelayOff
			// 
			this.radioButtonCharDelayOff.Checked = true;
			this.radioButtonCharDelayOff.Location = new System.Drawing.Point(14, 34);
			this.radioButtonCharDelayOff.Name = "radioButtonCharDelayOff";
			this.radioButtonCharDelayOff.Size = new System.Drawing.Size(48, 16);
			this.radioButtonCharDelayOff.TabIndex = 1;
			this.radioButtonCharDelayOff.TabStop = true;
			this.radioButtonCharDelayOff.Text = "Off";
			this.toolTip1.SetToolTip(this.radioButtonCharDelayOff, "Use NO delay between sent characters to the drive");
			this.radioButtonCharDelayOff.CheckedChanged += new System.EventHandler(this.radioButtonCharDelayOff_CheckedChanged);
			// 
			// radioButtonCharDelayOn
			// 
			this.radioButtonCharDelayOn.Location = new System.Drawing.Point(14, 18);
			this.radioButtonCharDelayOn.Name = "radioButtonCharDelayOn";
			this.radioButtonCharDelayOn.Size = new System.Drawing.Size(48, 16);
			this.radioButtonCharDelayOn.TabIndex = 0;
			this.radioButtonCharDelayOn.Text = "On";
			this.toolTip1.SetToolTip(this.radioButtonCharDelayOn, "Use a delay between sent characters to the drive");
			this.radioButtonCharDelayOn.CheckedChanged += new System.EventHandler(this.radioButtonCharDelayOn_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "Time Out (ms)";
			// 
			// txtSerialTimeOut
			// 
			this.txtSerialTimeOut.Location = new System.Drawing.Point(104, 72);
			this.txtSerialTimeOut.Name = "txtSerialTimeOut";
			this.txtSerialTimeOut.Size = new System.Drawing.Size(72, 20);
			this.txtSerialTimeOut.TabIndex = 14;
			this.txtSerialTimeOut.Text = "120";
			this.toolTip1.SetToolTip(this.txtSerialTimeOut, "axis scan timout");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(56, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "Baud";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.UseMnemonic = false;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(56, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 16);
			this.label11.TabIndex = 12;
			this.label11.Text = "Port";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxPort
			// 
			this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPort.Location = new System.Drawing.Point(104, 24);
			this.comboBoxPort.Name = "comboBoxPort";
			this.comboBoxPort.Size = new System.Drawing.Size(72, 21);
			this.comboBoxPort.TabIndex = 0;
			// 
			// comboBoxBaud
			// 
			this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBaud.Items.AddRange(new object[] {
															  "9600",
															  "14400",
															  "19200",
															  "38400",
															  "57600",
															  "115200",
															  "128000"});
			this.comboBoxBaud.Location = new System.Drawing.Point(104, 48);
			this.comboBoxBaud.Name = "comboBoxBaud";
			this.comboBoxBaud.Size = new System.Drawing.Size(72, 21);
			this.comboBoxBaud.TabIndex = 2;
			// 
			// btnConnect
			// 
			this.btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConnect.Location = new System.Drawing.Point(64, 184);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(80, 24);
			this.btnConnect.TabIndex = 22;
			this.btnConnect.Text = "Done";
			this.toolTip1.SetToolTip(this.btnConnect, "Close this window and open the main SepLink window");
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 50;
			this.toolTip1.AutoPopDelay = 2000;
			this.toolTip1.InitialDelay = 50;
			this.toolTip1.ReshowDelay = 10;
			// 
			// buttonScan
			// 
			this.buttonScan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScan.Location = new System.Drawing.Point(16, 160);
			this.buttonScan.Name = "buttonScan";
			this.buttonScan.Size = new System.Drawing.Size(80, 24);
			this.buttonScan.TabIndex = 40;
			this.buttonScan.Text = "Scan";
			this.toolTip1.SetToolTip(this.buttonScan, "Scan for Axes");
			this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
			// 
			// buttonStopScan
			// 
			this.buttonStopScan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonStopScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStopScan.Location = new System.Drawing.Point(104, 160);
			this.buttonStopScan.Name = "buttonStopScan";
			this.buttonStopScan.Size = new System.Drawing.Size(80, 24);
			this.buttonStopScan.TabIndex = 41;
			this.buttonStopScan.Text = "Stop Scan";
			this.toolTip1.SetToolTip(this.buttonStopScan, "Stop Axes Scan");
			this.buttonStopScan.Click += new System.EventHandler(this.buttonStopScan_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem2,
																					  this.menuItem3});
			this.menuItem1.Text = "Save/Load";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Save Settings";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Load Settings";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "SepCom";
			this.openFileDialog1.Filter = "Sep Communication files|*.SepCom|All files|*.*";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "SepCom";
			this.saveFileDialog1.Filter = "Sep Communication files|*.SepCom|All files|*.*";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBoxAddress);
			this.groupBox1.Controls.Add(this.buttonStopScan);
			this.groupBox1.Controls.Add(this.buttonScan);
			this.groupBox1.Controls.Add(this.buttonAxis35);
			this.groupBox1.Controls.Add(this.buttonAxis34);
			this.groupBox1.Controls.Add(this.buttonAxis33);
			this.groupBox1.Controls.Add(this.buttonAxis32);
			this.groupBox1.Controls.Add(this.buttonAxis31);
			this.groupBox1.Controls.Add(this.buttonAxis30);
			this.groupBox1.Controls.Add(this.buttonAxis29);
			this.groupBox1.Controls.Add(this.buttonAxis28);
			this.groupBox1.Controls.Add(this.buttonAxis27);
			this.groupBox1.Controls.Add(this.buttonAxis26);
			this.groupBox1.Controls.Add(this.buttonAxis25);
			this.groupBox1.Controls.Add(this.buttonAxis24);
			this.groupBox1.Controls.Add(this.buttonAxis23);
			this.groupBox1.Controls.Add(this.buttonAxis22);
			this.groupBox1.Controls.Add(this.buttonAxis21);
			this.groupBox1.Controls.Add(this.buttonAxis20);
			this.groupBox1.Controls.Add(this.buttonAxis19);
			this.groupBox1.Controls.Add(this.buttonAxis17);
			this.groupBox1.Controls.Add(this.buttonAxis18);
			this.groupBox1.Controls.Add(this.buttonAxis16);
			this.groupBox1.Controls.Add(this.buttonAxis15);
			this.groupBox1.Controls.Add(this.buttonAxis14);
			this.groupBox1.Controls.Add(this.buttonAxis13);
			this.groupBox1.Controls.Add(this.buttonAxis12);
			this.groupBox1.Controls.Add(this.buttonAxis11);
			this.groupBox1.Controls.Add(this.buttonAxis10);
			this.groupBox1.Controls.Add(this.buttonAxis9);
			this.groupBox1.Controls.Add(this.buttonAxis8);
			this.groupBox1.Controls.Add(this.buttonAxis7);
			this.groupBox1.Controls.Add(this.buttonAxis6);
			this.groupBox1.Controls.Add(this.buttonAxis5);
			this.groupBox1.Controls.Add(this.buttonAxis4);
			this.groupBox1.Controls.Add(this.buttonAxis3);
			this.groupBox1.Controls.Add(this.buttonAxis1);
			this.groupBox1.Controls.Add(this.buttonAxis2);
			this.groupBox1.Controls.Add(this.buttonAxis0);
			this.groupBox1.Location = new System.Drawing.Point(216, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(480, 192);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Scan For Drives";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(360, 160);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 44;
			this.label3.Text = "Address :";
			// 
			// textBoxAddress
			// 
			this.textBoxAddress.Location = new System.Drawing.Point(424, 160);
			this.textBoxAddress.Name = "textBoxAddress";
			this.textBoxAddress.Size = new System.Drawing.Size(40, 20);
			this.textBoxAddress.TabIndex = 43;
			this.textBoxAddress.Text = "\\0";
			// 
			// buttonAxis35
			// 
			this.buttonAxis35.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis35.Location = new System.Drawing.Point(184, 120);
			this.buttonAxis35.Name = "buttonAxis35";
			this.buttonAxis35.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis35.TabIndex = 39;
			this.buttonAxis35.Text = "Axis Z";
			this.buttonAxis35.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis34
			// 
			this.buttonAxis34.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis34.Location = new System.Drawing.Point(128, 120);
			this.buttonAxis34.Name = "buttonAxis34";
			this.buttonAxis34.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis34.TabIndex = 38;
			this.buttonAxis34.Text = "Axis Y";
			this.buttonAxis34.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis33
			// 
			this.buttonAxis33.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis33.Location = new System.Drawing.Point(72, 120);
			this.buttonAxis33.Name = "buttonAxis33";
			this.buttonAxis33.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis33.TabIndex = 37;
			this.buttonAxis33.Text = "Axis X";
			this.buttonAxis33.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis32
			// 
			this.buttonAxis32.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis32.Location = new System.Drawing.Point(16, 120);
			this.buttonAxis32.Name = "buttonAxis32";
			this.buttonAxis32.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis32.TabIndex = 36;
			this.buttonAxis32.Text = "Axis W";
			this.buttonAxis32.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis31
			// 
			this.buttonAxis31.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis31.Location = new System.Drawing.Point(408, 96);
			this.buttonAxis31.Name = "buttonAxis31";
			this.buttonAxis31.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis31.TabIndex = 35;
			this.buttonAxis31.Text = "Axis V";
			this.buttonAxis31.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis30
			// 
			this.buttonAxis30.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis30.Location = new System.Drawing.Point(352, 96);
			this.buttonAxis30.Name = "buttonAxis30";
			this.buttonAxis30.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis30.TabIndex = 34;
			this.buttonAxis30.Text = "Axis U";
			this.buttonAxis30.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis29
			// 
			this.buttonAxis29.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis29.Location = new System.Drawing.Point(296, 96);
			this.buttonAxis29.Name = "buttonAxis29";
			this.buttonAxis29.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis29.TabIndex = 33;
			this.buttonAxis29.Text = "Axis T";
			this.buttonAxis29.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis28
			// 
			this.buttonAxis28.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis28.Location = new System.Drawing.Point(240, 96);
			this.buttonAxis28.Name = "buttonAxis28";
			this.buttonAxis28.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis28.TabIndex = 32;
			this.buttonAxis28.Text = "Axis S";
			this.buttonAxis28.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis27
			// 
			this.buttonAxis27.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis27.Location = new System.Drawing.Point(184, 96);
			this.buttonAxis27.Name = "buttonAxis27";
			this.buttonAxis27.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis27.TabIndex = 31;
			this.buttonAxis27.Text = "Axis R";
			this.buttonAxis27.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis26
			// 
			this.buttonAxis26.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis26.Location = new System.Drawing.Point(128, 96);
			this.buttonAxis26.Name = "buttonAxis26";
			this.buttonAxis26.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis26.TabIndex = 30;
			this.buttonAxis26.Text = "Axis Q";
			this.buttonAxis26.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis25
			// 
			this.buttonAxis25.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis25.Location = new System.Drawing.Point(72, 96);
			this.buttonAxis25.Name = "buttonAxis25";
			this.buttonAxis25.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis25.TabIndex = 29;
			this.buttonAxis25.Text = "Axis P";
			this.buttonAxis25.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis24
			// 
			this.buttonAxis24.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis24.Location = new System.Drawing.Point(16, 96);
			this.buttonAxis24.Name = "buttonAxis24";
			this.buttonAxis24.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis24.TabIndex = 28;
			this.buttonAxis24.Text = "Axis O";
			this.buttonAxis24.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis23
			// 
			this.buttonAxis23.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis23.Location = new System.Drawing.Point(408, 72);
			this.buttonAxis23.Name = "buttonAxis23";
			this.buttonAxis23.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis23.TabIndex = 26;
			this.buttonAxis23.Text = "Axis N";
			this.buttonAxis23.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis22
			// 
			this.buttonAxis22.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis22.Location = new System.Drawing.Point(352, 72);
			this.buttonAxis22.Name = "buttonAxis22";
			this.buttonAxis22.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis22.TabIndex = 25;
			this.buttonAxis22.Text = "Axis M";
			this.buttonAxis22.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis21
			// 
			this.buttonAxis21.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis21.Location = new System.Drawing.Point(296, 72);
			this.buttonAxis21.Name = "buttonAxis21";
			this.buttonAxis21.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis21.TabIndex = 24;
			this.buttonAxis21.Text = "Axis L";
			this.buttonAxis21.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis20
			// 
			this.buttonAxis20.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis20.Location = new System.Drawing.Point(240, 72);
			this.buttonAxis20.Name = "buttonAxis20";
			this.buttonAxis20.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis20.TabIndex = 23;
			this.buttonAxis20.Text = "Axis K";
			this.buttonAxis20.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis19
			// 
			this.buttonAxis19.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis19.Location = new System.Drawing.Point(184, 72);
			this.buttonAxis19.Name = "buttonAxis19";
			this.buttonAxis19.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis19.TabIndex = 22;
			this.buttonAxis19.Text = "Axis J";
			this.buttonAxis19.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis17
			// 
			this.buttonAxis17.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis17.Location = new System.Drawing.Point(72, 72);
			this.buttonAxis17.Name = "buttonAxis17";
			this.buttonAxis17.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis17.TabIndex = 21;
			this.buttonAxis17.Text = "Axis H";
			this.buttonAxis17.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis18
			// 
			this.buttonAxis18.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis18.Location = new System.Drawing.Point(128, 72);
			this.buttonAxis18.Name = "buttonAxis18";
			this.buttonAxis18.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis18.TabIndex = 20;
			this.buttonAxis18.Text = "Axis I";
			this.buttonAxis18.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis16
			// 
			this.buttonAxis16.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis16.Location = new System.Drawing.Point(16, 72);
			this.buttonAxis16.Name = "buttonAxis16";
			this.buttonAxis16.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis16.TabIndex = 19;
			this.buttonAxis16.Text = "Axis G";
			this.buttonAxis16.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis15
			// 
			this.buttonAxis15.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis15.Location = new System.Drawing.Point(408, 48);
			this.buttonAxis15.Name = "buttonAxis15";
			this.buttonAxis15.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis15.TabIndex = 17;
			this.buttonAxis15.Text = "Axis F";
			this.buttonAxis15.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis14
			// 
			this.buttonAxis14.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis14.Location = new System.Drawing.Point(352, 48);
			this.buttonAxis14.Name = "buttonAxis14";
			this.buttonAxis14.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis14.TabIndex = 16;
			this.buttonAxis14.Text = "Axis E";
			this.buttonAxis14.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis13
			// 
			this.buttonAxis13.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis13.Location = new System.Drawing.Point(296, 48);
			this.buttonAxis13.Name = "buttonAxis13";
			this.buttonAxis13.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis13.TabIndex = 15;
			this.buttonAxis13.Text = "Axis D";
			this.buttonAxis13.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis12
			// 
			this.buttonAxis12.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis12.Location = new System.Drawing.Point(240, 48);
			this.buttonAxis12.Name = "buttonAxis12";
			this.buttonAxis12.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis12.TabIndex = 13;
			this.buttonAxis12.Text = "Axis C";
			this.buttonAxis12.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis11
			// 
			this.buttonAxis11.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis11.Location = new System.Drawing.Point(184, 48);
			this.buttonAxis11.Name = "buttonAxis11";
			this.buttonAxis11.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis11.TabIndex = 12;
			this.buttonAxis11.Text = "Axis B";
			this.buttonAxis11.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis10
			// 
			this.buttonAxis10.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis10.Location = new System.Drawing.Point(128, 48);
			this.buttonAxis10.Name = "buttonAxis10";
			this.buttonAxis10.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis10.TabIndex = 11;
			this.buttonAxis10.Text = "Axis A";
			this.buttonAxis10.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis9
			// 
			this.buttonAxis9.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis9.Location = new System.Drawing.Point(72, 48);
			this.buttonAxis9.Name = "buttonAxis9";
			this.buttonAxis9.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis9.TabIndex = 10;
			this.buttonAxis9.Text = "Axis 9";
			this.buttonAxis9.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis8
			// 
			this.buttonAxis8.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis8.Location = new System.Drawing.Point(16, 48);
			this.buttonAxis8.Name = "buttonAxis8";
			this.buttonAxis8.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis8.TabIndex = 9;
			this.buttonAxis8.Text = "Axis 8";
			this.buttonAxis8.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis7
			// 
			this.buttonAxis7.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis7.Location = new System.Drawing.Point(408, 24);
			this.buttonAxis7.Name = "buttonAxis7";
			this.buttonAxis7.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis7.TabIndex = 7;
			this.buttonAxis7.Text = "Axis 7";
			this.buttonAxis7.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis6
			// 
			this.buttonAxis6.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis6.Location = new System.Drawing.Point(352, 24);
			this.buttonAxis6.Name = "buttonAxis6";
			this.buttonAxis6.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis6.TabIndex = 6;
			this.buttonAxis6.Text = "Axis 6";
			this.buttonAxis6.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis5
			// 
			this.buttonAxis5.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis5.Location = new System.Drawing.Point(296, 24);
			this.buttonAxis5.Name = "buttonAxis5";
			this.buttonAxis5.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis5.TabIndex = 5;
			this.buttonAxis5.Text = "Axis 5";
			this.buttonAxis5.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis4
			// 
			this.buttonAxis4.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis4.Location = new System.Drawing.Point(240, 24);
			this.buttonAxis4.Name = "buttonAxis4";
			this.buttonAxis4.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis4.TabIndex = 4;
			this.buttonAxis4.Text = "Axis 4";
			this.buttonAxis4.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis3
			// 
			this.buttonAxis3.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis3.Location = new System.Drawing.Point(184, 24);
			this.buttonAxis3.Name = "buttonAxis3";
			this.buttonAxis3.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis3.TabIndex = 3;
			this.buttonAxis3.Text = "Axis 3";
			this.buttonAxis3.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis1
			// 
			this.buttonAxis1.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis1.Location = new System.Drawing.Point(72, 24);
			this.buttonAxis1.Name = "buttonAxis1";
			this.buttonAxis1.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis1.TabIndex = 2;
			this.buttonAxis1.Text = "Axis 1";
			this.buttonAxis1.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis2
			// 
			this.buttonAxis2.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis2.Location = new System.Drawing.Point(128, 24);
			this.buttonAxis2.Name = "buttonAxis2";
			this.buttonAxis2.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis2.TabIndex = 1;
			this.buttonAxis2.Text = "Axis 2";
			this.buttonAxis2.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// buttonAxis0
			// 
			this.buttonAxis0.BackColor = System.Drawing.Color.LightGray;
			this.buttonAxis0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAxis0.Location = new System.Drawing.Point(16, 24);
			this.buttonAxis0.Name = "buttonAxis0";
			this.buttonAxis0.Size = new System.Drawing.Size(56, 24);
			this.buttonAxis0.TabIndex = 0;
			this.buttonAxis0.Text = "Axis 0";
			this.buttonAxis0.Click += new System.EventHandler(this.buttonAxis_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// CommSetForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(706, 211);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "CommSetForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Communication Settings";
			this.Load += new System.EventHandler(this.CommSetForm_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			this.ConnectAndCloseDlg();
			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (AppBase.app.Online)
			{
				AppBase.frm.OnlineOffline();
			}
			AppBase.frm.SetOfflineMenue(true);
			Close();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					
					// Export runs first so the file holds the values currently in the form.
					Export();
				}
				catch(Exception)
				{
					return;
				}
				// Saves the settings that Export has just written, through the stream the save
				// dialog opens.
				CDriversContainer.settings.SaveAsXML(saveFileDialog1.OpenFile());
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// A file that fails to parse leaves the current settings in place.
				CommLineSettings loaded = CDriversContainer.ContainerLoadFromXML(openFileDialog1.OpenFile());
				if (loaded != null)
				{
					// The loaded object replaces the shared settings instance, and Import then
					// shows its values in the controls.
					CDriversContainer.settings = loaded;
					Import();
				}
				else
				{
					MessageBox.Show("Error opening XML settings file", "BaseTerm", MessageBoxButtons.OK);
				}
			}
		}

		private void buttonScan_Click(object sender, System.EventArgs e)
		{
			// The scan timeout must lie between 100 (0x64) and 200 (0xC8) ms. The upper bound
			// equals timer1's 200 ms interval. Text that is not a number throws here, because
			// nothing catches it.
			if(Convert.ToInt32(txtSerialTimeOut.Text)<0x64)
			{
				MessageBox.Show("Scan timeout must be larger or equal to 0x64");
				return;
			}
			if(Convert.ToInt32(txtSerialTimeOut.Text)>0xC8)
			{
				MessageBox.Show("Scan timeout must be smaller or equal to 0xC8");
				return;
			}
			// OpenConnection exports the form's timeout, so transactTimeout during the scan is the
			// 100 to 200 ms value just checked.
			if (OpenConnection())
			{				
				// The watch status is set before the timer starts, and ConnectAndCloseDlg later
				// sets it to 2.
				AppBase.frm.ChangeWatchThreadStatus(1);
				firstBaudrateScan	=	true;
				foundAxisInScan		=	false;
				// A stop left from an axis click or an idle Stop Scan must not end this scan.
				stopScan			=	false;
				this.ScanForDrives();
			} 
		}

		private void buttonStopScan_Click(object sender, System.EventArgs e)
		{
			this.stopScan = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A first pass that reaches index 36 with no answer is repeated once at the other baud
			// rate, 19200 if the rate was 9600 and 9600 otherwise. On the second pass
			// firstBaudrateScan is false, so DoScan marks the last axis and stops the timer.
			if((ScanIndex>=36) && firstBaudrateScan && !foundAxisInScan)
			{
				firstBaudrateScan	=	false;
				ScanIndex			=	0;
								
				// This reads settings.baudRate, which OpenConnection's Export set from
				// comboBoxBaud when the scan started. Example: a scan started at 115200 retries at
				// 9600.
				if(CDriversContainer.settings.baudRate	==	9600)
				{
					// comboBoxBaud is a DropDownList, so the text must match an item; both "19200"
					// and "9600" are in its list.
					comboBoxBaud.Text					=	"19200";
				}
				else
				{
					comboBoxBaud.Text					=	"9600";
				}
				ans										=	"";
				// The last axis was sent but never evaluated, so it stays Tomato. With ScanIndex
				// reset to 0, DoScan skips marking, so its colour is cleared here.
				DrivesButtons[35].BackColor				=	Color.LightGray;							
				// OpenConnection goes through Export, which reads the baud rate just set in
				// comboBoxBaud.
				OpenConnection();								
			} 
			// Runs on every tick, including the one that just switched the baud rate; with
			// ScanIndex back at 0 it skips marking and sends "\0".
			this.DoScan();			
		}

		/// <summary>
		/// Connects to the clicked button's address. An address found in a scan goes straight to
		/// ConnectAndCloseDlg; any other address is tested first, and the dialog closes only if a
		/// drive answers.
		/// </summary>
		private void buttonAxis_Click(object sender, System.EventArgs e)
		{

			// get axis id
			string s			=	sender.ToString();
			char[]	ca			=	new char[2];
			// Only the last character of the text is taken, such as '7' from "Axis 7".
			ca	=	s.ToCharArray(s.Length-1,1);				
			string axisId		=	new string(ca);
			// This inverts the scan mapping. A Button's ToString ends with its text, so "Axis C"
			// gives 'C' (67), and 67 - 55 = 12. "Axis 7" gives '7' (55), and 55 - 48 = 7.
			int axisIndex		=	(ca[0] < 'A') ? (ca[0]-48) : (ca[0]-55);
			// if axis was already yellow-connection successfull
			if(foundAxes[axisIndex])
			{
				textBoxAddress.Text			=	"\\"+axisId;				
				// ConnectAndCloseDlg also disables timer1, so the flag matters only if the dialog
				// stays open after a failed connect.
				stopScan					= true;
				this.ConnectAndCloseDlg();
				return;
			}			
			// else, perform connection and okay button-if connection unsuccessfull,remain in dialog
			textBoxAddress.Text=	"\\"+axisId;				
			// This makes the next timer tick end any running scan.
			stopScan = true;
			if (OpenConnection())
			{
				
				// The answer is judged at once with the same prompt and "ERR" test that DoScan
				// uses.
				string ans						=	AppBase.app.AppTransact(textBoxAddress.Text,true,true);
				if(AppBase.app.Prompt!="NC-->" && ans.ToUpper().IndexOf("ERR")==-1)
				{									
					((Button)sender).BackColor	=	Color.Yellow;						
					// Update paints the yellow button before the 500 ms sleep blocks the UI
					// thread.
					base.Update();				
					System.Threading.Thread.Sleep(500);
					this.ConnectAndCloseDlg();
				}
				else
				{
					// On failure the dialog stays open and the watch status is set back to 1.
					AppBase.frm.ChangeWatchThreadStatus(1);
				}
			} 			
			//remain in window-just paint button
		}

		private void CommSetForm_Load(object sender, System.EventArgs e)
		{
			// The port list is filled first, so Import can select the stored port in it.
			FillPorts(comboBoxPort);				
			Import();
		}

		private void radioButtonCharDelayOn_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio handlers fire on every switch, so each acts only when its own button
			// becomes checked.
			if(radioButtonCharDelayOn.Checked)
			{
				this.textBoxCharDelayTime.Enabled=true;
			}
		}

		private void radioButtonCharDelayOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonCharDelayOff.Checked)
			{
				// Disabling only greys out the box; Export still passes its text to SetCharDelay
				// when the delay is off.
				this.textBoxCharDelayTime.Enabled=false;
			}
		}
	}
}
