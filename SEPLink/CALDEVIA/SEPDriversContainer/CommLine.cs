using System;
using System.Text;
using System.Threading;
using CALDEVIA.SEPSerialBase;
using CALDEVIA.SEPSerialBase.CommLine;

namespace CALDEVIA.SEPDriversContainer
{
	/// <summary>
	/// The drive's command line over the serial driver. A transaction sends one command ended by
	/// CR and collects what comes back (the echo, the reply lines, the prompt "-->" or "NC-->").
	/// In asynchronous mode every received character goes to AppShowChar instead.
	/// </summary>
	public class CommLine : SerialDriverBase
	{
		private const string PROMPT = "-->";
		private const string NC_PROMPT = "NC-->";

		/// <summary>
		/// Transaction status codes; 0 is success.
		/// </summary>
		protected const int STATUS_OK = 0;
		protected const int STATUS_OFFLINE = 1;
		protected const int STATUS_TIMEOUT = 2;
		protected const int STATUS_FAILED = 3;

		private volatile bool asyncCommunication = false;
		private string prompt = PROMPT;
		private CommLineSettings lineSettings = new CommLineSettings();
		/// <summary>
		/// One transaction at a time: the UI, the script and the watch thread all transact.
		/// </summary>
		private readonly object transactLock = new object();
		/// <summary>
		/// What has arrived since the current transaction sent its command; also the monitor the
		/// transaction waits on.
		/// </summary>
		private readonly StringBuilder received = new StringBuilder();

		public bool AsyncCommunication
		{
			get { return asyncCommunication; }
			set { asyncCommunication = value; }
		}

		/// <summary>
		/// The prompt that ended the last transaction. A transaction that timed out leaves
		/// "NC-->", since no drive answered.
		/// </summary>
		public string Prompt
		{
			get { return prompt; }
		}

		/// <summary>
		/// Takes the settings the next transactions use (their timeout is read from them).
		/// </summary>
		public void Setup(CommLineSettings settings)
		{
			lineSettings = settings;
		}

		/// <summary>
		/// Sends cmd + CR and waits for the prompt, or transactTimeout ms (0 = forever). Returns
		/// the whole text received, or with FormatResponse the reply without the echoed command
		/// line and without the prompt. In asynchronous mode the reply goes to the terminal and ""
		/// is returned.
		/// </summary>
		protected string Transact(string cmd, bool FormatResponse, ref int status)
		{
			lock (transactLock)
			{
				if (!Online)
				{
					status = STATUS_OFFLINE;
					return "";
				}
				string echo = cmd + "\r";
				string reply = "";
				int timeout = lineSettings.transactTimeout;
				status = STATUS_OK;
				try
				{
					lock (received)
						received.Length = 0;
					Send(ToBytes(echo));
					if (AsyncCommunication)
						return "";

					DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
					lock (received)
					{
						while (!ReplyComplete(echo))
						{
							if (!Online)
							{
								status = STATUS_FAILED;
								break;
							}
							int wait = BuffAdvWait_TIMEOUT;
							if (timeout > 0)
							{
								int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
								if (left <= 0)
								{
									status = STATUS_TIMEOUT;
									break;
								}
								wait = Math.Min(wait, left);
							}
							Monitor.Wait(received, wait);
						}
						reply = received.ToString();
						received.Length = 0;
					}
				}
				catch (CommPortException e)
				{
					status = STATUS_FAILED;
					AppShowCommunicationException(e);
				}
				catch (Exception e)
				{
					status = STATUS_FAILED;
					// Stop ends a script's thread with an abort, which is no fault of the line.
					if (!(e is ThreadAbortException))
						AppShowCommunicationException(e);
				}

				if (status == STATUS_OK)
					prompt = reply.EndsWith(NC_PROMPT, StringComparison.Ordinal) ? NC_PROMPT : PROMPT;
				else if (status == STATUS_TIMEOUT)
				{
					prompt = NC_PROMPT;
					AppShowMsg(">>>> TIMEOUT: no prompt within " + timeout + " ms after \"" + cmd + "\"");
				}
				return FormatResponse ? Format(echo, reply, status == STATUS_OK) : reply;
			}
		}

		/// <summary>
		/// Sends one byte as it is (asynchronous mode: keys go out one by one). Ignored while
		/// offline.
		/// </summary>
		protected void SendByte(byte c)
		{
			if (!Online)
				return;
			try
			{
				Send(new byte[1] { c });
			}
			catch (CommPortException e)
			{
				AppShowCommunicationException(e);
			}
		}

		/// <summary>
		/// Complete when the text ends with the prompt, once it is more than a prefix of the echo
		/// (a command may itself hold "-->").
		/// </summary>
		private bool ReplyComplete(string echo)
		{
			int n = received.Length;
			if (n <= echo.Length && echo.StartsWith(received.ToString(), StringComparison.Ordinal))
				return false;
			return n >= PROMPT.Length && received.ToString(n - PROMPT.Length, PROMPT.Length) == PROMPT;
		}

		private string Format(string echo, string reply, bool hasPrompt)
		{
			string body = reply;
			if (body.StartsWith(echo, StringComparison.Ordinal))
				body = body.Substring(echo.Length);
			if (body.StartsWith("\n", StringComparison.Ordinal))
				body = body.Substring(1);
			if (hasPrompt && body.EndsWith(prompt, StringComparison.Ordinal))
				body = body.Substring(0, body.Length - prompt.Length);
			return body;
		}

		protected override void OnReceived(byte[] data, int count)
		{
			if (AsyncCommunication)
			{
				for (int i = 0; i < count; i++)
					AppShowChar(((char)data[i]).ToString(), false);
				return;
			}
			lock (received)
			{
				for (int i = 0; i < count; i++)
					received.Append((char)data[i]);
				Monitor.PulseAll(received);
			}
		}

		protected override void OnPortClosed()
		{
			lock (received)
				Monitor.PulseAll(received);
		}

		private static byte[] ToBytes(string s)
		{
			byte[] bytes = new byte[s.Length];
			for (int i = 0; i < s.Length; i++)
				bytes[i] = (byte)s[i];
			return bytes;
		}
	}
}
