using System.IO;
using System.Text;
using CALDEVIA.SEPDriversContainer;
using CALDEVIA.SEPSerialBase.CommLine;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// The communication library's settings file, as the settings dialog and the start read it.
	/// </summary>
	public class CommLibraryTests
	{
		[Fact]
		public void SettingsSavedLoadBackAndABadFileGivesNull()
		{
			CommLineSettings settings = new CommLineSettings();
			settings.port = "COM9";
			settings.baudRate = 19200;
			settings.transactTimeout = 120;
			MemoryStream file = new MemoryStream();
			settings.SaveAsXML(file);
			file.Position = 0;

			CommLineSettings loaded = CDriversContainer.ContainerLoadFromXML(file);

			Assert.Equal(new object[] { "COM9", 19200, 120 }, new object[] { loaded.port, loaded.baudRate, loaded.transactTimeout });
			Assert.Null(CDriversContainer.ContainerLoadFromXML(new MemoryStream(Encoding.ASCII.GetBytes("not xml at all"))));
		}
	}
}
