/*
 * Writes two small map files to a temp folder, one with eight-digit addresses and one with
 * four-digit ones. Checks that MapFileManager looks symbols up in whichever file MapFilePath names
 * and returns the address as h plus hex. The path is changed inside ProgramFixture.KeepingMapPath.
 */
using System.IO;
using CALDEVIA.SEP_HMI.Utilities.MapManager;
using Xunit;

namespace SEPLink.Tests
{
	public class MapFileTests
	{
		[Fact]
		public void SymbolPlusExpressionResolvesToHexAddress()
		{
			string dir = Path.Combine(Path.GetTempPath(), "seplink-map-test");
			Directory.CreateDirectory(dir);
			string map = Path.Combine(dir, "drive.map");
			File.WriteAllLines(map, new[] { "00000090   _speed_cmd", "00000100   _speed", "00000a20   _position", "00000a24   _positionEnd" });
			string dspMap = Path.Combine(dir, "drive.mpr");
			File.WriteAllLines(dspMap, new[] { "0090 _speed_cmd", "0100 _speed" });
			MapFileManager manager = new MapFileManager();
			ProgramFixture.KeepingMapPath(delegate
			{
				manager.MapFilePath = map;

				// _position is at a20; adding 2*4 = 8 gives a28, written in upper case without
				// leading zeros.
				Assert.Equal("hA28", manager.findVarAddress("_position+2*4"));
				// A longer symbol that starts with the name, and ends in its last letter, is not it.
				Assert.Equal("h00000100", manager.findVarAddress("_speed"));
				manager.MapFilePath = dspMap;
				Assert.Equal("h0100", manager.findVarAddress("_speed"));
			});
		}
	}
}
