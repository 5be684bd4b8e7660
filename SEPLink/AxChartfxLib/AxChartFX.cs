/*
 * Hosts a COM charting control inside Windows Forms through AxHost and exposes its dispatch
 * interface as ordinary .NET properties, methods and events. AttachInterfaces casts the hosted
 * object to IChartFX and stores it in ocx. Nearly every member then checks ocx and forwards the
 * call, converting colors, fonts and pictures between their OLE and System.Drawing forms on the
 * way. Events travel the other way: CreateSink connects a multicaster to the control's event
 * interface, and the multicaster calls the internal Raise methods, which invoke the public events.
 * DataSourceAdo is the one property that works before attachment; it caches its value until
 * OnInPlaceActive replays it.
 */
namespace AxChartfxLib {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Reflection;
    using ChartfxLib;
    using SfxBar;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using Microsoft.Win32;
    using System.Drawing;
    
    /// <summary>
    /// Wraps the chart's ActiveX control in a Windows Forms host. The class id here must match the
    /// one passed to the base constructor, or the designer and the runtime would load different
    /// controls.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{608e8b11-3690-11d1-8fd4-00aa00bd091c}"), DesignTimeVisible(true), DefaultEvent("LButtonDblClk")]
    public class AxChartFX : AxHost {
        /// <summary>
        /// Typed interface to the hosted control. It stays null until AttachInterfaces succeeds, so
        /// every member below checks it first.
        /// </summary>
        private ChartfxLib.IChartFX ocx;
        /// <summary>
        /// Object that receives the control's COM events and sends them to the Raise methods below.
        /// It is created in CreateSink.
        /// </summary>
        private AxChartFXEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the control's event source. DetachSink disconnects it; it is null if
        /// CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Invoked only from RaiseOnGetLegend. Subscribers get the same sender and event object
        /// that the multicaster passed in, unchanged by this class.
        /// </summary>
        public event _ChartFXEvents_GetLegendEventHandler GetLegend;
        
        /// <summary>
        /// Fired through RaiseOnChangePattPal. If no handler is attached when the control sends the
        /// notification, nothing happens on the managed side.
        /// </summary>
        public event _ChartFXEvents_ChangePattPalEventHandler ChangePattPal;
        
        /// <summary>
        /// Fired through RaiseOnGetTip with the multicaster's sender and a
        /// _ChartFXEvents_GetTipEvent object, which is handed on without being copied or inspected.
        /// </summary>
        public event _ChartFXEvents_GetTipEventHandler GetTip;
        
        /// <summary>
        /// Raised by RaiseOnPrePaintMarker. The handler type and argument class come from the
        /// interop assembly, so their members are not defined in this class.
        /// </summary>
        public event _ChartFXEvents_PrePaintMarkerEventHandler PrePaintMarker;
        
        /// <summary>
        /// Fired through RaiseOnGetAxisLabel. The wrapper adds no default behavior, so with no
        /// subscriber the control receives nothing back from managed code.
        /// </summary>
        public event _ChartFXEvents_GetAxisLabelEventHandler GetAxisLabel;
        
        /// <summary>
        /// Fired through RaiseOnGetPointLabel. The argument object arrives exactly as the
        /// multicaster built it.
        /// </summary>
        public event _ChartFXEvents_GetPointLabelEventHandler GetPointLabel;
        
        /// <summary>
        /// Raised by RaiseOnUserCommand when the multicaster receives the matching COM
        /// notification.
        /// </summary>
        public event _ChartFXEvents_UserCommandEventHandler UserCommand;
        
        /// <summary>
        /// Raised by RaiseOnRButtonDblClk. It is separate from the Control mouse events inherited
        /// by AxHost and carries the control's own argument class.
        /// </summary>
        public event _ChartFXEvents_RButtonDblClkEventHandler RButtonDblClk;
        
        /// <summary>
        /// Raised by RaiseOnMouseMoving. Handlers run on whatever thread the multicaster is called
        /// on; this class does not marshal the call.
        /// </summary>
        public event _ChartFXEvents_MouseMovingEventHandler MouseMoving;
        
        /// <summary>
        /// Raised by RaiseOnRButtonUp, with the control's argument class rather than
        /// MouseEventArgs.
        /// </summary>
        public event _ChartFXEvents_RButtonUpEventHandler RButtonUp;
        
        /// <summary>
        /// Raised by RaiseOnLButtonUp and paired with LButtonDown below. Each has its own Raise
        /// method and argument class.
        /// </summary>
        public event _ChartFXEvents_LButtonUpEventHandler LButtonUp;
        
        /// <summary>
        /// Raised by RaiseOnLButtonDown when the control reports the press.
        /// </summary>
        public event _ChartFXEvents_LButtonDownEventHandler LButtonDown;
        
        /// <summary>
        /// Raised by RaiseOnPaintMarker. It is a separate event from PrePaintMarker, with its own
        /// argument class.
        /// </summary>
        public event _ChartFXEvents_PaintMarkerEventHandler PaintMarker;
        
        /// <summary>
        /// Raised by RaiseOnPostPaint. The wrapper does nothing else around the control's painting,
        /// so this event is the managed hook at that point.
        /// </summary>
        public event _ChartFXEvents_PostPaintEventHandler PostPaint;
        
        /// <summary>
        /// Raised by RaiseOnPrePaint, with a _ChartFXEvents_PrePaintEvent argument passed straight
        /// through.
        /// </summary>
        public event _ChartFXEvents_PrePaintEventHandler PrePaint;
        
        /// <summary>
        /// Raised by RaiseOnShowToolBar. It is unrelated to the ToolBar property setter, which sets
        /// the value and raises no event in this wrapper.
        /// </summary>
        public event _ChartFXEvents_ShowToolBarEventHandler ShowToolBar;
        
        /// <summary>
        /// Raised by RaiseOnInternalCommand, alongside UserCommand. Each has its own Raise method
        /// and argument class.
        /// </summary>
        public event _ChartFXEvents_InternalCommandEventHandler InternalCommand;
        
        /// <summary>
        /// Raised by RaiseOnUserScroll. Calling the Scroll method does not raise it from this
        /// wrapper; only the control's own notification does.
        /// </summary>
        public event _ChartFXEvents_UserScrollEventHandler UserScroll;
        
        /// <summary>
        /// Raised by RaiseOnChangeType. Setting Gallery or Type through this wrapper raises nothing
        /// here, because the setters only forward the value.
        /// </summary>
        public event _ChartFXEvents_ChangeTypeEventHandler ChangeType;
        
        /// <summary>
        /// Raised by RaiseOnMenu with the control's menu argument class.
        /// </summary>
        public event _ChartFXEvents_MenuEventHandler Menu;
        
        /// <summary>
        /// Raised by RaiseOnChangePattern. It is distinct from ChangePattPal above, and each has
        /// its own argument class.
        /// </summary>
        public event _ChartFXEvents_ChangePatternEventHandler ChangePattern;
        
        /// <summary>
        /// Declared as a plain System.EventHandler, because RaiseOnReadTemplate receives only
        /// System.EventArgs.
        /// </summary>
        public event System.EventHandler ReadTemplate;
        
        /// <summary>
        /// Raised by RaiseOnChangeFont. The font properties above change values without raising
        /// this event from managed code.
        /// </summary>
        public event _ChartFXEvents_ChangeFontEventHandler ChangeFont;
        
        /// <summary>
        /// Raised by RaiseOnChangePalette, with its own argument class, separate from
        /// ChangePattPal.
        /// </summary>
        public event _ChartFXEvents_ChangePaletteEventHandler ChangePalette;
        
        /// <summary>
        /// Plain System.EventHandler, fed by RaiseOnReadFile with an EventArgs that carries no
        /// chart data.
        /// </summary>
        public event System.EventHandler ReadFile;
        
        /// <summary>
        /// Plain System.EventHandler, fed by RaiseOnDestroy. It is the control's own notification
        /// and is separate from the Disposed event that AxHost inherits.
        /// </summary>
        public event System.EventHandler Destroy;
        
        /// <summary>
        /// Raised by RaiseOnChangeColor. Color setters called from code forward values only and
        /// raise nothing here themselves.
        /// </summary>
        public event _ChartFXEvents_ChangeColorEventHandler ChangeColor;
        
        /// <summary>
        /// Raised by RaiseOnChangeString with the control's string-change argument class.
        /// </summary>
        public event _ChartFXEvents_ChangeStringEventHandler ChangeString;
        
        /// <summary>
        /// Raised by RaiseOnChangeValue. Calling set_Value or set_ValueEx from code does not raise
        /// it through this class.
        /// </summary>
        public event _ChartFXEvents_ChangeValueEventHandler ChangeValue;
        
        /// <summary>
        /// Raised by RaiseOnRButtonDown, the counterpart of RButtonUp.
        /// </summary>
        public event _ChartFXEvents_RButtonDownEventHandler RButtonDown;
        
        /// <summary>
        /// The DefaultEvent attribute on the class names this event, so double-clicking the control
        /// in the designer generates a handler for LButtonDblClk.
        /// </summary>
        public event _ChartFXEvents_LButtonDblClkEventHandler LButtonDblClk;
        
        /// <summary>
        /// Passes the class id as a bare GUID string; it must stay in step with the ClsidAttribute
        /// on the class.
        /// </summary>
        public AxChartFX() : 
                base("608e8b11-3690-11d1-8fd4-00aa00bd091c") {
            // Routes the host's About Box request to the control's own AboutBox method, which
            // throws if the control is not attached.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Read-only window handle of the control, carried as an unsigned 32-bit value through the
        /// COM alias.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-515), ComAliasName("System.UInt32")]
        public virtual uint hWnd {
            // The handle is read from the control on every access, and the wrapper keeps no copy
            // of it.
            get {
                // Every member follows this pattern: with no attached control it throws
                // InvalidActiveXStateException naming the member and the kind of access, rather
                // than a NullReferenceException.
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The uint comes straight from the interface, and no IntPtr is built, so callers
                // that need a handle object must convert it themselves.
                return ocx.hWnd;
            }
        }
        
        /// <summary>
        /// Enabled is kept on both the host and the control, so the form's enabled state and the
        /// control's own state agree.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-514), Browsable(true)]
        public override bool Enabled {
            get {
                // Before the control is attached or its properties are valid, the host's own
                // Enabled flag is the answer. After that, the control's value wins.
                if (((ocx != null) 
                            && base.PropsValid())) {
                    // Example: with ocx attached but PropsValid still false, this branch is
                    // skipped and the host's flag is returned, even if the control holds a
                    // different value.
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set {
                // Sets the host first, so the value is kept even when there is no control yet to
                // receive it.
                base.Enabled = value;
                // With no control attached only the host is updated; the control does not pick
                // this value up on its own later.
                if ((ocx != null)) {
                    // Example: setting false before attachment leaves only base.Enabled false.
                    // Once attached and valid, the getter reads ocx.Enabled, which can still be
                    // true.
                    ocx.Enabled = value;
                }
            }
        }
        
        /// <summary>
        /// DispId 1 ties this property to member 1 of the control's dispatch interface. Hidden
        /// stops the designer from writing an assignment for it into generated code.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxGallery Gallery {
            // Reads the live value each time. The wrapper stores nothing, so a change made on the
            // control by any route shows up on the next read.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Gallery", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Gallery;
            }
            // Any CfxGallery value is forwarded, including one cast from an integer with no named
            // member. Any range checking happens inside the control, not here.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Gallery", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Gallery = value;
            }
        }
        
