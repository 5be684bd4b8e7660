// Stand-in for the ChartFX chart object: the members of IChartFX that SEPLink never reads back or that the
// stand-in does not act on. Properties and indexed properties only keep what is set; methods do nothing and
// return 0 or null. (The members with behaviour are in ChartFXClass.cs.)
using System.Collections.Generic;

namespace ChartfxLib
{
	internal partial class ChartFXClass
	{
		private readonly Dictionary<string, object> indexed = new Dictionary<string, object>();

		private void Put(string name, object index, object val)
		{
			indexed[name + "|" + index] = val;
		}

		private T Take<T>(string name, object index)
		{
			object val;
			// A getter for an index never set gives default(T), that is 0, null or the enum's zero
			// member. The real control reports its own current or built-in setting instead.
			return indexed.TryGetValue(name + "|" + index, out val) ? (T)val : default(T);
		}

		#region properties
		public CfxGallery Gallery { get; set; }
		public CfxType TypeMask { get; set; }
		public CfxStyle Style { get; set; }
		public short LeftGap { get; set; }
		public short RightGap { get; set; }
		public short TopGap { get; set; }
		public short BottomGap { get; set; }
		public bool MenuBar { get; set; }
		public CfxScheme Scheme { get; set; }
		public CfxStacked Stacked { get; set; }
		public CfxGrid Grid { get; set; }
		public short WallWidth { get; set; }
		public bool Border { get; set; }
		public uint BorderColor { get; set; }
		public short LineWidth { get; set; }
		public CfxLineStyle LineStyle { get; set; }
		public bool View3D { get; set; }
		public short AngleX { get; set; }
		public short AngleY { get; set; }
		public uint RGBBk { get; set; }
		public uint RGB2DBk { get; set; }
		public uint RGB3DBk { get; set; }
		public string HText { get; set; }
		public CfxChartStatus ChartStatus { get; set; }
		public CfxAxesStyle AxesStyle { get; set; }
		public bool Chart3D { get; set; }
		public bool ToolBar { get; set; }
		public bool PaletteBar { get; set; }
		public bool PatternBar { get; set; }
		public int ReturnValue { get; set; }
		public CfxFileMask FileMask { get; set; }
		public int PropPageMask { get; set; }
		public short MarkerStep { get; set; }
		public CfxPointType MarkerShape { get; set; }
		public short MarkerSize { get; set; }
		public short Volume { get; set; }
		public short View3DLight { get; set; }
		public short CylSides { get; set; }
		public CfxBorderStyle BorderStyle { get; set; }
		public int MaxValues { get; set; }
		public short Perspective { get; set; }
		public bool Zoom { get; set; }
		public CfxDataStyle DataStyle { get; set; }
		public CfxTypeEx TypeEx { get; set; }
		public CfxStyleEx StyleEx { get; set; }
		public bool MouseCapture { get; set; }
		public bool PointLabels { get; set; }
		public CfxAlign PointLabelAlign { get; set; }
		public short PointLabelAngle { get; set; }
		public stdole.IPictureDisp BkPicture { get; set; }
		public stdole.IFontDisp LeftFont { get; set; }
		public stdole.IFontDisp RightFont { get; set; }
		public stdole.IFontDisp TopFont { get; set; }
		public stdole.IFontDisp BottomFont { get; set; }
		public stdole.IFontDisp XLegFont { get; set; }
		public stdole.IFontDisp YLegFont { get; set; }
		public stdole.IFontDisp FixedFont { get; set; }
		public stdole.IFontDisp LegendFont { get; set; }
		public stdole.IFontDisp PointLabelsFont { get; set; }
		public stdole.IFontDisp PointFont { get; set; }
		public short View3DDepth { get; set; }
		public bool Scrollable { get; set; }
		public CfxRealTimeStyle RealTimeStyle { get; set; }
		public ICfxStripeEnum Stripe { get; }
		public ICfxLegendBox LegendBoxObj { get; }
		public ICfxLegendBox SerLegBoxObj { get; }
		public ICfxPalette PaletteBarObj { get; }
		public ICfxPalette PatternBarObj { get; }
		public ICfxPrinter Printer { get; }
		public bool Cluster { get; set; }
		public string Palette { get; set; }
		public bool LegendBox { get; set; }
		public bool SerLegBox { get; set; }
		public bool DataEditor { get; set; }
		public bool MultipleColors { get; set; }
		public bool AllowDrag { get; set; }
		public bool AllowResize { get; set; }
		public bool AllowEdit { get; set; }
		public bool ShowTips { get; set; }
		public bool ContextMenus { get; set; }
		public string DataMemberAdo { get; set; }
		public _VBDataSource DataSource { get; set; }
		public CfxGallery ChartType { get; set; }
		public short MarkerVolume { get; set; }
		public CfxPointType PointType { get; set; }
		public CfxType Type { get; set; }
		public short Shape { get; set; }
		public short PixFactor { get; set; }
		public short FixedGap { get; set; }
		public short BarHorzGap { get; set; }
		public uint RGBBarHorz { get; set; }
		public short VertGridGap { get; set; }
		public CfxConstType ConstType { get; set; }
		public CfxGalleryTool GalleryTool { get; set; }
		public CfxLegStyle LegStyle { get; set; }
		public CfxAxisIndex CurrentAxis { get; set; }
		public CfxCustomTool CustomTool { get; set; }
		public stdole.IPictureDisp TBBitmap { get; set; }
		public int Angles3D { get; set; }
		public bool AutoIncrement { get; set; }
		public short ThisSerie { get; set; }
		public double ThisValue { get; set; }
		public int ThisPoint { get; set; }
		public bool CrossHairs { get; set; }
		public string PointLabelMask { get; set; }
		#endregion properties

