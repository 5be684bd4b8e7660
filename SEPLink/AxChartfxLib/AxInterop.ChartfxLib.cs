/*
 * Turns the callbacks of the ChartfxLib._ChartFXEvents interface into .NET-style events raised on
 * an AxChartFX control. Each callback that takes parameters has its own small class whose public
 * fields copy those parameters, plus a delegate type taking a sender and that class.
 * AxChartFXEventMulticaster implements the interface. Each of its methods packs the arguments into
 * a new event object and hands it to the parent control's matching RaiseOn method. Where the
 * callback has a ref nRes, the method then copies e.nRes back, so a handler can return a value to
 * the caller. The three callbacks without parameters pass a plain EventArgs instead.
 */
namespace AxChartfxLib {
	using System;
	using System.Windows.Forms;


/// <summary>
/// Argument object for the GetLegend callback. Both fields are public and writable. After handlers
/// run, AxChartFXEventMulticaster.GetLegend reads back only nRes, so changing nIndex in a handler
/// does not reach the caller.
/// </summary>
public class _ChartFXEvents_GetLegendEvent {
	public short nIndex;
	public short nRes;

	/// <summary>
	/// Fields are assigned in parameter order, and the multicaster passes its arguments in that
	/// same order; reordering these parameters means changing the call site too, or values of the
	/// same type would silently swap.
	/// </summary>
	public _ChartFXEvents_GetLegendEvent(short nIndex, short nRes) {
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

/// <summary>
/// Has the same fields as the GetLegend class but is a separate type, so ChangePattPal and
/// GetLegend handlers use different delegate types that the compiler will not let you interchange.
/// </summary>
public class _ChartFXEvents_ChangePattPalEvent {
	public short nIndex;
	public short nRes;

	public _ChartFXEvents_ChangePattPalEvent(short nIndex, short nRes) {
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_GetTipEvent {
	public short nHit;
	public short nSerie;
	/// <summary>
	/// nPoint is an int while nHit and nSerie are short, matching the interface method's parameter
	/// widths; declaring the constructor parameter as short would make the int argument in GetTip
	/// fail to compile without a cast.
	/// </summary>
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_GetTipEvent(short nHit, short nSerie, int nPoint, short nRes) {
		this.nHit = nHit;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_PrePaintMarkerEvent {
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_PrePaintMarkerEvent(short nSerie, int nPoint, short nRes) {
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_GetAxisLabelEvent {
	public short nAxis;
	public short nRes;

	public _ChartFXEvents_GetAxisLabelEvent(short nAxis, short nRes) {
		this.nAxis = nAxis;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_GetPointLabelEvent {
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_GetPointLabelEvent(short nSerie, int nPoint, short nRes) {
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

/// <summary>
/// wParam and lParam are copied as plain ints with no interpretation; any meaning is up to the
/// handler.
/// </summary>
public class _ChartFXEvents_UserCommandEvent {
	public int wParam;
	public int lParam;
	public short nRes;

	public _ChartFXEvents_UserCommandEvent(int wParam, int lParam, short nRes) {
		this.wParam = wParam;
		this.lParam = lParam;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_RButtonDblClkEvent {
	public short x;
	public short y;
	public short nRes;

	public _ChartFXEvents_RButtonDblClkEvent(short x, short y, short nRes) {
		this.x = x;
		this.y = y;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_MouseMovingEvent {
	public short x;
	public short y;
	public short nRes;

	public _ChartFXEvents_MouseMovingEvent(short x, short y, short nRes) {
		this.x = x;
		this.y = y;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_RButtonUpEvent {
	public short x;
	public short y;
	public short nRes;

	public _ChartFXEvents_RButtonUpEvent(short x, short y, short nRes) {
		this.x = x;
		this.y = y;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_LButtonUpEvent {
	public short x;
	public short y;
	public short nRes;

	public _ChartFXEvents_LButtonUpEvent(short x, short y, short nRes) {
		this.x = x;
		this.y = y;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_LButtonDownEvent {
	public short x;
	public short y;
	public short nRes;

	public _ChartFXEvents_LButtonDownEvent(short x, short y, short nRes) {
		this.x = x;
		this.y = y;
		this.nRes = nRes;
	}
}

/// <summary>
/// Carries six values, more than any other argument class here; only nRes of the six is returned to
/// the caller.
/// </summary>
public class _ChartFXEvents_PaintMarkerEvent {
	public short x;
	public short y;
	public int lPaint;
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_PaintMarkerEvent(short x, short y, int lPaint, short nSerie, int nPoint, short nRes) {
		this.x = x;
		this.y = y;
		this.lPaint = lPaint;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

/// <summary>
/// PostPaint and PrePaint share an identical field layout but stay distinct types, each with its
/// own delegate.
/// </summary>
public class _ChartFXEvents_PostPaintEvent {
	public short w;
	public short h;
	public int lPaint;
	public short nRes;

	public _ChartFXEvents_PostPaintEvent(short w, short h, int lPaint, short nRes) {
		this.w = w;
		this.h = h;
		this.lPaint = lPaint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_PrePaintEvent {
	public short w;
	public short h;
	public int lPaint;
	public short nRes;

	public _ChartFXEvents_PrePaintEvent(short w, short h, int lPaint, short nRes) {
		this.w = w;
		this.h = h;
		this.lPaint = lPaint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ShowToolBarEvent {
	public short nType;
	public short nRes;

	public _ChartFXEvents_ShowToolBarEvent(short nType, short nRes) {
		this.nType = nType;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_InternalCommandEvent {
	public int wParam;
	public int lParam;
	public short nRes;

	public _ChartFXEvents_InternalCommandEvent(int wParam, int lParam, short nRes) {
		this.wParam = wParam;
		this.lParam = lParam;
		this.nRes = nRes;
	}
}

/// <summary>
/// wScrollMsg and wScrollParam are stored as given; nothing here checks or decodes them.
/// </summary>
public class _ChartFXEvents_UserScrollEvent {
	public int wScrollMsg;
	public int wScrollParam;
	public short nRes;

	public _ChartFXEvents_UserScrollEvent(int wScrollMsg, int wScrollParam, short nRes) {
		this.wScrollMsg = wScrollMsg;
		this.wScrollParam = wScrollParam;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangeTypeEvent {
	public short nType;
	public short nRes;

	public _ChartFXEvents_ChangeTypeEvent(short nType, short nRes) {
		this.nType = nType;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_MenuEvent {
	public int wParam;
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_MenuEvent(int wParam, short nSerie, int nPoint, short nRes) {
		this.wParam = wParam;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangePatternEvent {
	public short nType;
	public short nIndex;
	public short nRes;

	public _ChartFXEvents_ChangePatternEvent(short nType, short nIndex, short nRes) {
		this.nType = nType;
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangeFontEvent {
	public short nIndex;
	public short nRes;

	public _ChartFXEvents_ChangeFontEvent(short nIndex, short nRes) {
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangePaletteEvent {
	public short nIndex;
	public short nRes;

	public _ChartFXEvents_ChangePaletteEvent(short nIndex, short nRes) {
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangeColorEvent {
	public short nType;
	public short nIndex;
	public short nRes;

	public _ChartFXEvents_ChangeColorEvent(short nType, short nIndex, short nRes) {
		this.nType = nType;
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangeStringEvent {
	public short nType;
	/// <summary>
	/// nIndex is an int here, unlike the short nIndex in the ChangeColor, ChangeFont,
	/// ChangePalette, ChangePattern, ChangePattPal and GetLegend classes.
	/// </summary>
	public int nIndex;
	public short nRes;

	public _ChartFXEvents_ChangeStringEvent(short nType, int nIndex, short nRes) {
		this.nType = nType;
		this.nIndex = nIndex;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_ChangeValueEvent {
	/// <summary>
	/// dValue reaches handlers only. The multicaster copies back nRes alone, so a handler that
	/// changes dValue has no effect on the caller.
	/// </summary>
	public double dValue;
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_ChangeValueEvent(double dValue, short nSerie, int nPoint, short nRes) {
		this.dValue = dValue;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

/// <summary>
/// Unlike the RButtonUp and RButtonDblClk classes, this one also carries nSerie and nPoint.
/// </summary>
public class _ChartFXEvents_RButtonDownEvent {
	public short x;
	public short y;
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_RButtonDownEvent(short x, short y, short nSerie, int nPoint, short nRes) {
		this.x = x;
		this.y = y;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

public class _ChartFXEvents_LButtonDblClkEvent {
	public short x;
	public short y;
	public short nSerie;
	public int nPoint;
	public short nRes;

	public _ChartFXEvents_LButtonDblClkEvent(short x, short y, short nSerie, int nPoint, short nRes) {
		this.x = x;
		this.y = y;
		this.nSerie = nSerie;
		this.nPoint = nPoint;
		this.nRes = nRes;
	}
}

/// <summary>
/// Receives each interface callback and forwards it to the parent control. Every method is virtual,
/// so a subclass can override a single callback. The subclass must still call RaiseOn itself and
/// copy nRes back, or handlers stop running or lose their result.
/// </summary>
public class AxChartFXEventMulticaster : ChartfxLib._ChartFXEvents {
	/// <summary>
	/// Set once by the constructor and read by every callback; nothing checks it for null, so a
	/// null parent throws NullReferenceException on the first callback.
	/// </summary>
	AxChartFX parent;

	public AxChartFXEventMulticaster(AxChartFX parent){
		this.parent=parent;
	}

	/// <summary>
	/// Example: the caller passes nRes = 0 and a handler assigns e.nRes = 1, so the caller's
	/// variable holds 1 afterwards. If nothing assigns e.nRes, the copy-back writes the original 0
	/// again.
	/// </summary>
	public virtual void GetLegend(short nIndex, ref short nRes) {
		_ChartFXEvents_GetLegendEvent e = new _ChartFXEvents_GetLegendEvent(nIndex, nRes);
		parent.RaiseOnGetLegend(parent,e);
		// The copy-back must come after the RaiseOn call, or handler changes would be lost. If a
		// handler throws, this line is skipped and the caller's nRes keeps its incoming value.
		nRes = e.nRes;
	}

	public virtual void ChangePattPal(short nIndex, ref short nRes) {
		_ChartFXEvents_ChangePattPalEvent e = new _ChartFXEvents_ChangePattPalEvent(nIndex, nRes);
		parent.RaiseOnChangePattPal(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// Only the result moves back; nHit, nSerie and nPoint are passed by value and stay unchanged
	/// for the caller.
	/// </summary>
	public virtual void GetTip(short nHit, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_GetTipEvent e = new _ChartFXEvents_GetTipEvent(nHit, nSerie, nPoint, nRes);
		parent.RaiseOnGetTip(parent,e);
		nRes = e.nRes;
	}

	public virtual void PrePaintMarker(short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_PrePaintMarkerEvent e = new _ChartFXEvents_PrePaintMarkerEvent(nSerie, nPoint, nRes);
		parent.RaiseOnPrePaintMarker(parent,e);
		nRes = e.nRes;
	}

	public virtual void GetAxisLabel(short nAxis, ref short nRes) {
		_ChartFXEvents_GetAxisLabelEvent e = new _ChartFXEvents_GetAxisLabelEvent(nAxis, nRes);
		parent.RaiseOnGetAxisLabel(parent,e);
		nRes = e.nRes;
	}

	public virtual void GetPointLabel(short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_GetPointLabelEvent e = new _ChartFXEvents_GetPointLabelEvent(nSerie, nPoint, nRes);
		parent.RaiseOnGetPointLabel(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// A new event object is created on each call, so a handler that keeps a reference sees values
	/// frozen at that call and cannot affect later calls through it.
	/// </summary>
	public virtual void UserCommand(int wParam, int lParam, ref short nRes) {
		_ChartFXEvents_UserCommandEvent e = new _ChartFXEvents_UserCommandEvent(wParam, lParam, nRes);
		parent.RaiseOnUserCommand(parent,e);
		nRes = e.nRes;
	}

	public virtual void RButtonDblClk(short x, short y, ref short nRes) {
		_ChartFXEvents_RButtonDblClkEvent e = new _ChartFXEvents_RButtonDblClkEvent(x, y, nRes);
		parent.RaiseOnRButtonDblClk(parent,e);
		nRes = e.nRes;
	}

	public virtual void MouseMoving(short x, short y, ref short nRes) {
		_ChartFXEvents_MouseMovingEvent e = new _ChartFXEvents_MouseMovingEvent(x, y, nRes);
		parent.RaiseOnMouseMoving(parent,e);
		nRes = e.nRes;
	}

	public virtual void RButtonUp(short x, short y, ref short nRes) {
		_ChartFXEvents_RButtonUpEvent e = new _ChartFXEvents_RButtonUpEvent(x, y, nRes);
		parent.RaiseOnRButtonUp(parent,e);
		nRes = e.nRes;
	}

	public virtual void LButtonUp(short x, short y, ref short nRes) {
		_ChartFXEvents_LButtonUpEvent e = new _ChartFXEvents_LButtonUpEvent(x, y, nRes);
		parent.RaiseOnLButtonUp(parent,e);
		nRes = e.nRes;
	}

	public virtual void LButtonDown(short x, short y, ref short nRes) {
		_ChartFXEvents_LButtonDownEvent e = new _ChartFXEvents_LButtonDownEvent(x, y, nRes);
		parent.RaiseOnLButtonDown(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// The six arguments go into the constructor in the same order as the parameters here; lPaint
	/// is passed through as a plain int.
	/// </summary>
	public virtual void PaintMarker(short x, short y, int lPaint, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_PaintMarkerEvent e = new _ChartFXEvents_PaintMarkerEvent(x, y, lPaint, nSerie, nPoint, nRes);
		parent.RaiseOnPaintMarker(parent,e);
		nRes = e.nRes;
	}

	public virtual void PostPaint(short w, short h, int lPaint, ref short nRes) {
		_ChartFXEvents_PostPaintEvent e = new _ChartFXEvents_PostPaintEvent(w, h, lPaint, nRes);
		parent.RaiseOnPostPaint(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// Same pattern as PostPaint but raises a separate event through RaiseOnPrePaint.
	/// </summary>
	public virtual void PrePaint(short w, short h, int lPaint, ref short nRes) {
		_ChartFXEvents_PrePaintEvent e = new _ChartFXEvents_PrePaintEvent(w, h, lPaint, nRes);
		parent.RaiseOnPrePaint(parent,e);
		nRes = e.nRes;
	}

	public virtual void ShowToolBar(short nType, ref short nRes) {
		_ChartFXEvents_ShowToolBarEvent e = new _ChartFXEvents_ShowToolBarEvent(nType, nRes);
		parent.RaiseOnShowToolBar(parent,e);
		nRes = e.nRes;
	}

	public virtual void InternalCommand(int wParam, int lParam, ref short nRes) {
		_ChartFXEvents_InternalCommandEvent e = new _ChartFXEvents_InternalCommandEvent(wParam, lParam, nRes);
		parent.RaiseOnInternalCommand(parent,e);
		nRes = e.nRes;
	}

	public virtual void UserScroll(int wScrollMsg, int wScrollParam, ref short nRes) {
		_ChartFXEvents_UserScrollEvent e = new _ChartFXEvents_UserScrollEvent(wScrollMsg, wScrollParam, nRes);
		parent.RaiseOnUserScroll(parent,e);
		nRes = e.nRes;
	}

	public virtual void ChangeType(short nType, ref short nRes) {
		_ChartFXEvents_ChangeTypeEvent e = new _ChartFXEvents_ChangeTypeEvent(nType, nRes);
		parent.RaiseOnChangeType(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// The parameter types int, short, int are mirrored exactly by the Menu argument class's
	/// constructor.
	/// </summary>
	public virtual void Menu(int wParam, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_MenuEvent e = new _ChartFXEvents_MenuEvent(wParam, nSerie, nPoint, nRes);
		parent.RaiseOnMenu(parent,e);
		nRes = e.nRes;
	}

	public virtual void ChangePattern(short nType, short nIndex, ref short nRes) {
		_ChartFXEvents_ChangePatternEvent e = new _ChartFXEvents_ChangePatternEvent(nType, nIndex, nRes);
		parent.RaiseOnChangePattern(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// There is no ref result, so a plain EventArgs is used and handlers cannot return anything.
	/// </summary>
	public virtual void ReadTemplate() {
		EventArgs e = new EventArgs();
		parent.RaiseOnReadTemplate(parent,e);
	}

	public virtual void ChangeFont(short nIndex, ref short nRes) {
		_ChartFXEvents_ChangeFontEvent e = new _ChartFXEvents_ChangeFontEvent(nIndex, nRes);
		parent.RaiseOnChangeFont(parent,e);
		nRes = e.nRes;
	}

	public virtual void ChangePalette(short nIndex, ref short nRes) {
		_ChartFXEvents_ChangePaletteEvent e = new _ChartFXEvents_ChangePaletteEvent(nIndex, nRes);
		parent.RaiseOnChangePalette(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// Like ReadTemplate, this allocates a fresh EventArgs and returns nothing to the caller.
	/// </summary>
	public virtual void ReadFile() {
		EventArgs e = new EventArgs();
		parent.RaiseOnReadFile(parent,e);
	}

	/// <summary>
	/// Like ReadTemplate and ReadFile, this returns nothing to the caller.
	/// </summary>
	public virtual void Destroy() {
		EventArgs e = new EventArgs();
		parent.RaiseOnDestroy(parent,e);
	}

	public virtual void ChangeColor(short nType, short nIndex, ref short nRes) {
		_ChartFXEvents_ChangeColorEvent e = new _ChartFXEvents_ChangeColorEvent(nType, nIndex, nRes);
		parent.RaiseOnChangeColor(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// nIndex is taken as an int and passed on unchanged to the ChangeString argument class, whose
	/// field is also an int.
	/// </summary>
	public virtual void ChangeString(short nType, int nIndex, ref short nRes) {
		_ChartFXEvents_ChangeStringEvent e = new _ChartFXEvents_ChangeStringEvent(nType, nIndex, nRes);
		parent.RaiseOnChangeString(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// The double dValue is forwarded for handlers to read; only nRes flows back, as with every
	/// other ref callback here.
	/// </summary>
	public virtual void ChangeValue(double dValue, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_ChangeValueEvent e = new _ChartFXEvents_ChangeValueEvent(dValue, nSerie, nPoint, nRes);
		parent.RaiseOnChangeValue(parent,e);
		nRes = e.nRes;
	}

	public virtual void RButtonDown(short x, short y, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_RButtonDownEvent e = new _ChartFXEvents_RButtonDownEvent(x, y, nSerie, nPoint, nRes);
		parent.RaiseOnRButtonDown(parent,e);
		nRes = e.nRes;
	}

	/// <summary>
	/// Mirrors RButtonDown but raises through RaiseOnLButtonDblClk; both carry nSerie and nPoint in
	/// addition to the coordinates.
	/// </summary>
	public virtual void LButtonDblClk(short x, short y, short nSerie, int nPoint, ref short nRes) {
		_ChartFXEvents_LButtonDblClkEvent e = new _ChartFXEvents_LButtonDblClkEvent(x, y, nSerie, nPoint, nRes);
		parent.RaiseOnLButtonDblClk(parent,e);
		nRes = e.nRes;
	}
}

	/// <summary>
	/// Each delegate pairs with one argument class and receives the same instance that the
	/// multicaster reads nRes from afterwards, so assigning e.nRes in a handler is how a handler
	/// returns a result.
	/// </summary>
	public delegate void _ChartFXEvents_ChangeColorEventHandler(object sender, _ChartFXEvents_ChangeColorEvent e);

	public delegate void _ChartFXEvents_ChangeFontEventHandler(object sender, _ChartFXEvents_ChangeFontEvent e);

	public delegate void _ChartFXEvents_ChangePaletteEventHandler(object sender, _ChartFXEvents_ChangePaletteEvent e);

	public delegate void _ChartFXEvents_ChangePattPalEventHandler(object sender, _ChartFXEvents_ChangePattPalEvent e);

	public delegate void _ChartFXEvents_ChangePatternEventHandler(object sender, _ChartFXEvents_ChangePatternEvent e);

	public delegate void _ChartFXEvents_ChangeStringEventHandler(object sender, _ChartFXEvents_ChangeStringEvent e);

	public delegate void _ChartFXEvents_ChangeTypeEventHandler(object sender, _ChartFXEvents_ChangeTypeEvent e);

	public delegate void _ChartFXEvents_ChangeValueEventHandler(object sender, _ChartFXEvents_ChangeValueEvent e);

	public delegate void _ChartFXEvents_GetAxisLabelEventHandler(object sender, _ChartFXEvents_GetAxisLabelEvent e);

	public delegate void _ChartFXEvents_GetLegendEventHandler(object sender, _ChartFXEvents_GetLegendEvent e);

	public delegate void _ChartFXEvents_GetPointLabelEventHandler(object sender, _ChartFXEvents_GetPointLabelEvent e);

	public delegate void _ChartFXEvents_GetTipEventHandler(object sender, _ChartFXEvents_GetTipEvent e);

	public delegate void _ChartFXEvents_InternalCommandEventHandler(object sender, _ChartFXEvents_InternalCommandEvent e);

	public delegate void _ChartFXEvents_LButtonDblClkEventHandler(object sender, _ChartFXEvents_LButtonDblClkEvent e);

	public delegate void _ChartFXEvents_LButtonDownEventHandler(object sender, _ChartFXEvents_LButtonDownEvent e);

	public delegate void _ChartFXEvents_LButtonUpEventHandler(object sender, _ChartFXEvents_LButtonUpEvent e);

	public delegate void _ChartFXEvents_MenuEventHandler(object sender, _ChartFXEvents_MenuEvent e);

	public delegate void _ChartFXEvents_MouseMovingEventHandler(object sender, _ChartFXEvents_MouseMovingEvent e);

	public delegate void _ChartFXEvents_PaintMarkerEventHandler(object sender, _ChartFXEvents_PaintMarkerEvent e);

	public delegate void _ChartFXEvents_PostPaintEventHandler(object sender, _ChartFXEvents_PostPaintEvent e);

	public delegate void _ChartFXEvents_PrePaintEventHandler(object sender, _ChartFXEvents_PrePaintEvent e);

	public delegate void _ChartFXEvents_PrePaintMarkerEventHandler(object sender, _ChartFXEvents_PrePaintMarkerEvent e);

	public delegate void _ChartFXEvents_RButtonDblClkEventHandler(object sender, _ChartFXEvents_RButtonDblClkEvent e);

	public delegate void _ChartFXEvents_RButtonDownEventHandler(object sender, _ChartFXEvents_RButtonDownEvent e);

	public delegate void _ChartFXEvents_RButtonUpEventHandler(object sender, _ChartFXEvents_RButtonUpEvent e);

	public delegate void _ChartFXEvents_ShowToolBarEventHandler(object sender, _ChartFXEvents_ShowToolBarEvent e);

	public delegate void _ChartFXEvents_UserCommandEventHandler(object sender, _ChartFXEvents_UserCommandEvent e);

	/// <summary>
	/// The parameterless callbacks ReadTemplate, ReadFile and Destroy have no matching delegate in
	/// this namespace, since their event objects are plain EventArgs.
	/// </summary>
	public delegate void _ChartFXEvents_UserScrollEventHandler(object sender, _ChartFXEvents_UserScrollEvent e);
}
