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
			File.WriteAllLines(map, new[] { "00000100   _speed", "00000a20   _position", "00000a24   _positionEnd" });
			MapFileManager manager = new MapFileManager();
			ProgramFixture.KeepingMapPath(delegate
			{
				manager.MapFilePath = map;

				Assert.Equal("hA28", manager.findVarAddress("_position+2*4"));
			});
		}
	}
}
