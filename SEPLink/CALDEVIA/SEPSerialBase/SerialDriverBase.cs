using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace CALDEVIA.SEPSerialBase
{
	/// <summary>
	/// The byte level of the serial line. It opens the port, sends bytes, and reads on a thread of
	/// its own that hands what arrives to OnReceived. A port name that is an existing file path (a
	/// link to a pseudo-terminal) is opened as a file, since Mono's SerialPort cannot open one.
	/// </summary>
	public class SerialDriverBase
	{
		[Flags]
		public enum ModemStatus
		{
			None	= 0,
			Cts		= 0x10,
			Dsr		= 0x20,
			Rlsd	= 0x80
		}

		public enum PortStatus
		{
			NotExist,
			Available,
			InUse
		}

		/// <summary>
		/// When CharDelayOn, each character is sent DelayTime ms after the one before it.
		/// </summary>
		public struct CharDelay
		{
			public bool CharDelayOn;
			public int DelayTime;
		}

		public CharDelay sCharDelay;

		/// <summary>
		/// Milliseconds. The reader waits this long for input before it looks again whether its
		/// port is still open; callers wait it for the line to settle.
		/// </summary>
		public int BuffAdvWait_TIMEOUT = 100;

		private readonly object portLock = new object();
		private SerialPort serialPort;
		// A pseudo-terminal gets two streams, so the blocking reader and the writers share no
		// stream state.
		private FileStream readStream;
		private FileStream writeStream;
		private string openPortName = "";
		private Thread readerThread;
		/// <summary>
		/// A new token per opening. A reader runs only while its token is current, so the reader of
		/// an earlier opening never takes bytes meant for the next.
		/// </summary>
		private volatile object session;

		[StructLayout(LayoutKind.Sequential)]
		private struct PollFd
		{
			public int fd;
			public short events;
			public short revents;
		}

		private const short POLLIN = 1;

		[DllImport("libc", SetLastError = true)]
		private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

		/// <summary>
		/// True from a successful open until Close, or until the line breaks.
		/// </summary>
		public bool Online
		{
			get { return session != null; }
		}

		private bool PortOpen
		{
			get { return serialPort != null || readStream != null; }
		}

		/// <summary>
		/// Opens the port and starts the reader; throws CommPortException when it cannot.
		/// </summary>
		protected void OpenPort(string port, int baudRate)
		{
			ClosePort();
			lock (portLock)
			{
				try
				{
					if (File.Exists(port))
					{
						readStream = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
						writeStream = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
					}
					else
					{
						serialPort = new SerialPort(port, baudRate, Parity.None, 8, StopBits.One);
						serialPort.ReadTimeout = BuffAdvWait_TIMEOUT;
						serialPort.Open();
					}
				}
				catch (Exception e)
				{
					CloseHandles();
					throw new CommPortException("Cannot open port " + port + ": " + e.Message, e);
				}
				openPortName = port;
				object token = new object();
				FileStream rs = readStream;
				SerialPort sp = serialPort;
				session = token;
				readerThread = new Thread(delegate() { ReadLoop(token, rs, sp); });
				readerThread.Name = "Serial reader";
				readerThread.IsBackground = true;
				readerThread.Start();
			}
		}

		/// <summary>
		/// Stops the reader and closes the port. Returns whether a port was open.
		/// </summary>
		protected bool ClosePort()
		{
			bool wasOpen;
			Thread reader;
			lock (portLock)
			{
				wasOpen = PortOpen;
				session = null;
				CloseHandles();
				reader = readerThread;
				readerThread = null;
			}
			OnPortClosed();
			if (reader != null && reader != Thread.CurrentThread)
				reader.Join(3 * BuffAdvWait_TIMEOUT);
			return wasOpen;
		}

		private void CloseHandles()
		{
			try
			{
				if (serialPort != null)
					serialPort.Close();
				if (readStream != null)
					readStream.Close();
				if (writeStream != null)
					writeStream.Close();
			}
			catch (Exception)
			{
				// A port that failed is closed as far as it goes; nothing is left to release.
			}
			serialPort = null;
			readStream = null;
			writeStream = null;
		}

		/// <summary>
		/// Sends the bytes, each after the character delay when it is on. Throws CommPortException.
		/// </summary>
		protected void Send(byte[] data)
		{
			if (!sCharDelay.CharDelayOn || sCharDelay.DelayTime <= 0)
			{
				Write(data, 0, data.Length);
				return;
			}
			for (int i = 0; i < data.Length; i++)
			{
				Write(data, i, 1);
				Thread.Sleep(sCharDelay.DelayTime);
			}
		}

		private void Write(byte[] data, int offset, int count)
		{
			lock (portLock)
			{
				if (session == null)
					throw new CommPortException("Port " + openPortName + " is not open");
				try
				{
					if (serialPort != null)
						serialPort.Write(data, offset, count);
					else
					{
						writeStream.Write(data, offset, count);
						writeStream.Flush();
					}
				}
				catch (Exception e)
				{
					// A thread aborted mid-write (Stop) is no fault of the port.
					if (e is ThreadAbortException)
						throw;
					throw new CommPortException("Cannot write to port " + openPortName + ": " + e.Message, e);
				}
			}
		}

		private void ReadLoop(object token, FileStream rs, SerialPort sp)
		{
			byte[] buf = new byte[256];
			try
			{
				int fd = (rs != null) ? rs.SafeFileHandle.DangerousGetHandle().ToInt32() : -1;
				while (session == token)
				{
					int n = (rs != null) ? ReadFile(rs, fd, buf) : ReadSerial(sp, buf);
					if (session != token)
						break;
					if (n > 0)
						OnReceived(buf, n);
				}
			}
			catch (Exception e)
			{
				bool broken = false;
				lock (portLock)
				{
					if (session == token)
					{
						session = null;
						broken = true;
					}
				}
				// An error after Close is the closing itself, and is not shown.
				if (broken)
				{
					OnPortClosed();
					AppShowCommunicationException(new CommPortException("The line on port " + openPortName + " broke: " + e.Message, e));
					AppOnClose();
				}
			}
		}

		private int ReadFile(FileStream rs, int fd, byte[] buf)
		{
			PollFd[] fds = new PollFd[1];
			fds[0].fd = fd;
			fds[0].events = POLLIN;
			if (poll(fds, 1, BuffAdvWait_TIMEOUT) <= 0)
				return 0;
			int n = rs.Read(buf, 0, buf.Length);
			if (n == 0)
				throw new IOException("the other end closed the line");
			return n;
		}

		private int ReadSerial(SerialPort sp, byte[] buf)
		{
			try
			{
				return sp.Read(buf, 0, buf.Length);
			}
			catch (TimeoutException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Called on the reader thread with every chunk received.
		/// </summary>
		protected virtual void OnReceived(byte[] data, int count)
		{
		}

		/// <summary>
		/// Called when the port closes or the line breaks, so that waiters can stop waiting.
		/// </summary>
		protected virtual void OnPortClosed()
		{
		}

		/// <summary>
		/// Available for a port that can be opened, InUse for the one this driver holds open.
		/// </summary>
		public PortStatus DoesPortExist(string port)
		{
			if (PortOpen && string.Compare(port, openPortName, true) == 0)
				return PortStatus.InUse;
			if (File.Exists(port))
				return PortStatus.Available;
			foreach (string name in SerialPort.GetPortNames())
				if (string.Compare(name, port, true) == 0)
					return PortStatus.Available;
			return PortStatus.NotExist;
		}

		/// <summary>
		/// The modem lines of a serial port (none for a pseudo-terminal).
		/// </summary>
		public ModemStatus GetModemStatus()
		{
			ModemStatus status = ModemStatus.None;
			lock (portLock)
			{
				try
				{
					if (serialPort != null && serialPort.IsOpen)
					{
						if (serialPort.CtsHolding)
							status |= ModemStatus.Cts;
						if (serialPort.DsrHolding)
							status |= ModemStatus.Dsr;
						if (serialPort.CDHolding)
							status |= ModemStatus.Rlsd;
					}
				}
				catch (Exception)
				{
					// Lines the port cannot report read as off.
				}
			}
			return status;
		}

		/// <summary>
		/// The hook for a change of the modem lines, which AppBase overrides; this driver reports none.
		/// </summary>
		protected virtual void OnStatusChange(ModemStatus changed, ModemStatus status)
		{
		}

		protected virtual void AppShowCommunicationException(CommPortException e)
		{
		}

		protected virtual void AppShowCommunicationException(Exception e)
		{
		}

		/// <summary>
		/// Shows received text; nl asks for a line break after it.
		/// </summary>
		protected virtual void AppShowChar(string s, bool nl)
		{
		}

		protected virtual void AppShowMsg(string s)
		{
		}

		/// <summary>
		/// Called once the port is open; false makes Open close it again and fail.
		/// </summary>
		protected virtual bool AppAfterOpen()
		{
			return true;
		}

		protected virtual void AppOnOpen()
		{
		}

		protected virtual void AppOnClose()
		{
		}
	}
}