		#region indexed properties and methods
		public void UpdateSizeNow()
		{
		}

		public void CompactSeriesAttributes(bool bGallery)
		{
		}

		public int SetStripe(short index, double dMin, double dMax, uint rgb)
		{
			return 0;
		}

		public void set_IniValue(int index, double val)
		{
			Put("IniValue", index, val);
		}

		public double get_IniValue(int index)
		{
			return Take<double>("IniValue", index);
		}

		public void set_BarBitmap(short index, stdole.IPictureDisp val)
		{
			Put("BarBitmap", index, val);
		}

		public stdole.IPictureDisp get_BarBitmap(short index)
		{
			return Take<stdole.IPictureDisp>("BarBitmap", index);
		}

		public void set_DecimalsNum(CfxDecimal index, short val)
		{
			Put("DecimalsNum", index, val);
		}

		public short get_DecimalsNum(CfxDecimal index)
		{
			return Take<short>("DecimalsNum", index);
		}

		public void set_Adm(CfxAdm index, double val)
		{
			Put("Adm", index, val);
		}

		public double get_Adm(CfxAdm index)
		{
			return Take<double>("Adm", index);
		}

		public void set_MultiPoint(short index, CfxPointType val)
		{
			Put("MultiPoint", index, val);
		}

		public CfxPointType get_MultiPoint(short index)
		{
			return Take<CfxPointType>("MultiPoint", index);
		}

		public void set_TBItemID(short nIndex, CfxToolID val)
		{
			Put("TBItemID", nIndex, val);
		}

		public CfxToolID get_TBItemID(short nIndex)
		{
			return Take<CfxToolID>("TBItemID", nIndex);
		}

		public void set_FixLeg(short index, string val)
		{
			Put("FixLeg", index, val);
		}

		public string get_FixLeg(short index)
		{
			return Take<string>("FixLeg", index);
		}

		public void set_Const(short index, double val)
		{
			Put("Const", index, val);
		}

		public double get_Const(short index)
		{
			return Take<double>("Const", index);
		}

		public void set_ToolPos(CfxTool index, CfxToolPos val)
		{
			Put("ToolPos", index, val);
		}

		public CfxToolPos get_ToolPos(CfxTool index)
		{
			return Take<CfxToolPos>("ToolPos", index);
		}

		public void set_ToolSize(CfxTool index, int val)
		{
			Put("ToolSize", index, val);
		}

		public int get_ToolSize(CfxTool index)
		{
			return Take<int>("ToolSize", index);
		}

		public void set_ToolStyle(CfxTool index, CfxToolStyle val)
		{
			Put("ToolStyle", index, val);
		}

		public CfxToolStyle get_ToolStyle(CfxTool index)
		{
			return Take<CfxToolStyle>("ToolStyle", index);
		}

