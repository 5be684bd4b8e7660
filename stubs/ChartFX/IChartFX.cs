// Stand-in for the ChartFX chart library (ChartfxLib), which can't be had here: the interfaces the chart wrapper
// (AxChartFX) and ChartManager use. IChartFX holds every member the wrapper calls, with the types the wrapper
// passes (colours as OLE colour uint, fonts as stdole.IFontDisp, pictures as stdole.IPictureDisp). GetExternalData,
// Import, Export and PaintInfo are declared once each (the wrapper finds them by name), with the
// second argument an optional object (the wrapper passes Missing.Value for it). ChartFXClass implements it.
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	/// <summary>
	/// Declares the contract that both the chart wrapper and ChartFXClass are written against, so
	/// the wrapper compiles and runs without the real library. Parameterised COM properties appear
	/// here as get_/set_ method pairs, which is how C# reaches indexed properties of COM
	/// interfaces. Series, axes and constant lines are reached through small enumerator interfaces
	/// with indexers. The event interface passes each result back through a ref short argument.
	/// </summary>
	public interface IChartFX
	{
		#region properties
		uint hWnd { get; }
		bool Enabled { get; set; }
		CfxGallery Gallery { get; set; }
		CfxType TypeMask { get; set; }
		CfxStyle Style { get; set; }
		int NSeries { get; set; }
		short LeftGap { get; set; }
		short RightGap { get; set; }
		short TopGap { get; set; }
		short BottomGap { get; set; }
		bool MenuBar { get; set; }
		CfxScheme Scheme { get; set; }
		CfxStacked Stacked { get; set; }
		CfxGrid Grid { get; set; }
		short WallWidth { get; set; }
		bool Border { get; set; }
		uint BorderColor { get; set; }
		short LineWidth { get; set; }
		CfxLineStyle LineStyle { get; set; }
		bool View3D { get; set; }
		short AngleX { get; set; }
		short AngleY { get; set; }
		uint RGBBk { get; set; }
		uint RGB2DBk { get; set; }
		uint RGB3DBk { get; set; }
		string HText { get; set; }
		CfxChartStatus ChartStatus { get; set; }
		CfxAxesStyle AxesStyle { get; set; }
		bool Chart3D { get; set; }
		bool ToolBar { get; set; }
		bool PaletteBar { get; set; }
		bool PatternBar { get; set; }
		int ReturnValue { get; set; }
		CfxFileMask FileMask { get; set; }
		int PropPageMask { get; set; }
		string TipMask { set; }
		short MarkerStep { get; set; }
		CfxPointType MarkerShape { get; set; }
		short MarkerSize { get; set; }
		short Volume { get; set; }
		short View3DLight { get; set; }
		short CylSides { get; set; }
		CfxBorderStyle BorderStyle { get; set; }
		int MaxValues { get; set; }
		short Perspective { get; set; }
		bool Zoom { get; set; }
		CfxDataStyle DataStyle { get; set; }
		CfxTypeEx TypeEx { get; set; }
		CfxStyleEx StyleEx { get; set; }
		bool MouseCapture { get; set; }
		bool PointLabels { get; set; }
		CfxAlign PointLabelAlign { get; set; }
		short PointLabelAngle { get; set; }
		int NValues { get; set; }
		stdole.IPictureDisp BkPicture { get; set; }
		stdole.IFontDisp LeftFont { get; set; }
		stdole.IFontDisp RightFont { get; set; }
		stdole.IFontDisp TopFont { get; set; }
		stdole.IFontDisp BottomFont { get; set; }
		stdole.IFontDisp XLegFont { get; set; }
		stdole.IFontDisp YLegFont { get; set; }
		stdole.IFontDisp FixedFont { get; set; }
		stdole.IFontDisp LegendFont { get; set; }
		stdole.IFontDisp PointLabelsFont { get; set; }
		stdole.IFontDisp PointFont { get; set; }
		short View3DDepth { get; set; }
		bool Scrollable { get; set; }
		CfxRealTimeStyle RealTimeStyle { get; set; }
		ICfxSeriesEnum Series { get; }
		ICfxAxisEnum Axis { get; }
		ICfxConstEnum ConstantLine { get; }
		ICfxStripeEnum Stripe { get; }
		SfxBar.CommandBar Commands { get; }
		SfxBar.ToolBar ToolBarObj { get; }
		SfxBar.ToolBar MenuBarObj { get; }
		ICfxLegendBox LegendBoxObj { get; }
		ICfxLegendBox SerLegBoxObj { get; }
		ICfxPalette PaletteBarObj { get; }
		ICfxPalette PatternBarObj { get; }
		ICfxDataEditor DataEditorObj { get; }
		ICfxPrinter Printer { get; }
		bool Cluster { get; set; }
		string Palette { get; set; }
		bool LegendBox { get; set; }
		bool SerLegBox { get; set; }
		bool DataEditor { get; set; }
		bool MultipleColors { get; set; }
		bool AllowDrag { get; set; }
		bool AllowResize { get; set; }
		bool AllowEdit { get; set; }
		bool ShowTips { get; set; }
		bool ContextMenus { get; set; }
		DataSource DataSourceAdo { set; }
		string DataMemberAdo { get; set; }
		_VBDataSource DataSource { get; set; }
		CfxGallery ChartType { get; set; }
		short MarkerVolume { get; set; }
		CfxPointType PointType { get; set; }
		CfxType Type { get; set; }
		short Shape { get; set; }
		short PixFactor { get; set; }
		short FixedGap { get; set; }
		short BarHorzGap { get; set; }
		uint RGBBarHorz { get; set; }
		short VertGridGap { get; set; }
		CfxConstType ConstType { get; set; }
		CfxGalleryTool GalleryTool { get; set; }
		CfxLegStyle LegStyle { get; set; }
		CfxAxisIndex CurrentAxis { get; set; }
		CfxCustomTool CustomTool { get; set; }
		stdole.IPictureDisp TBBitmap { get; set; }
		int Angles3D { get; set; }
		bool AutoIncrement { get; set; }
		short ThisSerie { get; set; }
		double ThisValue { get; set; }
		int ThisPoint { get; set; }
		bool CrossHairs { get; set; }
		string PointLabelMask { get; set; }
		#endregion properties

		#region indexed properties and methods
		void UpdateSizeNow();
		void CompactSeriesAttributes(bool bGallery);
		void PixelToValue(int x, int y, out double xvalue, out double yvalue, CfxAxisIndex nYAxis);
		void ValueToPixel(double xvalue, double yvalue, out int x, out int y, CfxAxisIndex nYAxis);
		int SetStripe(short index, double dMin, double dMax, uint rgb);
		void set_IniValue(int index, double val);
		double get_IniValue(int index);
		void set_Xvalue(int index, double val);
		double get_Xvalue(int index);
		void set_Value(int index, double val);
		double get_Value(int index);
		void set_BarBitmap(short index, stdole.IPictureDisp val);
		stdole.IPictureDisp get_BarBitmap(short index);
		void set_DecimalsNum(CfxDecimal index, short val);
		short get_DecimalsNum(CfxDecimal index);
		void set_Adm(CfxAdm index, double val);
		double get_Adm(CfxAdm index);
		void set_MultiPoint(short index, CfxPointType val);
		CfxPointType get_MultiPoint(short index);
		void set_TBItemID(short nIndex, CfxToolID val);
		CfxToolID get_TBItemID(short nIndex);
		void set_FixLeg(short index, string val);
		string get_FixLeg(short index);
		void set_Const(short index, double val);
		double get_Const(short index);
		void set_ToolPos(CfxTool index, CfxToolPos val);
		CfxToolPos get_ToolPos(CfxTool index);
		void set_ToolSize(CfxTool index, int val);
		int get_ToolSize(CfxTool index);
		void set_ToolStyle(CfxTool index, CfxToolStyle val);
		CfxToolStyle get_ToolStyle(CfxTool index);
		void set_EnableTBItem(short index, short val);
		short get_EnableTBItem(short index);
		void set_TBItemStyle(short index, int val);
		int get_TBItemStyle(short index);
		void set_MultiYAxis(short index, CfxAxisIndex val);
		CfxAxisIndex get_MultiYAxis(short index);
		void set_MultiLineStyle(short index, int val);
		int get_MultiLineStyle(short index);
		void set_MultiShape(short index, short val);
		short get_MultiShape(short index);
		void set_MultiType(short index, CfxType val);
		CfxType get_MultiType(short index);
		void ShowHelpTopic(string pszHelpDir, int nTopic);
		object SetEventHandler(object pObj);
		void CreateWnd(int hwndParent, short nID, int x, int y, int cx, int cy, int dwStyle);
		void ShowBalloon(string sText, int x, int y);
		CfxHitTest HitTest(int x, int y, out short nSeries, out int nPoint);
		void _GetCChartFXPointer(out int pChart);
		void ZoomIn(double xMin, double yMin, double xMax, double yMax);
		void ClearData(CfxDataMask newVal);
		void RemoveBar(short nID);
		object GetBar(short nID);
		void AddBar(short nID, object pObj);
		void SetContourLabels(double sTEP);
		void RecalcScale();
		/// <summary>
		/// The Optional attribute lets a C# caller leave out vPar; the compiler then passes
		/// Type.Missing in its place. Import, Export and PaintInfo use this for their second
		/// argument.
		/// </summary>
		void GetExternalData(object vDataProvider, [Optional] object vPar);
		stdole.IPictureDisp GetPicture(short nFormat);
		void RemoveExtension(string sExtension);
		object GetExtension(string sExtension);
		void AddExtension(object vExt);
		int SendMsg(int wMsg, int wParam, int lParam);
		int Language(string sResource);
		int Import(CfxExport nType, [Optional] object vData);
		int Export(CfxExport nType, [Optional] object vData);
		void PaintInfo2(CfxPaintInfo nIndex, object vData, ref object vResult);
		object PaintInfo(CfxPaintInfo index, [Optional] object vData);
		int Paint(int hDC, int nLeft, int nTop, int nRight, int nBottom, CfxChartPaint wAction, int lps);
		int Scroll(CfxScroll wParam, int lParam);
		int PrintIt(short nFrom, short nTo);
		int ClearLegend(CfxLegend index);
		int ShowDialog(CfxDialog nDialog, int lExtra);
		int RigClk(CfxClick nType, int lExtra);
		int DblClk(CfxClick nType, int lExtra);
		bool CloseData(CfxCod nType);
		int OpenDataEx(CfxCod nType, int n1, int n2);
		void set_KeySer(short index, string val);
		string get_KeySer(short index);
		void set_SerLeg(short index, string val);
		string get_SerLeg(short index);
		void set_BkColor(short index, uint val);
		uint get_BkColor(short index);
		void set_Color(short index, uint val);
		uint get_Color(short index);
		void set_DataType(short index, CfxDataType val);
		CfxDataType get_DataType(short index);
		void set_SeparateSlice(short index, short val);
		short get_SeparateSlice(short index);
		void set_ItemBkColor(CfxItem index, uint val);
		uint get_ItemBkColor(CfxItem index);
		void set_ItemStyle(CfxItem index, int val);
		int get_ItemStyle(CfxItem index);
		void set_ItemColor(CfxItem index, uint val);
		uint get_ItemColor(CfxItem index);
		void set_ItemWidth(CfxItem index, short val);
		short get_ItemWidth(CfxItem index);
		void set_RGBFont(CfxFont index, uint val);
		uint get_RGBFont(CfxFont index);
		void set_HFont(CfxFont index, int val);
		int get_HFont(CfxFont index);
		void set_Fonts(CfxFont index, CfxFontAttr val);
		CfxFontAttr get_Fonts(CfxFont index);
		void set_YLeg(int index, string val);
		string get_YLeg(int index);
		void set_KeyLeg(int index, string val);
		string get_KeyLeg(int index);
		void set_Legend(int index, string val);
		string get_Legend(int index);
		void set_Title(CfxTitle index, string val);
		string get_Title(CfxTitle index);
		void set_Pattern(short index, short val);
		short get_Pattern(short index);
		void set_IniValueEx(short nSerie, int nPoint, double val);
		double get_IniValueEx(short nSerie, int nPoint);
		void set_XValueEx(short nSerie, int nPoint, double val);
		double get_XValueEx(short nSerie, int nPoint);
		void set_ValueEx(short nSerie, int nPoint, double val);
		double get_ValueEx(short nSerie, int nPoint);
		void set_TypeProp(short nGallery, int pVal);
		int get_TypeProp(short nGallery);
		void AboutBox();
		void Refresh();
		#endregion indexed properties and methods
	}

	/// <summary>The series of the chart, by index.</summary>
	public interface ICfxSeriesEnum
	{
		ICfxSeries this[short index] { get; }
	}

	public interface ICfxSeries
	{
		string Legend { get; set; }
		bool Visible { get; set; }
		/// <summary>OLE colour (0x00BBGGRR).</summary>
		uint Color { get; set; }
		void set_Xvalue(int nPoint, double val);
		double get_Xvalue(int nPoint);
		void set_Yvalue(int nPoint, double val);
		double get_Yvalue(int nPoint);
	}

	public interface ICfxAxisEnum
	{
		ICfxAxis this[CfxAxisIndex index] { get; }
	}

	public interface ICfxAxis
	{
		double Min { get; set; }
		double Max { get; set; }
		double MinorStep { get; set; }
		CfxLineStyle GridStyle { get; set; }
		short Decimals { get; set; }
		string Title { get; set; }
		void AdjustScale();
	}

	public interface ICfxConstEnum
	{
		int Count { get; }
		ICfxConst this[short index] { get; }
	}

	public interface ICfxConst
	{
		CfxAxisIndex Axis { get; set; }
		double Value { get; set; }
		string Label { get; set; }
		short LineWidth { get; set; }
	}

	public interface ICfxDataEditor
	{
		bool AutoSize { get; set; }
		bool Visible { get; set; }
		void Scroll(CfxScroll wParam, int lParam, bool bRedraw);
	}

	// Named by the wrapper only.
	public interface ICfxStripeEnum
	{
	}

	public interface ICfxLegendBox
	{
	}

	public interface ICfxPalette
	{
	}

	public interface ICfxPrinter
	{
	}

	public interface DataSource
	{
	}

	public interface _VBDataSource
	{
	}

	/// <summary>The chart's events; the wrapper's AxChartFXEventMulticaster implements it.</summary>
	public interface _ChartFXEvents
	{
		void GetLegend(short nIndex, ref short nRes);
		void ChangePattPal(short nIndex, ref short nRes);
		void GetTip(short nHit, short nSerie, int nPoint, ref short nRes);
		void PrePaintMarker(short nSerie, int nPoint, ref short nRes);
		void GetAxisLabel(short nAxis, ref short nRes);
		void GetPointLabel(short nSerie, int nPoint, ref short nRes);
		void UserCommand(int wParam, int lParam, ref short nRes);
		void RButtonDblClk(short x, short y, ref short nRes);
		void MouseMoving(short x, short y, ref short nRes);
		void RButtonUp(short x, short y, ref short nRes);
		void LButtonUp(short x, short y, ref short nRes);
		void LButtonDown(short x, short y, ref short nRes);
		void PaintMarker(short x, short y, int lPaint, short nSerie, int nPoint, ref short nRes);
		void PostPaint(short w, short h, int lPaint, ref short nRes);
		void PrePaint(short w, short h, int lPaint, ref short nRes);
		void ShowToolBar(short nType, ref short nRes);
		void InternalCommand(int wParam, int lParam, ref short nRes);
		void UserScroll(int wScrollMsg, int wScrollParam, ref short nRes);
		void ChangeType(short nType, ref short nRes);
		void Menu(int wParam, short nSerie, int nPoint, ref short nRes);
		void ChangePattern(short nType, short nIndex, ref short nRes);
		void ReadTemplate();
		void ChangeFont(short nIndex, ref short nRes);
		void ChangePalette(short nIndex, ref short nRes);
		void ReadFile();
		void Destroy();
		void ChangeColor(short nType, short nIndex, ref short nRes);
		void ChangeString(short nType, int nIndex, ref short nRes);
		void ChangeValue(double dValue, short nSerie, int nPoint, ref short nRes);
		void RButtonDown(short x, short y, short nSerie, int nPoint, ref short nRes);
		void LButtonDblClk(short x, short y, short nSerie, int nPoint, ref short nRes);
	}
}