        /// <summary>
        /// DispId 2. Hidden from designer code generation like the properties around it.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxType TypeMask {
            // The enum is returned as the control reports it, without mapping or validation.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TypeMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TypeMask;
            }
            // The value is forwarded unchanged, so any bit combination the caller builds from
            // CfxType reaches the control as a single value.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TypeMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TypeMask = value;
            }
        }
        
        /// <summary>
        /// DispId 3. The name does not clash with any Control member, so no prefix was needed as
        /// with CtlPaint and CtlRefresh.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxStyle Style {
            // Returns the control's current CfxStyle with no conversion.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Style;
            }
            // The wrapper does not merge the new value with the old one. Whatever is assigned
            // replaces the control's value as a whole.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Style = value;
            }
        }
        
        /// <summary>
        /// DispId 4. An int on both sides, so no narrowing happens in the wrapper.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NSeries {
            // Read from the control each call. A value set just before reflects whatever the
            // control did with it, which may differ from what was assigned.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NSeries;
            }
            // There is no lower-bound check here, so zero or negative counts reach the control,
            // and its own handling decides the outcome.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NSeries", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NSeries = value;
            }
        }
        
        /// <summary>
        /// DispId 5. The first of four gap properties that all use short.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LeftGap {
            // The short type limits readings to -32768 through 32767.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LeftGap;
            }
            // A C# caller holding an int must cast explicitly. An unchecked cast of 40000 wraps to
            // -25536 before the wrapper ever sees it.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LeftGap = value;
            }
        }
        
        /// <summary>
        /// DispId 6, same short shape as LeftGap.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RightGap {
            // Returns the control's right gap without conversion.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RightGap;
            }
            // Forwarded unchanged. Negative shorts are not rejected by the wrapper.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RightGap = value;
            }
        }
        
        /// <summary>
        /// DispId 7.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TopGap {
            // Reads the top gap from the live control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TopGap;
            }
            // Forwarded as is. The four gap setters are independent calls, so setting all four
            // takes four separate round trips to the control.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TopGap = value;
            }
        }
        
        /// <summary>
        /// DispId 8, the last of the gap group.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BottomGap {
            // Returns the control's bottom gap with no caching.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BottomGap;
            }
            // Forwarded unchanged after the attach check.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BottomGap = value;
            }
        }
        
        /// <summary>
        /// DispId 9. This is the bool switch. MenuBarObj further down returns the toolbar object
        /// itself.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MenuBar {
            // Returns true or false exactly as the interop layer converts the control's boolean.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MenuBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MenuBar;
            }
            // Only switches the setting. The object from MenuBarObj is fetched separately.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MenuBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MenuBar = value;
            }
        }
        
        /// <summary>
        /// DispId 10.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxScheme Scheme {
            // Returns the CfxScheme value straight from the control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Scheme;
            }
            // Forwarded without validation, like the other enum setters.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Scheme = value;
            }
        }
        
        /// <summary>
        /// DispId 11.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxStacked Stacked {
            // Returns the control's CfxStacked setting.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stacked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Stacked;
            }
            // Passes the enum through, so a value cast from an integer reaches the control
            // unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stacked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Stacked = value;
            }
        }
        
        /// <summary>
        /// DispId 12. The name matches no Control member, so it needs no prefix.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxGrid Grid {
            // Returns the control's CfxGrid value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Grid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Grid;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Grid", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Grid = value;
            }
        }
        
        /// <summary>
        /// DispId 13, a short like the gap properties.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short WallWidth {
            // Returns the control's wall width as a short.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WallWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.WallWidth;
            }
            // Values outside the short range cannot be passed without an explicit cast by the
            // caller.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WallWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.WallWidth = value;
            }
        }
        
        /// <summary>
        /// DispId 14. This bool is separate from BorderColor and BorderStyle, and the wrapper keeps
        /// no link between the three.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Border {
            // Returns the control's border flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Border", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Border;
            }
            // Sets only the flag. Color and style stay as they were.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Border", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Border = value;
            }
        }
        
        /// <summary>
        /// The control keeps colors as OLE color values. The getter and setter convert between
        /// those values and System.Drawing.Color.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color BorderColor {
            // Converted on every read, so two reads in a row produce two separate Color values
            // that compare equal by color.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A system color or other non-RGB OLE color is turned into the matching Color by
                // the host helper.
                return GetColorFromOleColor(ocx.BorderColor);
            }
            // Example: Color.FromArgb(255, 0, 0) is sent as 0x000000FF, because the OLE form puts
            // red in the low byte.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting and then reading back may not give an identical Color object, because
                // both directions go through the OLE color form.
                ocx.BorderColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// DispId 16, a short.
        /// </summary>
        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LineWidth {
            // Returns the control's line width.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LineWidth;
            }
            // Forwarded unchanged. Zero and negative widths are not filtered here.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LineWidth = value;
            }
        }
        
        /// <summary>
        /// DispId 17.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxLineStyle LineStyle {
            // Returns the CfxLineStyle as the control reports it.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LineStyle;
            }
            // Forwarded without validation.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LineStyle = value;
            }
        }
        
        /// <summary>
        /// DispId 18. This bool is separate from Chart3D at DispId 27, and the wrapper does not
        /// keep the two in step.
        /// </summary>
        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool View3D {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.View3D;
            }
            // Sets only this flag. Chart3D is left as it was.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.View3D = value;
            }
        }
        
        /// <summary>
        /// DispId 19. This short angle is separate from the int Angles3D at DispId 416.
        /// </summary>
        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short AngleX {
            // Returns the control's X angle as a short.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AngleX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AngleX;
            }
            // Forwarded unchanged. The wrapper does not reduce angles to any range such as 0 to
            // 359.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AngleX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AngleX = value;
            }
        }
        
        /// <summary>
        /// DispId 20, the Y-angle counterpart of AngleX.
        /// </summary>
        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short AngleY {
            // Returns the control's Y angle.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AngleY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AngleY;
            }
            // Forwarded without range checks.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AngleY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AngleY = value;
            }
        }
        
        /// <summary>
        /// Same OLE color conversion as BorderColor, here for the background color.
        /// </summary>
        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color RGBBk {
            // Returns a converted Color. An OLE value flagged as a system color comes back as the
            // matching system Color, not as fixed RGB.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGBBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.RGBBk);
            }
            // Takes a System.Drawing.Color, so callers never handle the raw uint form for this
            // property.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGBBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Example: Color.FromArgb(128, 10, 20, 30) is sent as 0x001E140A with the alpha
                // dropped, so reading back gives an opaque color with the same red, green and
                // blue.
                ocx.RGBBk = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Same OLE color conversion, for the background color used in 2D mode.
        /// </summary>
        [DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color RGB2DBk {
            // Converts the control's OLE value to a Color on each read.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGB2DBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.RGB2DBk);
            }
            // The setter's value is converted before it is forwarded. A transparent alpha is
            // therefore lost.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGB2DBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Example: Color.Blue is sent as 0x00FF0000, because blue occupies the third byte
                // of the OLE form.
                ocx.RGB2DBk = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Same OLE color conversion, for the background color used in 3D mode.
        /// </summary>
        [DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color RGB3DBk {
            // Same read-side conversion as RGB2DBk.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGB3DBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.RGB3DBk);
            }
            // Converts and forwards. The 2D and 3D background colors are set independently.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGB3DBk", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Example: Color.FromArgb(0, 255, 0) becomes 0x0000FF00 before reaching the
                // control.
                ocx.RGB3DBk = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// DispId 24, a string passed through interop as a BSTR.
        /// </summary>
        [DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string HText {
            // Returns the control's string. Any null-versus-empty handling is left to the interop
            // layer.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HText;
            }
            // A null string is handed to the interop layer as is. The wrapper does not replace it
            // with an empty string.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HText = value;
            }
        }
        
        /// <summary>
        /// DispId 25.
        /// </summary>
        [DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxChartStatus ChartStatus {
            // Returns the control's CfxChartStatus value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ChartStatus;
            }
            // This value is writable through the wrapper as well as readable, and it is forwarded
            // unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ChartStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 26.
        /// </summary>
        [DispId(26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxAxesStyle AxesStyle {
            // Returns the CfxAxesStyle from the control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxesStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AxesStyle;
            }
            // Forwarded without validation.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AxesStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AxesStyle = value;
            }
        }
        
        /// <summary>
        /// DispId 27. This is a separate flag from View3D.
        /// </summary>
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Chart3D {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Chart3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Chart3D;
            }
            // Sets only this flag.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Chart3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Chart3D = value;
            }
        }
        
        /// <summary>
        /// DispId 28. This is the bool switch; ToolBarObj returns the toolbar object and is
        /// read-only.
        /// </summary>
        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ToolBar {
            // Returns whether the control reports the toolbar setting as on.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ToolBar;
            }
            // Switching this does not raise the ShowToolBar event from managed code; only the
            // control's own notification does.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ToolBar = value;
            }
        }
        
        /// <summary>
        /// DispId 29. This bool is paired with the read-only PaletteBarObj object.
        /// </summary>
        [DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PaletteBar {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaletteBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PaletteBar;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaletteBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PaletteBar = value;
            }
        }
        
        /// <summary>
        /// DispId 30. This bool is paired with PatternBarObj.
        /// </summary>
        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PatternBar {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatternBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PatternBar;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatternBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PatternBar = value;
            }
        }
        
        /// <summary>
        /// DispId 31. This is a read-write int that the wrapper treats like any other property.
        /// </summary>
        [DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ReturnValue {
            // Returns the control's current int, whatever last set it.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReturnValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReturnValue;
            }
            // Writing it from managed code is forwarded directly. The wrapper attaches no meaning
            // to the number.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReturnValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ReturnValue = value;
            }
        }
        
        /// <summary>
        /// DispId 32.
        /// </summary>
        [DispId(32), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxFileMask FileMask {
            // Returns the CfxFileMask value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FileMask;
            }
            // Forwarded unchanged, so combined values reach the control as one number.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FileMask = value;
            }
        }
        
        /// <summary>
        /// DispId 33. This is a plain int rather than an enum, so the compiler cannot check its
        /// values.
        /// </summary>
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PropPageMask {
            // Returns the control's int.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PropPageMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PropPageMask;
            }
            // Any int is forwarded. The wrapper does not interpret its bits.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PropPageMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PropPageMask = value;
            }
        }
        
        /// <summary>
        /// Write-only: there is no getter, so the current mask cannot be read back through this
        /// wrapper.
        /// </summary>
        [Browsable(false), DispId(34), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TipMask {
            // Forwarded as a string. Because there is no getter, code that needs the current mask
            // must track it on its own side.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TipMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TipMask = value;
            }
        }
        
        /// <summary>
        /// DispId 35, a short.
        /// </summary>
        [DispId(35), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MarkerStep {
            // Returns the control's marker step.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerStep", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MarkerStep;
            }
            // Forwarded unchanged. Zero is not rejected here.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerStep", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MarkerStep = value;
            }
        }
        
        /// <summary>
        /// DispId 36. It uses CfxPointType, the same enum as PointType at DispId 402 and
        /// get_MultiPoint, but the wrapper links none of them.
        /// </summary>
        [DispId(36), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxPointType MarkerShape {
            // Returns the control's marker shape.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MarkerShape;
            }
            // Forwarded without validation.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MarkerShape = value;
            }
        }
        
        /// <summary>
        /// DispId 37, a short, separate from MarkerVolume at DispId 401.
        /// </summary>
        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MarkerSize {
            // Returns the control's marker size.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MarkerSize;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MarkerSize = value;
            }
        }
        
        /// <summary>
        /// DispId 38, a short.
        /// </summary>
        [DispId(38), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Volume {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Volume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Volume;
            }
            // Forwarded unchanged, with no range check.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Volume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Volume = value;
            }
        }
        
        /// <summary>
        /// DispId 39, a short.
        /// </summary>
        [DispId(39), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short View3DLight {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3DLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.View3DLight;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3DLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.View3DLight = value;
            }
        }
        
        /// <summary>
        /// DispId 40, a short.
        /// </summary>
        [DispId(40), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CylSides {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CylSides", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CylSides;
            }
            // Forwarded unchanged. Zero or negative counts are passed on.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CylSides", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CylSides = value;
            }
        }
        
        /// <summary>
        /// DispId 41. This enum is separate from the Border flag and BorderColor.
        /// </summary>
        [DispId(41), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxBorderStyle BorderStyle {
            // Returns the CfxBorderStyle from the control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            // Forwarded without validation.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// DispId 42. An int on both sides.
        /// </summary>
        [DispId(42), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxValues {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MaxValues;
            }
            // Forwarded unchanged. The wrapper does not compare it with NValues.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MaxValues = value;
            }
        }
        
        /// <summary>
        /// DispId 43, a short.
        /// </summary>
        [DispId(43), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Perspective {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Perspective", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Perspective;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Perspective", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Perspective = value;
            }
        }
        
        /// <summary>
        /// DispId 44. This bool flag is distinct from the ZoomIn method, which takes explicit
        /// bounds.
        /// </summary>
        [DispId(44), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Zoom {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Zoom;
            }
            // Sets only the flag. No zoom bounds are passed with it.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Zoom = value;
            }
        }
        
        /// <summary>
        /// DispId 45.
        /// </summary>
        [DispId(45), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxDataStyle DataStyle {
            // Returns the CfxDataStyle value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataStyle;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DataStyle = value;
            }
        }
        
        /// <summary>
        /// DispId 46, the extended companion to TypeMask and Type, with no link kept between them
        /// here.
        /// </summary>
        [DispId(46), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxTypeEx TypeEx {
            // Returns the CfxTypeEx value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TypeEx;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TypeEx = value;
            }
        }
        
        /// <summary>
        /// DispId 47, the extended companion to Style.
        /// </summary>
        [DispId(47), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxStyleEx StyleEx {
            // Returns the CfxStyleEx value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StyleEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StyleEx;
            }
            // Forwarded unchanged. Style itself is not touched.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StyleEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StyleEx = value;
            }
        }
        
        /// <summary>
        /// DispId 48. This wraps the control's own flag and does not touch the Control.Capture
        /// property that AxHost inherits.
        /// </summary>
        [DispId(48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MouseCapture {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseCapture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MouseCapture;
            }
            // Forwarded to the control only. The host's Capture is unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseCapture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MouseCapture = value;
            }
        }
        
        /// <summary>
        /// DispId 49. This bool is paired with PointLabelAlign, PointLabelAngle, PointLabelMask and
        /// PointLabelsFont, each set on its own.
        /// </summary>
        [DispId(49), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PointLabels {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PointLabels;
            }
            // Turning labels on does not set any of the other label properties.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointLabels = value;
            }
        }
        
        /// <summary>
        /// DispId 50.
        /// </summary>
        [DispId(50), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxAlign PointLabelAlign {
            // Returns the CfxAlign value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelAlign", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PointLabelAlign;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelAlign", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointLabelAlign = value;
            }
        }
        
        /// <summary>
        /// DispId 51, a short.
        /// </summary>
        [DispId(51), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PointLabelAngle {
            // Returns the control's angle.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PointLabelAngle;
            }
            // Forwarded unchanged. No wrap-around to a fixed range is done here.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointLabelAngle = value;
            }
        }
        
        /// <summary>
        /// DispId 52. An int on both sides.
        /// </summary>
        [DispId(52), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NValues {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NValues;
            }
            // Forwarded unchanged. Zero and negative counts are not filtered.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NValues = value;
            }
        }
        
        /// <summary>
        /// The control exchanges pictures as IPictureDisp. The host helpers convert to and from
        /// System.Drawing.Image.
        /// </summary>
        [DispId(54), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image BkPicture {
            // Converts the control's picture to an Image on every read, so repeated reads give
            // separate Image objects.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BkPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetPictureFromIPicture(ocx.BkPicture);
            }
            // Takes a managed Image. Callers never build an IPictureDisp for this property.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BkPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter converts the Image to an IPicture and casts it to IPictureDisp, the
                // type the control's property expects.
                ocx.BkPicture = ((stdole.IPictureDisp)(GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Fonts cross the COM boundary as IFontDisp. Each font property converts with the host's
        /// helpers in both directions.
        /// </summary>
        [DispId(55), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font LeftFont {
            // Each read builds a new Font from the control's IFontDisp, so the caller owns the
            // returned object.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.LeftFont);
            }
            // Takes a managed Font. The wrapper keeps no reference to it after conversion.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts the managed Font and casts it to IFontDisp. The same pattern is
                // repeated for every font property below.
                ocx.LeftFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 56. This font property uses the same IFontDisp conversion as LeftFont.
        /// </summary>
        [DispId(56), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font RightFont {
            // Returns a Font built from the control's right font.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.RightFont);
            }
            // Forwarded after conversion, and it affects only the right font.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RightFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 57.
        /// </summary>
        [DispId(57), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font TopFont {
            // Returns a new Font built from the control's top font.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.TopFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TopFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 58.
        /// </summary>
        [DispId(58), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font BottomFont {
            // Returns a new Font built from the control's bottom font.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.BottomFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BottomFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 59.
        /// </summary>
        [DispId(59), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font XLegFont {
            // Returns a Font converted from the control's XLegFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XLegFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.XLegFont);
            }
            // Converted and forwarded. YLegFont is separate and unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XLegFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.XLegFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 60.
        /// </summary>
        [DispId(60), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font YLegFont {
            // Returns a Font converted from the control's YLegFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("YLegFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.YLegFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("YLegFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.YLegFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 61.
        /// </summary>
        [DispId(61), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font FixedFont {
            // Returns a Font converted from the control's FixedFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.FixedFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FixedFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 62.
        /// </summary>
        [DispId(62), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font LegendFont {
            // Returns a Font converted from the control's LegendFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegendFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.LegendFont);
            }
            // Converted and forwarded. The LegendBox flag is unaffected.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegendFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LegendFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 63. This is distinct from PointFont at DispId 64, and both are kept.
        /// </summary>
        [DispId(63), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font PointLabelsFont {
            // Returns a Font converted from PointLabelsFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelsFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.PointLabelsFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelsFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointLabelsFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 64.
        /// </summary>
        [DispId(64), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp")]
        public virtual System.Drawing.Font PointFont {
            // Returns a Font converted from PointFont.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetFontFromIFont(ocx.PointFont);
            }
            // Converted and forwarded.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointFont = ((stdole.IFontDisp)(GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispId 65, a short.
        /// </summary>
        [DispId(65), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short View3DDepth {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3DDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.View3DDepth;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View3DDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.View3DDepth = value;
            }
        }
        
        /// <summary>
        /// DispId 66. This wraps the control's flag, not any scrolling support of the host.
        /// </summary>
        [DispId(66), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Scrollable {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scrollable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Scrollable;
            }
            // Forwarded to the control only.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scrollable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Scrollable = value;
            }
        }
        
        /// <summary>
        /// DispId 67.
        /// </summary>
        [DispId(67), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxRealTimeStyle RealTimeStyle {
            // Returns the CfxRealTimeStyle value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RealTimeStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RealTimeStyle;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RealTimeStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RealTimeStyle = value;
            }
        }
        
        /// <summary>
        /// Read-only collection objects (series, axes, constant lines, stripes and the tool objects
        /// below) come back as the control's own COM objects. Changes made through them act on the
        /// live chart.
        /// </summary>
        [DispId(68), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxSeriesEnum Series {
            // Returns the interface the control hands back. With no setter, assigning Series does
            // not compile.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Series", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Series;
            }
        }
        
        /// <summary>
        /// DispId 69. It is read-only and hidden from the grid, like the other object-returning
        /// properties.
        /// </summary>
        [DispId(69), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxAxisEnum Axis {
            // Returns the control's axis collection object. The CurrentAxis property further down
            // is separate and does not change what this returns.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Axis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Axis;
            }
        }
        
        /// <summary>
        /// DispId 70.
        /// </summary>
        [DispId(70), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxConstEnum ConstantLine {
            // Returns the constant-line collection object. The indexed set_Const and get_Const
            // further down are separate calls.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConstantLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ConstantLine;
            }
        }
        
        /// <summary>
        /// DispId 71.
        /// </summary>
        [DispId(71), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxStripeEnum Stripe {
            // Returns the stripe collection object. SetStripe is a separate method that takes the
            // color as a raw uint.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stripe", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Stripe;
            }
        }
        
        /// <summary>
        /// Returns a command bar object from the SfxBar library, not a Windows Forms type.
        /// </summary>
        [DispId(72), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual SfxBar.CommandBar Commands {
            // Returns the SfxBar object straight from the interface, with no wrapping.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Commands", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Commands;
            }
        }
        
        /// <summary>
        /// DispId 73. Its type is SfxBar.ToolBar, the same type as MenuBarObj.
        /// </summary>
        [DispId(73), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual SfxBar.ToolBar ToolBarObj {
            // Returns the object whether or not the ToolBar flag is on; the wrapper does not check
            // the flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolBarObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ToolBarObj;
            }
        }
        
        /// <summary>
        /// DispId 74. It has the same SfxBar.ToolBar type as ToolBarObj but is a different member
        /// of the control.
        /// </summary>
        [DispId(74), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual SfxBar.ToolBar MenuBarObj {
            // Returns the control's object without checking the MenuBar flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MenuBarObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MenuBarObj;
            }
        }
        
        /// <summary>
        /// DispId 75. It shares ICfxLegendBox with SerLegBoxObj.
        /// </summary>
        [DispId(75), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxLegendBox LegendBoxObj {
            // Returns the legend box object independent of the LegendBox flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegendBoxObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LegendBoxObj;
            }
        }
        
        /// <summary>
        /// DispId 76. It is the second ICfxLegendBox, paired with the SerLegBox flag.
        /// </summary>
        [DispId(76), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxLegendBox SerLegBoxObj {
            // Returns the control's object.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SerLegBoxObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SerLegBoxObj;
            }
        }
        
        /// <summary>
        /// DispId 77. It shares ICfxPalette with PatternBarObj.
        /// </summary>
        [DispId(77), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxPalette PaletteBarObj {
            // Returns the palette object independent of the PaletteBar flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaletteBarObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PaletteBarObj;
            }
        }
        
        /// <summary>
        /// DispId 78.
        /// </summary>
        [DispId(78), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxPalette PatternBarObj {
            // Returns the pattern object independent of the PatternBar flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatternBarObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PatternBarObj;
            }
        }
        
        /// <summary>
        /// DispId 79. It is paired with the DataEditor flag at DispId 85.
        /// </summary>
        [DispId(79), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxDataEditor DataEditorObj {
            // Returns the editor object independent of the DataEditor flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataEditorObj", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataEditorObj;
            }
        }
        
        /// <summary>
        /// DispId 80.
        /// </summary>
        [DispId(80), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ChartfxLib.ICfxPrinter Printer {
            // Returns the control's printer object. PrintIt is a separate method on this class.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Printer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Printer;
            }
        }
        
        /// <summary>
        /// DispId 81, a bool.
        /// </summary>
        [DispId(81), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Cluster {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Cluster", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Cluster;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Cluster", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Cluster = value;
            }
        }
        
        /// <summary>
        /// DispId 82. It is a string, unlike PaletteBar (bool) and PaletteBarObj (object).
        /// </summary>
        [DispId(82), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Palette {
            // Returns the control's string.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Palette", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Palette;
            }
            // Forwarded unchanged, including null.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Palette", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Palette = value;
            }
        }
        
        /// <summary>
        /// DispId 83. This bool is paired with LegendBoxObj.
        /// </summary>
        [DispId(83), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool LegendBox {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegendBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LegendBox;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegendBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LegendBox = value;
            }
        }
        
        /// <summary>
        /// DispId 84. This bool is paired with SerLegBoxObj.
        /// </summary>
        [DispId(84), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SerLegBox {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SerLegBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SerLegBox;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SerLegBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SerLegBox = value;
            }
        }
        
        /// <summary>
        /// DispId 85. This bool is paired with DataEditorObj.
        /// </summary>
        [DispId(85), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DataEditor {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataEditor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataEditor;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataEditor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DataEditor = value;
            }
        }
        
        /// <summary>
        /// DispId 86, a bool.
        /// </summary>
        [DispId(86), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultipleColors {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultipleColors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MultipleColors;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultipleColors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MultipleColors = value;
            }
        }
        
        /// <summary>
        /// DispId 87. These Allow flags live on the control and do not touch the AllowDrop property
        /// that AxHost inherits.
        /// </summary>
        [DispId(87), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowDrag {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowDrag;
            }
            // Forwarded to the control only.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowDrag = value;
            }
        }
        
        /// <summary>
        /// DispId 88.
        /// </summary>
        [DispId(88), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowResize {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowResize;
            }
            // Forwarded unchanged. The host's own sizing is not affected by this wrapper.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowResize = value;
            }
        }
        
        /// <summary>
        /// DispId 89.
        /// </summary>
        [DispId(89), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowEdit {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowEdit;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowEdit = value;
            }
        }
        
        /// <summary>
        /// DispId 90. The tip text itself comes through the GetTip event and TipMask, which are set
        /// separately.
        /// </summary>
        [DispId(90), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowTips {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowTips", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowTips;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowTips", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowTips = value;
            }
        }
        
        /// <summary>
        /// DispId 91. This is the control's own flag and is unrelated to the ContextMenu properties
        /// of Control.
        /// </summary>
        [DispId(91), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ContextMenus {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContextMenus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ContextMenus;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContextMenus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ContextMenus = value;
            }
        }
        
        /// <summary>
        /// Local copy of the data source. It lets the property be read and set at design time or
        /// before activation, when ocx is not yet usable.
        /// </summary>
        private ChartfxLib.DataSource axDataSourceAdo;
        
        /// <summary>
        /// Unlike the other properties, this one never throws when the control is missing. It
        /// caches the value and forwards it later, in OnInPlaceActive.
        /// </summary>
        [DispId(92)]
        public virtual ChartfxLib.DataSource DataSourceAdo {
            // The attribute list has no DesignerSerializationVisibility.Hidden, so the designer
            // can write this assignment into generated code that runs before activation, which the
            // cache supports.
            get {
                // Returns the cached value, not the control's, so a value set directly on the
                // control is not reflected here.
                return axDataSourceAdo;
            }
            // Never throws, even at design time or before attachment, because every path goes
            // through the cached field.
            set {
                // Stored first, so even when the forward below is skipped the getter already
                // returns the new value.
                axDataSourceAdo = value;
                // Forwards only when the control exists and its properties are valid. Otherwise
                // the value waits in the field until OnInPlaceActive.
                if (((ocx != null) 
                            && base.PropsValid())) {
                    // This path has no null check. When the control is ready, assigning null is
                    // forwarded too, unlike the replay in OnInPlaceActive, which skips null.
                    ocx.DataSourceAdo = value;
                }
            }
        }
        
        /// <summary>
        /// DispId 93. Bindable marks it for designer data binding, but unlike DataSourceAdo it is
        /// not cached and throws before attachment.
        /// </summary>
        [DispId(93), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DataMemberAdo {
            // Returns the control's string.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataMemberAdo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataMemberAdo;
            }
            // Forwarded only when attached. A data member set before then throws rather than
            // waiting like DataSourceAdo.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataMemberAdo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DataMemberAdo = value;
            }
        }
        
        /// <summary>
        /// DispId 94. It takes the _VBDataSource interface rather than the DataSource type used by
        /// DataSourceAdo, and the two are stored separately on the control.
        /// </summary>
        [Browsable(false), DispId(94), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib._VBDataSource DataSource {
            // Returns the interface from the control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DataSource;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DataSource = value;
            }
        }
        
        /// <summary>
        /// This block of members is hidden from the property grid but still available in code.
        /// </summary>
        [DispId(400), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxGallery ChartType {
            // Uses the same CfxGallery enum as Gallery but a different DispId, so the wrapper
            // reads and writes a separate control member.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ChartType;
            }
            // Forwarded unchanged. Gallery is not also set here.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ChartType = value;
            }
        }
        
        /// <summary>
        /// DispId 401, a short.
        /// </summary>
        [DispId(401), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MarkerVolume {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MarkerVolume;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkerVolume", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MarkerVolume = value;
            }
        }
        
        /// <summary>
        /// DispId 402. It uses CfxPointType like MarkerShape, under a different DispId.
        /// </summary>
        [DispId(402), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxPointType PointType {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PointType;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointType = value;
            }
        }
        
        /// <summary>
        /// DispId 403. It uses CfxType like TypeMask, under a different DispId. As a member name,
        /// Type hides nothing on Control.
        /// </summary>
        [DispId(403), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxType Type {
            // Returns the control's CfxType.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Type;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Type = value;
            }
        }
        
        /// <summary>
        /// DispId 404. This is a plain short, not an enum.
        /// </summary>
        [DispId(404), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Shape {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Shape", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Shape;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Shape", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Shape = value;
            }
        }
        
        /// <summary>
        /// DispId 405.
        /// </summary>
        [DispId(405), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PixFactor {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PixFactor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PixFactor;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PixFactor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PixFactor = value;
            }
        }
        
        /// <summary>
        /// DispId 406.
        /// </summary>
        [DispId(406), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FixedGap {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FixedGap;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FixedGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FixedGap = value;
            }
        }
        
        /// <summary>
        /// DispId 407.
        /// </summary>
        [DispId(407), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BarHorzGap {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarHorzGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BarHorzGap;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarHorzGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BarHorzGap = value;
            }
        }
        
        /// <summary>
        /// Same OLE color conversion as the other color properties.
        /// </summary>
        [DispId(408), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color RGBBarHorz {
            // Returns a converted Color, as the other color properties do.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGBBarHorz", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(ocx.RGBBarHorz);
            }
            // Takes a Color and converts it before forwarding.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RGBBarHorz", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Example: Color.FromArgb(200, 100, 50) becomes 0x003264C8, with blue, green and
                // red ordered from high byte to low.
                ocx.RGBBarHorz = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// DispId 409.
        /// </summary>
        [DispId(409), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short VertGridGap {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VertGridGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VertGridGap;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VertGridGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VertGridGap = value;
            }
        }
        
        /// <summary>
        /// DispId 410.
        /// </summary>
        [DispId(410), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxConstType ConstType {
            // Returns the CfxConstType value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConstType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ConstType;
            }
            // Forwarded unchanged. It is independent of the set_Const values.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConstType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ConstType = value;
            }
        }
        
        /// <summary>
        /// DispId 411.
        /// </summary>
        [DispId(411), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxGalleryTool GalleryTool {
            // Returns the CfxGalleryTool value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GalleryTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GalleryTool;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GalleryTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GalleryTool = value;
            }
        }
        
        /// <summary>
        /// DispId 412.
        /// </summary>
        [DispId(412), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxLegStyle LegStyle {
            // Returns the CfxLegStyle value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LegStyle;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LegStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LegStyle = value;
            }
        }
        
        /// <summary>
        /// Unlike the surrounding members of this DispId block, it has no Browsable(false), so it
        /// does appear in the property grid.
        /// </summary>
        [DispId(413), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxAxisIndex CurrentAxis {
            // Returns the control's CfxAxisIndex.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentAxis;
            }
            // Forwarded unchanged. The Axis collection object is a separate read.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentAxis = value;
            }
        }
        
        /// <summary>
        /// DispId 414, hidden from the grid.
        /// </summary>
        [DispId(414), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ChartfxLib.CfxCustomTool CustomTool {
            // Returns the CfxCustomTool value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CustomTool;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CustomTool = value;
            }
        }
        
        /// <summary>
        /// Toolbar bitmap, converted between Image and IPictureDisp like BkPicture.
        /// </summary>
        [DispId(415), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image TBBitmap {
            // Converts the control's picture to an Image on each read.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TBBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return GetPictureFromIPicture(ocx.TBBitmap);
            }
            // Takes an Image and converts it before forwarding.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TBBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TBBitmap = ((stdole.IPictureDisp)(GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// DispId 416. This int is separate from the short AngleX and AngleY, and the wrapper does
        /// not keep them consistent.
        /// </summary>
        [DispId(416), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Angles3D {
            // Returns the control's int.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Angles3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Angles3D;
            }
            // Forwarded unchanged. AngleX and AngleY are not updated by the wrapper.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Angles3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Angles3D = value;
            }
        }
        
        /// <summary>
        /// No Browsable(false), so this one is visible in the property grid.
        /// </summary>
        [DispId(417), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoIncrement {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoIncrement", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AutoIncrement;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoIncrement", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoIncrement = value;
            }
        }
        
        /// <summary>
        /// Visible in the property grid like CurrentAxis. A short, so the series index range is
        /// limited by the type.
        /// </summary>
        [DispId(418), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ThisSerie {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisSerie", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ThisSerie;
            }
            // Forwarded unchanged. It is not checked against NSeries.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisSerie", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ThisSerie = value;
            }
        }
        
        /// <summary>
        /// A double, visible in the property grid.
        /// </summary>
        [DispId(419), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double ThisValue {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ThisValue;
            }
            // Forwarded unchanged. NaN or infinity are not filtered.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ThisValue = value;
            }
        }
        
        /// <summary>
        /// An int, visible in the property grid.
        /// </summary>
        [DispId(420), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ThisPoint {
            // Returns the control's value.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ThisPoint;
            }
            // Forwarded unchanged. It is not checked against NValues.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThisPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ThisPoint = value;
            }
        }
        
        /// <summary>
        /// DispId 337 sits outside the 400 block in numbering, but behaves like any other forwarded
        /// bool.
        /// </summary>
        [DispId(337), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CrossHairs {
            // Returns the control's flag.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CrossHairs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CrossHairs;
            }
            // Forwarded unchanged.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CrossHairs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CrossHairs = value;
            }
        }
        
        /// <summary>
        /// DispId 338. A string, separate from the write-only TipMask.
        /// </summary>
        [DispId(338), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PointLabelMask {
            // Returns the control's string. Unlike TipMask, it can be read back.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PointLabelMask;
            }
            // Forwarded unchanged, including null.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointLabelMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PointLabelMask = value;
            }
        }
        
        /// <summary>
        /// Each method below forwards one call to the control after the same attached check, and
        /// returns whatever the control returns.
        /// </summary>
        public virtual void UpdateSizeNow() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateSizeNow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments and returns nothing. Any effect happens inside the control.
            ocx.UpdateSizeNow();
        }
        
        /// <summary>
        /// The bool is passed straight to the control. The wrapper adds no default and no check.
        /// </summary>
        public virtual void CompactSeriesAttributes(bool bGallery) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompactSeriesAttributes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded after the attach check.
            ocx.CompactSeriesAttributes(bGallery);
        }
        
        /// <summary>
        /// Converts a pixel position into data values on the given Y axis. ValueToPixel does the
        /// reverse on the same axis.
        /// </summary>
        public virtual void PixelToValue(int x, int y, out double xvalue, out double yvalue, ChartfxLib.CfxAxisIndex nYAxis) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PixelToValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The out parameters are filled by the interop call. When ocx is null the method exits
            // by exception before assigning them, which C# allows.
            ocx.PixelToValue(x, y, out xvalue, out yvalue, nYAxis);
        }
        
        /// <summary>
        /// Inverse of PixelToValue. Using the same nYAxis for both lets a caller map a point to
        /// data values and back.
        /// </summary>
        public virtual void ValueToPixel(double xvalue, double yvalue, out int x, out int y, ChartfxLib.CfxAxisIndex nYAxis) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ValueToPixel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int pixel outputs mean fractional positions cannot be returned through this
            // signature.
            ocx.ValueToPixel(xvalue, yvalue, out x, out y, nYAxis);
        }
        
        /// <summary>
        /// The color is passed as a raw unsigned OLE color value, not as a System.Drawing.Color.
        /// </summary>
        public virtual int SetStripe(short index, double dMin, double dMax, uint rgb) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStripe", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: pure green passed as rgb is 0x0000FF00, or 65280. The int result comes back
            // from the control unmodified.
            return ocx.SetStripe(index, dMin, dMax, rgb);
        }
        
        /// <summary>
        /// Indexed properties of the control appear as set_/get_ method pairs, because C# cannot
        /// declare indexed properties with these names.
        /// </summary>
        public virtual void set_IniValue(int index, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_IniValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes an int index and a double. The index is not checked against NValues here.
            ocx.set_IniValue(index, val);
        }
        
        /// <summary>
        /// Paired with set_IniValue. It returns the double the control reports for that index.
        /// </summary>
        public virtual double get_IniValue(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_IniValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_IniValue(index);
        }
        
        /// <summary>
        /// Setter half of the indexed Xvalue pair. Index and value are forwarded unchanged.
        /// </summary>
        public virtual void set_Xvalue(int index, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Xvalue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Xvalue(index, val);
        }
        
        /// <summary>
        /// Returns the control's double for the index.
        /// </summary>
        public virtual double get_Xvalue(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Xvalue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Xvalue(index);
        }
        
        /// <summary>
        /// Setter half of the indexed Value pair. It addresses a point by a single int index,
        /// unlike set_ValueEx, which takes a series and a point.
        /// </summary>
        public virtual void set_Value(int index, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Value(index, val);
        }
        
        /// <summary>
        /// Returns the control's double for the index.
        /// </summary>
        public virtual double get_Value(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Value(index);
        }
        
        /// <summary>
        /// The setter takes an IPictureDisp directly, but get_BarBitmap converts the result to an
        /// Image, so the two sides use different types.
        /// </summary>
        public virtual void set_BarBitmap(short index, stdole.IPictureDisp val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_BarBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_BarBitmap(index, val);
        }
        
        /// <summary>
        /// Wraps the control's IPictureDisp in an Image. Passing that Image back to set_BarBitmap
        /// needs a separate conversion to IPictureDisp by the caller.
        /// </summary>
        public virtual System.Drawing.Image get_BarBitmap(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_BarBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetPictureFromIPicture(ocx.get_BarBitmap(index));
        }
        
        /// <summary>
        /// Indexed by the CfxDecimal enum, and the short value is forwarded unchanged.
        /// </summary>
        public virtual void set_DecimalsNum(ChartfxLib.CfxDecimal index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_DecimalsNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_DecimalsNum(index, val);
        }
        
        /// <summary>
        /// Returns the short for the given enum slot.
        /// </summary>
        public virtual short get_DecimalsNum(ChartfxLib.CfxDecimal index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_DecimalsNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_DecimalsNum(index);
        }
        
        /// <summary>
        /// Indexed by CfxAdm with a double value. The wrapper does not check the values against
        /// each other.
        /// </summary>
        public virtual void set_Adm(ChartfxLib.CfxAdm index, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Adm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Adm(index, val);
        }
        
        /// <summary>
        /// Returns the double for the given CfxAdm slot.
        /// </summary>
        public virtual double get_Adm(ChartfxLib.CfxAdm index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Adm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Adm(index);
        }
        
        /// <summary>
        /// Short series index with a CfxPointType value, forwarded unchanged.
        /// </summary>
        public virtual void set_MultiPoint(short index, ChartfxLib.CfxPointType val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_MultiPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_MultiPoint(index, val);
        }
        
        /// <summary>
        /// Returns the point type for the series index.
        /// </summary>
        public virtual ChartfxLib.CfxPointType get_MultiPoint(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_MultiPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_MultiPoint(index);
        }
        
        /// <summary>
        /// The toolbar item index is a short, and the CfxToolID is forwarded unchanged.
        /// </summary>
        public virtual void set_TBItemID(short nIndex, ChartfxLib.CfxToolID val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_TBItemID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_TBItemID(nIndex, val);
        }
        
        /// <summary>
        /// Returns the CfxToolID at that toolbar index.
        /// </summary>
        public virtual ChartfxLib.CfxToolID get_TBItemID(short nIndex) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_TBItemID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_TBItemID(nIndex);
        }
        
        /// <summary>
        /// Short index with a string value. Null is forwarded as is.
        /// </summary>
        public virtual void set_FixLeg(short index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_FixLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_FixLeg(index, val);
        }
        
        /// <summary>
        /// Returns the string at the index.
        /// </summary>
        public virtual string get_FixLeg(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_FixLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_FixLeg(index);
        }
        
        /// <summary>
        /// Short index with a double. This is separate from the ConstantLine collection object.
        /// </summary>
        public virtual void set_Const(short index, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Const", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Const(index, val);
        }
        
        /// <summary>
        /// Returns the double at the index.
        /// </summary>
        public virtual double get_Const(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Const", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Const(index);
        }
        
        /// <summary>
        /// Keyed by CfxTool, it sets a CfxToolPos. Both enums are forwarded without validation.
        /// </summary>
        public virtual void set_ToolPos(ChartfxLib.CfxTool index, ChartfxLib.CfxToolPos val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ToolPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ToolPos(index, val);
        }
        
        /// <summary>
        /// Returns the position for the tool.
        /// </summary>
        public virtual ChartfxLib.CfxToolPos get_ToolPos(ChartfxLib.CfxTool index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ToolPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ToolPos(index);
        }
        
        /// <summary>
        /// Keyed by CfxTool with an int size, forwarded unchanged.
        /// </summary>
        public virtual void set_ToolSize(ChartfxLib.CfxTool index, int val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ToolSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ToolSize(index, val);
        }
        
        /// <summary>
        /// Returns the int size for the tool.
        /// </summary>
        public virtual int get_ToolSize(ChartfxLib.CfxTool index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ToolSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ToolSize(index);
        }
        
        /// <summary>
        /// Keyed by CfxTool with a CfxToolStyle.
        /// </summary>
        public virtual void set_ToolStyle(ChartfxLib.CfxTool index, ChartfxLib.CfxToolStyle val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ToolStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ToolStyle(index, val);
        }
        
        /// <summary>
        /// Returns the style for the tool.
        /// </summary>
        public virtual ChartfxLib.CfxToolStyle get_ToolStyle(ChartfxLib.CfxTool index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ToolStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ToolStyle(index);
        }
        
        /// <summary>
        /// The value is a short rather than a bool, so the wrapper passes on whatever number the
        /// caller chooses.
        /// </summary>
        public virtual void set_EnableTBItem(short index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_EnableTBItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_EnableTBItem(index, val);
        }
        
        /// <summary>
        /// Returns the short the control reports.
        /// </summary>
        public virtual short get_EnableTBItem(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_EnableTBItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_EnableTBItem(index);
        }
        
        /// <summary>
        /// Short index with an int style.
        /// </summary>
        public virtual void set_TBItemStyle(short index, int val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_TBItemStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_TBItemStyle(index, val);
        }
        
        /// <summary>
        /// Returns the int style for the index.
        /// </summary>
        public virtual int get_TBItemStyle(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_TBItemStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_TBItemStyle(index);
        }
        
        /// <summary>
        /// Maps a short series index to a CfxAxisIndex, the same enum that PixelToValue and
        /// ValueToPixel take.
        /// </summary>
        public virtual void set_MultiYAxis(short index, ChartfxLib.CfxAxisIndex val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_MultiYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_MultiYAxis(index, val);
        }
        
        /// <summary>
        /// Returns the axis index for the series.
        /// </summary>
        public virtual ChartfxLib.CfxAxisIndex get_MultiYAxis(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_MultiYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_MultiYAxis(index);
        }
        
        /// <summary>
        /// Short index with an int line style. This differs from the enum used by the LineStyle
        /// property.
        /// </summary>
        public virtual void set_MultiLineStyle(short index, int val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_MultiLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_MultiLineStyle(index, val);
        }
        
        /// <summary>
        /// Returns the int line style.
        /// </summary>
        public virtual int get_MultiLineStyle(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_MultiLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_MultiLineStyle(index);
        }
        
        /// <summary>
        /// Short index with a short shape, forwarded unchanged.
        /// </summary>
        public virtual void set_MultiShape(short index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_MultiShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_MultiShape(index, val);
        }
        
        /// <summary>
        /// Returns the short shape.
        /// </summary>
        public virtual short get_MultiShape(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_MultiShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_MultiShape(index);
        }
        
        /// <summary>
        /// Short index with a CfxType, the same enum as the Type property.
        /// </summary>
        public virtual void set_MultiType(short index, ChartfxLib.CfxType val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_MultiType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_MultiType(index, val);
        }
        
        /// <summary>
        /// Returns the CfxType for the index.
        /// </summary>
        public virtual ChartfxLib.CfxType get_MultiType(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_MultiType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_MultiType(index);
        }
        
        /// <summary>
        /// Both the path string and the topic number are forwarded unchanged.
        /// </summary>
        public virtual void ShowHelpTopic(string pszHelpDir, int nTopic) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHelpTopic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowHelpTopic(pszHelpDir, nTopic);
        }
        
        /// <summary>
        /// Takes and returns plain objects, so the caller must cast the result to whatever type the
        /// control gives back.
        /// </summary>
        public virtual object SetEventHandler(object pObj) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEventHandler", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetEventHandler(pObj);
        }
        
        /// <summary>
        /// All window arguments are plain ints, including the parent handle, and are passed through
        /// as given.
        /// </summary>
        public virtual void CreateWnd(int hwndParent, short nID, int x, int y, int cx, int cy, int dwStyle) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CreateWnd(hwndParent, nID, x, y, cx, cy, dwStyle);
        }
        
        /// <summary>
        /// Forwards the text and the position. Null text is not replaced.
        /// </summary>
        public virtual void ShowBalloon(string sText, int x, int y) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowBalloon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowBalloon(sText, x, y);
        }
        
        /// <summary>
        /// Returns the CfxHitTest result and fills the series as a short and the point as an int
        /// through the out parameters.
        /// </summary>
        public virtual ChartfxLib.CfxHitTest HitTest(int x, int y, out short nSeries, out int nPoint) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HitTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.HitTest(x, y, out nSeries, out nPoint);
        }
        
        /// <summary>
        /// Returns a raw pointer value from the control as an int in the out parameter.
        /// </summary>
        public virtual void _GetCChartFXPointer(out int pChart) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("_GetCChartFXPointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx._GetCChartFXPointer(out pChart);
        }
        
        /// <summary>
        /// The four doubles are forwarded in order xMin, yMin, xMax, yMax, and the wrapper does not
        /// swap reversed bounds.
        /// </summary>
        public virtual void ZoomIn(double xMin, double yMin, double xMax, double yMax) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZoomIn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomIn(xMin, yMin, xMax, yMax);
        }
        
        /// <summary>
        /// CfxDataMask selects what to clear. The value is forwarded unchanged.
        /// </summary>
        public virtual void ClearData(ChartfxLib.CfxDataMask newVal) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ClearData(newVal);
        }
        
        /// <summary>
        /// Removes by short id. It is paired with AddBar and GetBar, which use the same id type.
        /// </summary>
        public virtual void RemoveBar(short nID) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveBar(nID);
        }
        
        /// <summary>
        /// Returns an untyped object, so the caller must cast it.
        /// </summary>
        public virtual object GetBar(short nID) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetBar(nID);
        }
        
        /// <summary>
        /// The object is passed to the control as is. The wrapper does not keep a reference to it.
        /// </summary>
        public virtual void AddBar(short nID, object pObj) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddBar(nID, pObj);
        }
        
        /// <summary>
        /// A single double is forwarded unchanged.
        /// </summary>
        public virtual void SetContourLabels(double sTEP) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetContourLabels", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetContourLabels(sTEP);
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public virtual void RecalcScale() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecalcScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RecalcScale();
        }
        
        /// <summary>
        /// One-argument overload. It calls the interface through reflection and passes
        /// Missing.Value for the second, optional COM parameter, so the control sees that argument
        /// as omitted rather than as null.
        /// </summary>
        public virtual void GetExternalData(object vDataProvider) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetExternalData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The array needs both slots. The reflected method takes two parameters, and Invoke
            // fails if the argument count differs.
            object[] paramsArray = new object[] {
                    vDataProvider,
                    System.Reflection.Missing.Value};
            // The lookup is on the interface type, so it finds the IChartFX method rather than
            // this class's own GetExternalData overloads.
            System.Type targetType = typeof(ChartfxLib.IChartFX);
            // Looks the method up by name only. This works as long as IChartFX declares a single
            // GetExternalData; adding an overload there would make the lookup ambiguous.
            MethodInfo method = targetType.GetMethod("GetExternalData");
            // Any exception the control raises comes back wrapped in TargetInvocationException by
            // reflection, while the two-argument overload surfaces it directly.
            method.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Two-argument form, called directly with no reflection.
        /// </summary>
        public virtual void GetExternalData(object vDataProvider, object vPar) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetExternalData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetExternalData(vDataProvider, vPar);
        }
        
        /// <summary>
        /// The short format code is forwarded unchanged, and the resulting IPicture is converted to
        /// an Image.
        /// </summary>
        public virtual System.Drawing.Image GetPicture(short nFormat) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetPictureFromIPicture(ocx.GetPicture(nFormat));
        }
        
        /// <summary>
        /// The extension name string is forwarded unchanged.
        /// </summary>
        public virtual void RemoveExtension(string sExtension) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveExtension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveExtension(sExtension);
        }
        
        /// <summary>
        /// Returns an untyped object for the named extension.
        /// </summary>
        public virtual object GetExtension(string sExtension) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetExtension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetExtension(sExtension);
        }
        
        /// <summary>
        /// The extension object is passed as is.
        /// </summary>
        public virtual void AddExtension(object vExt) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddExtension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddExtension(vExt);
        }
        
        /// <summary>
        /// Three ints are forwarded as a message and its two parameters, and the int result is
        /// returned unchanged.
        /// </summary>
        public virtual int SendMsg(int wMsg, int wParam, int lParam) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SendMsg(wMsg, wParam, lParam);
        }
        
        /// <summary>
        /// The resource string is forwarded, and the control's int result comes back unchanged.
        /// </summary>
        public virtual int Language(string sResource) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Language", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Language(sResource);
        }
        
        /// <summary>
        /// Like GetExternalData: passes Missing.Value so the optional data argument counts as
        /// omitted. The boxed result is cast back to int.
        /// </summary>
        public virtual int Import(ChartfxLib.CfxExport nType) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Import", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    nType,
                    System.Reflection.Missing.Value};
            // Looks up Import on the interface by name, the same way the one-argument
            // GetExternalData does.
            System.Type targetType = typeof(ChartfxLib.IChartFX);
            // This works while the interface declares a single Import; an overload there would
            // make the name lookup ambiguous.
            MethodInfo method = targetType.GetMethod("Import");
            // Invoke returns the COM result boxed, so the cast throws if the control returns
            // something other than an int.
            return ((int)(method.Invoke(ocx, paramsArray)));
        }
        
        /// <summary>
        /// Direct call with both arguments. No Missing.Value substitution is done here, so passing
        /// null sends a null rather than an omitted argument.
        /// </summary>
        public virtual int Import(ChartfxLib.CfxExport nType, object vData) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Import", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Import(nType, vData);
        }
        
        /// <summary>
        /// Same reflection pattern as Import, with the optional data argument omitted.
        /// </summary>
        public virtual int Export(ChartfxLib.CfxExport nType) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Export", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    nType,
                    System.Reflection.Missing.Value};
            // Same interface lookup as Import, this time for Export.
            System.Type targetType = typeof(ChartfxLib.IChartFX);
            // Name-only lookup, relying on a single Export declared on the interface.
            MethodInfo method = targetType.GetMethod("Export");
            // The boxed result is unboxed to int, and control errors arrive wrapped by reflection.
            return ((int)(method.Invoke(ocx, paramsArray)));
        }
        
        /// <summary>
        /// Direct call. vData is passed as given, including null.
        /// </summary>
        public virtual int Export(ChartfxLib.CfxExport nType, object vData) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Export", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Export(nType, vData);
        }
        
        /// <summary>
        /// vResult is passed by reference, so the control can replace the caller's object.
        /// </summary>
        public virtual void PaintInfo2(ChartfxLib.CfxPaintInfo nIndex, object vData, ref object vResult) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintInfo2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The ref argument is written back by interop after the call.
            ocx.PaintInfo2(nIndex, vData, ref vResult);
        }
        
        /// <summary>
        /// Same reflection pattern. The control's result is returned unchanged as an object.
        /// </summary>
        public virtual object PaintInfo(ChartfxLib.CfxPaintInfo index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    index,
                    System.Reflection.Missing.Value};
            // Same interface lookup as Import and Export, here for PaintInfo.
            System.Type targetType = typeof(ChartfxLib.IChartFX);
            // Found by name only, so it relies on a single PaintInfo declared on the interface.
            MethodInfo method = targetType.GetMethod("PaintInfo");
            // The result is returned as the boxed object that reflection produced, with no cast.
            return method.Invoke(ocx, paramsArray);
        }
        
        /// <summary>
        /// Direct two-argument call. Its result object is returned unchanged.
        /// </summary>
        public virtual object PaintInfo(ChartfxLib.CfxPaintInfo index, object vData) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.PaintInfo(index, vData);
        }
        
        /// <summary>
        /// Named CtlPaint because Paint is already an event on Control. It forwards to the
        /// control's Paint method.
        /// </summary>
        public virtual int CtlPaint(int hDC, int nLeft, int nTop, int nRight, int nBottom, ChartfxLib.CfxChartPaint wAction, int lps) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlPaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The device context and rectangle are plain ints passed in order, along with the
            // CfxChartPaint action and lps.
            return ocx.Paint(hDC, nLeft, nTop, nRight, nBottom, wAction, lps);
        }
        
        /// <summary>
        /// The CfxScroll value and the int are forwarded, and the control's int result comes back.
        /// </summary>
        public virtual int Scroll(ChartfxLib.CfxScroll wParam, int lParam) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Scroll(wParam, lParam);
        }
        
        /// <summary>
        /// Two short bounds are forwarded, and the wrapper does not check that nFrom is at most
        /// nTo.
        /// </summary>
        public virtual int PrintIt(short nFrom, short nTo) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintIt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.PrintIt(nFrom, nTo);
        }
        
        /// <summary>
        /// Uses the CfxLegend enum and returns the control's int.
        /// </summary>
        public virtual int ClearLegend(ChartfxLib.CfxLegend index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearLegend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ClearLegend(index);
        }
        
        /// <summary>
        /// The dialog selector and the extra int are forwarded unchanged.
        /// </summary>
        public virtual int ShowDialog(ChartfxLib.CfxDialog nDialog, int lExtra) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ShowDialog(nDialog, lExtra);
        }
        
        /// <summary>
        /// A CfxClick kind and an int are forwarded. DblClk below has the same signature.
        /// </summary>
        public virtual int RigClk(ChartfxLib.CfxClick nType, int lExtra) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RigClk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RigClk(nType, lExtra);
        }
        
        /// <summary>
        /// Same argument shape as RigClk, going to a different control method.
        /// </summary>
        public virtual int DblClk(ChartfxLib.CfxClick nType, int lExtra) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DblClk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DblClk(nType, lExtra);
        }
        
        /// <summary>
        /// Uses the same CfxCod enum as OpenDataEx and returns the control's bool.
        /// </summary>
        public virtual bool CloseData(ChartfxLib.CfxCod nType) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CloseData(nType);
        }
        
        /// <summary>
        /// Uses CfxCod with two ints, and the int result is returned unchanged.
        /// </summary>
        public virtual int OpenDataEx(ChartfxLib.CfxCod nType, int n1, int n2) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenDataEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.OpenDataEx(nType, n1, n2);
        }
        
        /// <summary>
        /// Short index with a string, forwarded as is.
        /// </summary>
        public virtual void set_KeySer(short index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_KeySer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_KeySer(index, val);
        }
        
        /// <summary>
        /// Returns the string for the index.
        /// </summary>
        public virtual string get_KeySer(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_KeySer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_KeySer(index);
        }
        
        /// <summary>
        /// Short index with a string, forwarded as is.
        /// </summary>
        public virtual void set_SerLeg(short index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_SerLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_SerLeg(index, val);
        }
        
        /// <summary>
        /// Returns the string for the index.
        /// </summary>
        public virtual string get_SerLeg(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_SerLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_SerLeg(index);
        }
        
        /// <summary>
        /// The setter takes a raw OLE color value while get_BkColor returns a converted Color. To
        /// read a value back and set it again, convert it with the host helper first.
        /// </summary>
        public virtual void set_BkColor(short index, uint val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_BkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: to set pure red, pass 0x000000FF, or 255. Passing Color.Red.ToArgb() as a
            // uint would put the alpha in the top byte instead.
            ocx.set_BkColor(index, val);
        }
        
        /// <summary>
        /// Converts on read, so an OLE system color value comes back as the matching system Color.
        /// </summary>
        public virtual System.Drawing.Color get_BkColor(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_BkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetColorFromOleColor(ocx.get_BkColor(index));
        }
        
        /// <summary>
        /// Same mismatch as set_BkColor: raw OLE color in, Color out.
        /// </summary>
        public virtual void set_Color(short index, uint val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Color", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The raw value goes straight through without conversion.
            ocx.set_Color(index, val);
        }
        
        /// <summary>
        /// Returns a Color converted from the control's OLE value.
        /// </summary>
        public virtual System.Drawing.Color get_Color(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Color", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetColorFromOleColor(ocx.get_Color(index));
        }
        
        /// <summary>
        /// Short index with a CfxDataType value.
        /// </summary>
        public virtual void set_DataType(short index, ChartfxLib.CfxDataType val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_DataType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_DataType(index, val);
        }
        
        /// <summary>
        /// Returns the CfxDataType for the index.
        /// </summary>
        public virtual ChartfxLib.CfxDataType get_DataType(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_DataType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_DataType(index);
        }
        
        /// <summary>
        /// Short index with a short value, forwarded unchanged.
        /// </summary>
        public virtual void set_SeparateSlice(short index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_SeparateSlice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_SeparateSlice(index, val);
        }
        
        /// <summary>
        /// Returns the short for the index.
        /// </summary>
        public virtual short get_SeparateSlice(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_SeparateSlice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_SeparateSlice(index);
        }
        
        /// <summary>
        /// Same mismatch: raw OLE color in, converted Color out of get_ItemBkColor.
        /// </summary>
        public virtual void set_ItemBkColor(ChartfxLib.CfxItem index, uint val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ItemBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The uint is forwarded unchanged.
            ocx.set_ItemBkColor(index, val);
        }
        
        /// <summary>
        /// Converts the control's OLE value to a Color.
        /// </summary>
        public virtual System.Drawing.Color get_ItemBkColor(ChartfxLib.CfxItem index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ItemBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetColorFromOleColor(ocx.get_ItemBkColor(index));
        }
        
        /// <summary>
        /// Keyed by CfxItem with an int style.
        /// </summary>
        public virtual void set_ItemStyle(ChartfxLib.CfxItem index, int val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ItemStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ItemStyle(index, val);
        }
        
        /// <summary>
        /// Returns the int style.
        /// </summary>
        public virtual int get_ItemStyle(ChartfxLib.CfxItem index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ItemStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ItemStyle(index);
        }
        
        /// <summary>
        /// Same mismatch: raw OLE color in, converted Color out of get_ItemColor.
        /// </summary>
        public virtual void set_ItemColor(ChartfxLib.CfxItem index, uint val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The uint is forwarded unchanged.
            ocx.set_ItemColor(index, val);
        }
        
        /// <summary>
        /// Converts the control's OLE value to a Color.
        /// </summary>
        public virtual System.Drawing.Color get_ItemColor(ChartfxLib.CfxItem index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ItemColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetColorFromOleColor(ocx.get_ItemColor(index));
        }
        
        /// <summary>
        /// Keyed by CfxItem with a short width.
        /// </summary>
        public virtual void set_ItemWidth(ChartfxLib.CfxItem index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ItemWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ItemWidth(index, val);
        }
        
        /// <summary>
        /// Returns the short width.
        /// </summary>
        public virtual short get_ItemWidth(ChartfxLib.CfxItem index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ItemWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ItemWidth(index);
        }
        
        /// <summary>
        /// Same mismatch: raw OLE color in, converted Color out of get_RGBFont.
        /// </summary>
        public virtual void set_RGBFont(ChartfxLib.CfxFont index, uint val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_RGBFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The uint is forwarded unchanged.
            ocx.set_RGBFont(index, val);
        }
        
        /// <summary>
        /// Converts the control's OLE value to a Color.
        /// </summary>
        public virtual System.Drawing.Color get_RGBFont(ChartfxLib.CfxFont index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_RGBFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return GetColorFromOleColor(ocx.get_RGBFont(index));
        }
        
        /// <summary>
        /// Keyed by CfxFont with an int. It is independent of the Font-typed properties above.
        /// </summary>
        public virtual void set_HFont(ChartfxLib.CfxFont index, int val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_HFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_HFont(index, val);
        }
        
        /// <summary>
        /// Returns the int for that font slot.
        /// </summary>
        public virtual int get_HFont(ChartfxLib.CfxFont index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_HFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_HFont(index);
        }
        
        /// <summary>
        /// Keyed by CfxFont with a CfxFontAttr value, forwarded without validation.
        /// </summary>
        public virtual void set_Fonts(ChartfxLib.CfxFont index, ChartfxLib.CfxFontAttr val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Fonts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Fonts(index, val);
        }
        
        /// <summary>
        /// Returns the attributes for the font slot.
        /// </summary>
        public virtual ChartfxLib.CfxFontAttr get_Fonts(ChartfxLib.CfxFont index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Fonts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Fonts(index);
        }
        
        /// <summary>
        /// This one takes an int index, unlike the short-indexed legend setters such as set_SerLeg.
        /// </summary>
        public virtual void set_YLeg(int index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_YLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_YLeg(index, val);
        }
        
        /// <summary>
        /// Returns the string for the int index.
        /// </summary>
        public virtual string get_YLeg(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_YLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_YLeg(index);
        }
        
        /// <summary>
        /// Int index with a string, forwarded as is.
        /// </summary>
        public virtual void set_KeyLeg(int index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_KeyLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_KeyLeg(index, val);
        }
        
        /// <summary>
        /// Returns the string for the index.
        /// </summary>
        public virtual string get_KeyLeg(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_KeyLeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_KeyLeg(index);
        }
        
        /// <summary>
        /// Int index with a string.
        /// </summary>
        public virtual void set_Legend(int index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Legend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Legend(index, val);
        }
        
        /// <summary>
        /// Returns the string for the index.
        /// </summary>
        public virtual string get_Legend(int index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Legend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Legend(index);
        }
        
        /// <summary>
        /// Keyed by the CfxTitle enum with a string value.
        /// </summary>
        public virtual void set_Title(ChartfxLib.CfxTitle index, string val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Title", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Title(index, val);
        }
        
        /// <summary>
        /// Returns the title string for the enum slot.
        /// </summary>
        public virtual string get_Title(ChartfxLib.CfxTitle index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Title", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Title(index);
        }
        
        /// <summary>
        /// Short index with a short pattern value.
        /// </summary>
        public virtual void set_Pattern(short index, short val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_Pattern", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_Pattern(index, val);
        }
        
        /// <summary>
        /// Returns the short pattern for the index.
        /// </summary>
        public virtual short get_Pattern(short index) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_Pattern", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Pattern(index);
        }
        
        /// <summary>
        /// The Ex accessors address one point of one series directly, taking the series index and
        /// the point index.
        /// </summary>
        public virtual void set_IniValueEx(short nSerie, int nPoint, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_IniValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Example: set_IniValueEx(1, 5, 2.5) addresses point 5 of series 1 directly, with no
            // ThisSerie or ThisPoint state involved in the wrapper.
            ocx.set_IniValueEx(nSerie, nPoint, val);
        }
        
        /// <summary>
        /// Returns the double at the series and point pair.
        /// </summary>
        public virtual double get_IniValueEx(short nSerie, int nPoint) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_IniValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_IniValueEx(nSerie, nPoint);
        }
        
        /// <summary>
        /// Series as a short, point as an int, and a double value.
        /// </summary>
        public virtual void set_XValueEx(short nSerie, int nPoint, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_XValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_XValueEx(nSerie, nPoint, val);
        }
        
        /// <summary>
        /// Returns the double at the pair.
        /// </summary>
        public virtual double get_XValueEx(short nSerie, int nPoint) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_XValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_XValueEx(nSerie, nPoint);
        }
        
        /// <summary>
        /// Writes one point of one series, unlike set_Value, which takes a single index.
        /// </summary>
        public virtual void set_ValueEx(short nSerie, int nPoint, double val) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_ValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_ValueEx(nSerie, nPoint, val);
        }
        
        /// <summary>
        /// Returns the double at the pair.
        /// </summary>
        public virtual double get_ValueEx(short nSerie, int nPoint) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_ValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_ValueEx(nSerie, nPoint);
        }
        
        /// <summary>
        /// The short gallery number and the int value are forwarded unchanged.
        /// </summary>
        public virtual void set_TypeProp(short nGallery, int pVal) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_TypeProp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.set_TypeProp(nGallery, pVal);
        }
        
        /// <summary>
        /// Returns the int for the gallery number.
        /// </summary>
        public virtual int get_TypeProp(short nGallery) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_TypeProp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_TypeProp(nGallery);
        }
        
        /// <summary>
        /// The constructor registers this method as the host's About Box delegate, so the host's
        /// About Box request ends up here.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded after the attach check, which is what makes the About Box request throw
            // when nothing is attached.
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Named CtlRefresh so it does not hide Control.Refresh. It calls the control's own Refresh
        /// instead of repainting the host.
        /// </summary>
        public virtual void CtlRefresh() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlRefresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This calls the control's Refresh. The inherited Control.Refresh on the host is a
            // separate method.
            ocx.Refresh();
        }
        
        /// <summary>
        /// Hooks the control's event interface to the multicaster. Any failure is swallowed, so the
        /// control still works but none of the events below will ever fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster must exist before the connection is made, because the control
                // may start sending events as soon as the connection point accepts the sink.
                eventMulticaster = new AxChartFXEventMulticaster(this);
                // typeof(_ChartFXEvents) names the source interface to connect to. If this
                // constructor throws, the catch leaves cookie null while eventMulticaster stays
                // assigned.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_ChartFXEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Failures are swallowed, including when cookie is null because CreateSink never
        /// connected.
        /// </summary>
        protected override void DetachSink() {
            try {
                // After Disconnect the multicaster receives no further calls through this
                // connection.
                cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// A failed cast is swallowed and leaves ocx null. After that every member throws
        /// InvalidActiveXStateException instead of failing inside COM.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the hosted object, and the cast asks COM for IChartFX. An object
                // without it raises InvalidCastException, which is caught below.
                this.ocx = ((ChartfxLib.IChartFX)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// The Raise methods are called by the multicaster when the control fires an event. Each
        /// one skips raising when nobody has subscribed, so no handler check is needed on the COM
        /// side.
        /// </summary>
        internal void RaiseOnGetLegend(object sender, _ChartFXEvents_GetLegendEvent e) {
            // The check and the call read the field separately, so a handler removed on another
            // thread in between could leave the call on null.
            if ((GetLegend != null)) {
                // Passes sender and e on exactly as received, with no wrapping or copying.
                GetLegend(sender, e);
            }
        }
        
        /// <summary>
        /// Called by the multicaster. It forwards to ChangePattPal subscribers, or does nothing if
        /// there are none.
        /// </summary>
        internal void RaiseOnChangePattPal(object sender, _ChartFXEvents_ChangePattPalEvent e) {
            if ((ChangePattPal != null)) {
                // The arguments are passed on untouched.
                ChangePattPal(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to GetTip subscribers when there are any.
        /// </summary>
        internal void RaiseOnGetTip(object sender, _ChartFXEvents_GetTipEvent e) {
            if ((GetTip != null)) {
                // Same sender and event object as received.
                GetTip(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PrePaintMarker subscribers when there are any.
        /// </summary>
        internal void RaiseOnPrePaintMarker(object sender, _ChartFXEvents_PrePaintMarkerEvent e) {
            if ((PrePaintMarker != null)) {
                // Arguments passed through unchanged.
                PrePaintMarker(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to GetAxisLabel subscribers when there are any.
        /// </summary>
        internal void RaiseOnGetAxisLabel(object sender, _ChartFXEvents_GetAxisLabelEvent e) {
            if ((GetAxisLabel != null)) {
                // Arguments passed through unchanged.
                GetAxisLabel(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to GetPointLabel subscribers when there are any.
        /// </summary>
        internal void RaiseOnGetPointLabel(object sender, _ChartFXEvents_GetPointLabelEvent e) {
            if ((GetPointLabel != null)) {
                // Arguments passed through unchanged.
                GetPointLabel(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to UserCommand subscribers when there are any.
        /// </summary>
        internal void RaiseOnUserCommand(object sender, _ChartFXEvents_UserCommandEvent e) {
            if ((UserCommand != null)) {
                // Arguments passed through unchanged.
                UserCommand(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to RButtonDblClk subscribers when there are any.
        /// </summary>
        internal void RaiseOnRButtonDblClk(object sender, _ChartFXEvents_RButtonDblClkEvent e) {
            if ((RButtonDblClk != null)) {
                // Arguments passed through unchanged.
                RButtonDblClk(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to MouseMoving subscribers. Each notification the multicaster delivers produces
        /// one invocation.
        /// </summary>
        internal void RaiseOnMouseMoving(object sender, _ChartFXEvents_MouseMovingEvent e) {
            if ((MouseMoving != null)) {
                // Arguments passed through unchanged.
                MouseMoving(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to RButtonUp subscribers when there are any.
        /// </summary>
        internal void RaiseOnRButtonUp(object sender, _ChartFXEvents_RButtonUpEvent e) {
            if ((RButtonUp != null)) {
                // Arguments passed through unchanged.
                RButtonUp(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to LButtonUp subscribers when there are any.
        /// </summary>
        internal void RaiseOnLButtonUp(object sender, _ChartFXEvents_LButtonUpEvent e) {
            if ((LButtonUp != null)) {
                // Arguments passed through unchanged.
                LButtonUp(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to LButtonDown subscribers when there are any.
        /// </summary>
        internal void RaiseOnLButtonDown(object sender, _ChartFXEvents_LButtonDownEvent e) {
            if ((LButtonDown != null)) {
                // Arguments passed through unchanged.
                LButtonDown(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PaintMarker subscribers when there are any.
        /// </summary>
        internal void RaiseOnPaintMarker(object sender, _ChartFXEvents_PaintMarkerEvent e) {
            if ((PaintMarker != null)) {
                // Arguments passed through unchanged.
                PaintMarker(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PostPaint subscribers when there are any.
        /// </summary>
        internal void RaiseOnPostPaint(object sender, _ChartFXEvents_PostPaintEvent e) {
            if ((PostPaint != null)) {
                // Arguments passed through unchanged.
                PostPaint(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PrePaint subscribers when there are any.
        /// </summary>
        internal void RaiseOnPrePaint(object sender, _ChartFXEvents_PrePaintEvent e) {
            if ((PrePaint != null)) {
                // Arguments passed through unchanged.
                PrePaint(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ShowToolBar subscribers when there are any.
        /// </summary>
        internal void RaiseOnShowToolBar(object sender, _ChartFXEvents_ShowToolBarEvent e) {
            if ((ShowToolBar != null)) {
                // Arguments passed through unchanged.
                ShowToolBar(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to InternalCommand subscribers when there are any.
        /// </summary>
        internal void RaiseOnInternalCommand(object sender, _ChartFXEvents_InternalCommandEvent e) {
            if ((InternalCommand != null)) {
                // Arguments passed through unchanged.
                InternalCommand(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to UserScroll subscribers when there are any.
        /// </summary>
        internal void RaiseOnUserScroll(object sender, _ChartFXEvents_UserScrollEvent e) {
            if ((UserScroll != null)) {
                // Arguments passed through unchanged.
                UserScroll(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangeType subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangeType(object sender, _ChartFXEvents_ChangeTypeEvent e) {
            if ((ChangeType != null)) {
                // Arguments passed through unchanged.
                ChangeType(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to Menu subscribers when there are any.
        /// </summary>
        internal void RaiseOnMenu(object sender, _ChartFXEvents_MenuEvent e) {
            if ((Menu != null)) {
                // Arguments passed through unchanged.
                Menu(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangePattern subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangePattern(object sender, _ChartFXEvents_ChangePatternEvent e) {
            if ((ChangePattern != null)) {
                // Arguments passed through unchanged.
                ChangePattern(sender, e);
            }
        }
        
        /// <summary>
        /// Events that carry no data use System.EventArgs instead of a generated event class.
        /// </summary>
        internal void RaiseOnReadTemplate(object sender, System.EventArgs e) {
            // Skipped when ReadTemplate has no subscribers.
            if ((ReadTemplate != null)) {
                // The EventArgs instance is the one the multicaster supplied.
                ReadTemplate(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangeFont subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangeFont(object sender, _ChartFXEvents_ChangeFontEvent e) {
            if ((ChangeFont != null)) {
                // Arguments passed through unchanged.
                ChangeFont(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangePalette subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangePalette(object sender, _ChartFXEvents_ChangePaletteEvent e) {
            if ((ChangePalette != null)) {
                // Arguments passed through unchanged.
                ChangePalette(sender, e);
            }
        }
        
        /// <summary>
        /// Skipped when ReadFile has no subscribers.
        /// </summary>
        internal void RaiseOnReadFile(object sender, System.EventArgs e) {
            if ((ReadFile != null)) {
                // Passes on the multicaster's EventArgs.
                ReadFile(sender, e);
            }
        }
        
        /// <summary>
        /// Skipped when Destroy has no subscribers.
        /// </summary>
        internal void RaiseOnDestroy(object sender, System.EventArgs e) {
            if ((Destroy != null)) {
                // Passes on the multicaster's EventArgs.
                Destroy(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangeColor subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangeColor(object sender, _ChartFXEvents_ChangeColorEvent e) {
            if ((ChangeColor != null)) {
                // Arguments passed through unchanged.
                ChangeColor(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangeString subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangeString(object sender, _ChartFXEvents_ChangeStringEvent e) {
            if ((ChangeString != null)) {
                // Arguments passed through unchanged.
                ChangeString(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ChangeValue subscribers when there are any.
        /// </summary>
        internal void RaiseOnChangeValue(object sender, _ChartFXEvents_ChangeValueEvent e) {
            if ((ChangeValue != null)) {
                // Arguments passed through unchanged.
                ChangeValue(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to RButtonDown subscribers when there are any.
        /// </summary>
        internal void RaiseOnRButtonDown(object sender, _ChartFXEvents_RButtonDownEvent e) {
            if ((RButtonDown != null)) {
                // Arguments passed through unchanged.
                RButtonDown(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to LButtonDblClk, the designer's default event, when it has subscribers.
        /// </summary>
        internal void RaiseOnLButtonDblClk(object sender, _ChartFXEvents_LButtonDblClkEvent e) {
            if ((LButtonDblClk != null)) {
                // Arguments passed through unchanged.
                LButtonDblClk(sender, e);
            }
        }
        
        /// <summary>
        /// Replays a data source that was assigned before the control was ready. The DataSourceAdo
        /// setter only forwards to the control once properties are valid, so an earlier value would
        /// otherwise be lost.
        /// </summary>
        protected override void OnInPlaceActive() {
            // The base call comes first, so the control is in place before the cached source is
            // pushed to it.
            base.OnInPlaceActive();
            // A null cached source is not forwarded, so activation never clears a source that was
            // set on the control some other way.
            if ((this.axDataSourceAdo != null)) {
                // Assigns the cached object directly to the control, without the PropsValid check
                // the DataSourceAdo setter uses, and leaves the cache in place for later reads.
                this.ocx.DataSourceAdo = this.axDataSourceAdo;
            }
        }
    }
}