		public void set_EnableTBItem(short index, short val)
		{
			Put("EnableTBItem", index, val);
		}

		public short get_EnableTBItem(short index)
		{
			return Take<short>("EnableTBItem", index);
		}

		public void set_TBItemStyle(short index, int val)
		{
			Put("TBItemStyle", index, val);
		}

		public int get_TBItemStyle(short index)
		{
			return Take<int>("TBItemStyle", index);
		}

		public void set_MultiYAxis(short index, CfxAxisIndex val)
		{
			Put("MultiYAxis", index, val);
		}

		public CfxAxisIndex get_MultiYAxis(short index)
		{
			return Take<CfxAxisIndex>("MultiYAxis", index);
		}

		public void set_MultiLineStyle(short index, int val)
		{
			Put("MultiLineStyle", index, val);
		}

		public int get_MultiLineStyle(short index)
		{
			return Take<int>("MultiLineStyle", index);
		}

		public void set_MultiShape(short index, short val)
		{
			Put("MultiShape", index, val);
		}

		public short get_MultiShape(short index)
		{
			return Take<short>("MultiShape", index);
		}

		public void set_MultiType(short index, CfxType val)
		{
			Put("MultiType", index, val);
		}

		public CfxType get_MultiType(short index)
		{
			return Take<CfxType>("MultiType", index);
		}

		public void ShowHelpTopic(string pszHelpDir, int nTopic)
		{
		}

		public object SetEventHandler(object pObj)
		{
			return null;
		}

		public void CreateWnd(int hwndParent, short nID, int x, int y, int cx, int cy, int dwStyle)
		{
		}

		public void ShowBalloon(string sText, int x, int y)
		{
		}

		public void _GetCChartFXPointer(out int pChart)
		{
			pChart = 0;
		}

		public void ZoomIn(double xMin, double yMin, double xMax, double yMax)
		{
		}

		public void RemoveBar(short nID)
		{
		}

		public object GetBar(short nID)
		{
			return null;
		}

		public void AddBar(short nID, object pObj)
		{
		}

		public void SetContourLabels(double sTEP)
		{
		}

		public void GetExternalData(object vDataProvider, object vPar)
		{
		}

		/// <summary>
		/// Returns null, where the real control returns a picture of the chart.
		/// </summary>
		public stdole.IPictureDisp GetPicture(short nFormat)
		{
			return null;
		}

		public void RemoveExtension(string sExtension)
		{
		}

		public object GetExtension(string sExtension)
		{
			return null;
		}

		public void AddExtension(object vExt)
		{
		}

		public int SendMsg(int wMsg, int wParam, int lParam)
		{
			return 0;
		}

		public int Language(string sResource)
		{
			return 0;
		}

		public int Import(CfxExport nType, object vData)
		{
			return 0;
		}

		/// <summary>
		/// Returns 0 and writes nothing, unlike the real control, which exports the chart in the
		/// given format.
		/// </summary>
		public int Export(CfxExport nType, object vData)
		{
			return 0;
		}

		public void PaintInfo2(CfxPaintInfo nIndex, object vData, ref object vResult)
		{
		}

		public object PaintInfo(CfxPaintInfo index, object vData)
		{
			return null;
		}

		/// <summary>
		/// Draws nothing on the device context; the real control paints the chart there.
		/// </summary>
		public int Paint(int hDC, int nLeft, int nTop, int nRight, int nBottom, CfxChartPaint wAction, int lps)
		{
			return 0;
		}

		public int Scroll(CfxScroll wParam, int lParam)
		{
			return 0;
		}

		/// <summary>
		/// Sends nothing to the printer, unlike the real control.
		/// </summary>
		public int PrintIt(short nFrom, short nTo)
		{
			return 0;
		}

		public int ClearLegend(CfxLegend index)
		{
			return 0;
		}

		/// <summary>
		/// Opens no dialog; the real control shows the requested dialog.
		/// </summary>
		public int ShowDialog(CfxDialog nDialog, int lExtra)
		{
			return 0;
		}

		public int RigClk(CfxClick nType, int lExtra)
		{
			return 0;
		}

		public int DblClk(CfxClick nType, int lExtra)
		{
			return 0;
		}

		public void set_KeySer(short index, string val)
		{
			Put("KeySer", index, val);
		}

