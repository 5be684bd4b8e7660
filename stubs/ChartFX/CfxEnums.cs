// Stand-in for the ChartFX chart library (ChartfxLib), which can't be had here: the 43 enums the chart wrapper
// names. Members exist only where the program (or the stand-in itself) uses them; the others are type names only.
// The values are the stand-in's own; two names for one value where the program uses both.
using System;

namespace ChartfxLib
{
	/// <summary>Axis index: the Y axis is 0 and the X axis 2.</summary>
	public enum CfxAxisIndex
	{
		cfxYAxis = 0,
		AXIS_Y = 0,
		cfxXAxis = 2,
		AxisX = 2
	}

	[Flags]
	public enum CfxDataMask
	{
		cfxDataValue = 0x1,
		Values = 0x1,
		cfxDataPosition = 0x2,
		cfxDataType = 0x4,
		TValues = 0x8,
		Tags = 0x10,
		cfxDataAll = 0xFFFF
	}

	/// <summary>What OpenDataEx/CloseData act on.</summary>
	[Flags]
	public enum CfxCod
	{
		cfxSeries = 0x1,
		cfxSeriesLegend = 0x2,
		cfxConstantLine = 0x4,
		cfxRemove = 0x8000
	}

	/// <summary>What HitTest found: nothing, a point (or segment) of a series, or a constant line.</summary>
	public enum CfxHitTest
	{
		cfxHitNone = -1,
		cfxHitPoint = 1,
		cfxHitConstantLine = 2
	}

	[Flags]
	public enum CfxType
	{
		cfxGallery2d = 0x1
	}

	public enum CfxLineStyle
	{
		cfxLines1 = 1
	}

	public enum CfxScroll
	{
		cfxThumbPosition = 4
	}

	public enum CfxAdm { }
	public enum CfxAlign { }
	public enum CfxAxesStyle { }
	public enum CfxBorderStyle { }
	public enum CfxChartPaint { }
	public enum CfxChartStatus { }
	public enum CfxClick { }
	public enum CfxConstType { }
	public enum CfxCustomTool { }
	public enum CfxDataStyle { }
	public enum CfxDataType { }
	public enum CfxDecimal { }
	public enum CfxDialog { }
	public enum CfxExport { }
	public enum CfxFileMask { }
	public enum CfxFont { }
	public enum CfxFontAttr { }
	public enum CfxGallery { }
	public enum CfxGalleryTool { }
	public enum CfxGrid { }
	public enum CfxItem { }
	public enum CfxLegStyle { }
	public enum CfxLegend { }
	public enum CfxPaintInfo { }
	public enum CfxPointType { }
	public enum CfxRealTimeStyle { }
	public enum CfxScheme { }
	public enum CfxStacked { }
	public enum CfxStyle { }
	public enum CfxStyleEx { }
	public enum CfxTitle { }
	public enum CfxTool { }
	public enum CfxToolID { }
	public enum CfxToolPos { }
	public enum CfxToolStyle { }
	public enum CfxTypeEx { }
}
