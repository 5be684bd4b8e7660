// Stand-in for the OLE standard types (stdole), which can't be had here: only the two interfaces the chart
// wrapper passes pictures and fonts as. They carry nothing the program reads; AxHost's converters wrap and
// unwrap the .NET Image and Font.
namespace stdole
{
	public interface IPictureDisp
	{
	}

	public interface IFontDisp
	{
	}
}
