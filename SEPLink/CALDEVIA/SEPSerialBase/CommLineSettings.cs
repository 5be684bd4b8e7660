using System;
using System.IO;
using System.Xml.Serialization;

namespace CALDEVIA.SEPSerialBase.CommLine
{
	/// <summary>
	/// The line's settings, kept as XML by the settings dialog and beside the program.
	/// </summary>
	public class CommLineSettings
	{
		/// <summary>
		/// A serial port name ("COM1"), or the path of a file that stands for one (a link to a
		/// pseudo-terminal).
		/// </summary>
		public string port = "COM1";
		public int baudRate = 9600;
		/// <summary>
		/// Milliseconds a transaction waits for the prompt; 0 waits forever.
		/// </summary>
		public int transactTimeout = 0;

		/// <summary>
		/// Writes the settings as XML and flushes; the caller closes the stream.
		/// </summary>
		public void SaveAsXML(Stream stream)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CommLineSettings));
			serializer.Serialize(stream, this);
			stream.Flush();
		}
	}
}