		public string get_KeySer(short index)
		{
			return Take<string>("KeySer", index);
		}

		public void set_SerLeg(short index, string val)
		{
			Put("SerLeg", index, val);
		}

		public string get_SerLeg(short index)
		{
			return Take<string>("SerLeg", index);
		}

		public void set_BkColor(short index, uint val)
		{
			Put("BkColor", index, val);
		}

		public uint get_BkColor(short index)
		{
			return Take<uint>("BkColor", index);
		}

		public void set_Color(short index, uint val)
		{
			Put("Color", index, val);
		}

		public uint get_Color(short index)
		{
			return Take<uint>("Color", index);
		}

		public void set_DataType(short index, CfxDataType val)
		{
			Put("DataType", index, val);
		}

		public CfxDataType get_DataType(short index)
		{
			return Take<CfxDataType>("DataType", index);
		}

		public void set_SeparateSlice(short index, short val)
		{
			Put("SeparateSlice", index, val);
		}

		public short get_SeparateSlice(short index)
		{
			return Take<short>("SeparateSlice", index);
		}

		public void set_ItemBkColor(CfxItem index, uint val)
		{
			Put("ItemBkColor", index, val);
		}

		public uint get_ItemBkColor(CfxItem index)
		{
			return Take<uint>("ItemBkColor", index);
		}

		public void set_ItemStyle(CfxItem index, int val)
		{
			Put("ItemStyle", index, val);
		}

		public int get_ItemStyle(CfxItem index)
		{
			return Take<int>("ItemStyle", index);
		}

		public void set_ItemColor(CfxItem index, uint val)
		{
			Put("ItemColor", index, val);
		}

		public uint get_ItemColor(CfxItem index)
		{
			return Take<uint>("ItemColor", index);
		}

		public void set_ItemWidth(CfxItem index, short val)
		{
			Put("ItemWidth", index, val);
		}

		public short get_ItemWidth(CfxItem index)
		{
			return Take<short>("ItemWidth", index);
		}

		public void set_RGBFont(CfxFont index, uint val)
		{
			Put("RGBFont", index, val);
		}

		public uint get_RGBFont(CfxFont index)
		{
			return Take<uint>("RGBFont", index);
		}

		public void set_HFont(CfxFont index, int val)
		{
			Put("HFont", index, val);
		}

		public int get_HFont(CfxFont index)
		{
			return Take<int>("HFont", index);
		}

		public void set_Fonts(CfxFont index, CfxFontAttr val)
		{
			Put("Fonts", index, val);
		}

		public CfxFontAttr get_Fonts(CfxFont index)
		{
			return Take<CfxFontAttr>("Fonts", index);
		}

		public void set_YLeg(int index, string val)
		{
			Put("YLeg", index, val);
		}

		public string get_YLeg(int index)
		{
			return Take<string>("YLeg", index);
		}

		public void set_KeyLeg(int index, string val)
		{
			Put("KeyLeg", index, val);
		}

		public string get_KeyLeg(int index)
		{
			return Take<string>("KeyLeg", index);
		}

		public void set_Legend(int index, string val)
		{
			Put("Legend", index, val);
		}

		public string get_Legend(int index)
		{
			return Take<string>("Legend", index);
		}

		public void set_Title(CfxTitle index, string val)
		{
			Put("Title", index, val);
		}

		public string get_Title(CfxTitle index)
		{
			return Take<string>("Title", index);
		}

		public void set_Pattern(short index, short val)
		{
			Put("Pattern", index, val);
		}

		public short get_Pattern(short index)
		{
			return Take<short>("Pattern", index);
		}

		public void set_IniValueEx(short nSerie, int nPoint, double val)
		{
			Put("IniValueEx", nSerie + "," + nPoint, val);
		}

		public double get_IniValueEx(short nSerie, int nPoint)
		{
			return Take<double>("IniValueEx", nSerie + "," + nPoint);
		}

		public void set_TypeProp(short nGallery, int pVal)
		{
			Put("TypeProp", nGallery, pVal);
		}

		public int get_TypeProp(short nGallery)
		{
			return Take<int>("TypeProp", nGallery);
		}

		public void AboutBox()
		{
		}
		#endregion indexed properties and methods
	}
}
