// Stand-in for the Crownwood.Magic docking library (Menus part), which can't be had here:
// SEPLink only declares fields of these types, so they carry no members.
namespace Crownwood.Magic.Menus
{
	public class MenuCommand
	{
	}

	public class MenuControl
	{
	}
}
