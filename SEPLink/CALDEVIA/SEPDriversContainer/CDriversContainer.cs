using System;
using System.IO;
using System.Xml.Serialization;
using CALDEVIA.SEPSerialBase;
using CALDEVIA.SEPSerialBase.CommLine;

namespace CALDEVIA.SEPDriversContainer
{
	/// <summary>
	/// The communication object the program derives from: the shared line settings, opening and
	/// closing the line, and the transactions, through the selected driver.
	/// </summary>
	public class CDriversContainer : CommLine
	{
		public enum DriverNames
		{
			serialBase,
			NetUser
		}

		/// <summary>
		/// The settings Open uses; the settings dialog edits them.
		/// </summary>
		public static CommLineSettings settings = new CommLineSettings();

		private DriverNames commDriver = DriverNames.serialBase;

		public DriverNames CommDriver
		{
			get { return commDriver; }
		}

		/// <summary>
		/// Reads settings written by SaveAsXML; null when the stream holds none.
		/// </summary>
		public static CommLineSettings ContainerLoadFromXML(Stream stream)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(CommLineSettings));
				return serializer.Deserialize(stream) as CommLineSettings;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Opens settings.port at settings.baudRate. Throws CommPortException when the port cannot
		/// be opened; returns false when AppAfterOpen refuses the line.
		/// </summary>
		public bool Open()
		{
			if (Online)
				return true;
			if (settings == null)
				throw new CommPortException("There are no communication settings");
			Setup(settings);
			OpenPort(settings.port, settings.baudRate);
			AppOnOpen();
			if (!AppAfterOpen())
			{
				Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Closes the line; does nothing when it is closed.
		/// </summary>
		public void Close()
		{
			if (ClosePort())
				AppOnClose();
		}

		/// <summary>
		/// Status 0 on success; 1 offline, 2 timeout, 3 failure.
		/// </summary>
		public string ContainerTransact(string s, bool FormatResponse, ref int status)
		{
			return Transact(s, FormatResponse, ref status);
		}

		public void ContainerSend(byte c)
		{
			SendByte(c);
		}

		/// <summary>
		/// Shows the communication settings dialog.
		/// </summary>
		public void Settings()
		{
			if (settings == null)
				settings = new CommLineSettings();
			CALDEVIA.SEP_HMI.Forms.CommSetForm form = new CALDEVIA.SEP_HMI.Forms.CommSetForm(settings);
			form.ShowDialog();
			form.Dispose();
		}
	}
}
