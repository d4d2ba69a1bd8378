/*
 * Hosts a COM map control inside Windows Forms through AxHost and passes .NET calls and COM events
 * between the two sides. AttachInterfaces stores the control's dispatch interface in ocx. Every
 * property and method then checks ocx for null and forwards the call unchanged. CreateSink
 * registers an AxUOMapEventMulticaster on the control's event connection point. The multicaster
 * packs each COM event's parameters into an argument object and calls the matching internal Raise
 * method on the host, which fires the public .NET event. CreateSink reads ocx, so the interface
 * must be attached before the sink is created, or no events arrive.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AxHost = System.Windows.Forms.AxHost;

namespace AxUOMAPLib 
{
    /// <summary>
    /// DesignTimeVisible lets the host appear in the forms designer. The Clsid attribute names the
    /// COM class that AxHost creates, and it must stay identical to the string the constructor
    /// passes to the base class.
    /// </summary>
    [DesignTimeVisibleAttribute(true), AxHost.ClsidAttribute("{2ac21540-4c63-4663-bf24-d1dbd9205223}")]
    public class AxUOMap : System.Windows.Forms.AxHost 
    {
        /// <summary>
        /// Only hands the CLSID to AxHost. Creating the COM object and attaching its interfaces
        /// happen later, in base-class code that calls the overrides below.
        /// </summary>
        public AxUOMap() 
                    : base("2ac21540-4c63-4663-bf24-d1dbd9205223")
        {
        }
        /// <summary>
        /// Null until AttachInterfaces succeeds. Every wrapper member tests this field first and
        /// throws InvalidActiveXStateException instead of making a null call, so nothing works
        /// before the control is created or if the cast fails.
        /// </summary>
        private UOMAPLib._DUOMap ocx = null;
        /// <summary>
        /// Kept so the event sink object stays referenced for as long as the connection point holds
        /// it. Its parent is this host.
        /// </summary>
        private AxUOMapEventMulticaster eventMulticaster = null;
        /// <summary>
        /// Handle of the advise connection made in CreateSink. DetachSink disconnects through it.
        /// It stays null if CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;
        #region MouseUpEventHandler
        /// <summary>
        /// Raised by RaiseOnMouseUpEvent when the COM control reports a mouse-up. The sender is
        /// this host, not the multicaster.
        /// </summary>
        public event _DUOMapEvents_MouseUpEventHandler MouseUpEvent;
        #endregion
        #region MouseMoveEventHandler
        public event _DUOMapEvents_MouseMoveEventHandler MouseMoveEvent;
        #endregion
        #region MouseDownEventHandler
        public event _DUOMapEvents_MouseDownEventHandler MouseDownEvent;
        #endregion
        #region ReadyStateChangeEventHandler
        /// <summary>
        /// Uses plain EventArgs because the COM ReadyStateChange event carries no parameters.
        /// </summary>
        public event System.EventHandler ReadyStateChange;
        #endregion
        /// <summary>
        /// Read-only. The DispId ties the property to the member the COM control exposes. Hidden
        /// serialization keeps the designer from writing it into form code, where it would be read
        /// before ocx exists.
        /// </summary>
        [DispId(-525)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 ReadyState 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "ReadyState", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.ReadyState;
            }
        }
        /// <summary>
        /// Both accessors throw when ocx is null, so setting ZoomLevel must wait until the control
        /// has been created. The value is passed to the control without any range check here.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int16 ZoomLevel 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "ZoomLevel", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.ZoomLevel;
            }
            set 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "ZoomLevel", AxHost.ActiveXInvokeKind.PropertySet );
                }
                ocx.ZoomLevel = value;
            }
        }
        /// <summary>
        /// Get and set go straight to the control. A value outside the Int16 range must be cast by
        /// the caller, and the cast wraps: 40000 becomes -25536 before the control ever sees it.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int16 xCenter 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "xCenter", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.xCenter;
            }
            set 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "xCenter", AxHost.ActiveXInvokeKind.PropertySet );
                }
                ocx.xCenter = value;
            }
        }
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int16 yCenter 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "yCenter", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.yCenter;
            }
            set 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "yCenter", AxHost.ActiveXInvokeKind.PropertySet );
                }
                ocx.yCenter = value;
            }
        }
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean DrawStatics 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "DrawStatics", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.DrawStatics;
            }
            set 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "DrawStatics", AxHost.ActiveXInvokeKind.PropertySet );
                }
                ocx.DrawStatics = value;
            }
        }
        /// <summary>
        /// Despite the name, the value is an Int16 that goes to the control unchanged, not a path.
        /// Paths are set through the methods below.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int16 MapFile 
            {
            get 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "MapFile", AxHost.ActiveXInvokeKind.PropertyGet );
                }
            return ocx.MapFile;
            }
            set 
            {
                if ( ocx == null ) 
                {
                    throw new AxHost.InvalidActiveXStateException( "MapFile", AxHost.ActiveXInvokeKind.PropertySet );
                }
                ocx.MapFile = value;
            }
        }
        /// <summary>
        /// Passes the string as is. There is no null or empty check on this side, so handling of
        /// such input is up to the control.
        /// </summary>
        public virtual void SetMulPath(System.String pszClientPath) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "SetMulPath", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.SetMulPath ( pszClientPath );
        }
        /// <summary>
        /// Returns whatever string the control reports for the given index. The index is not
        /// validated on this side.
        /// </summary>
        public virtual System.String GetCustomMulPath(System.Int16 sFileIndex) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "GetCustomMulPath", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.GetCustomMulPath ( sFileIndex );
        }
        /// <summary>
        /// Returns the control's Boolean result directly. Callers should check it, because a false
        /// result raises no exception here.
        /// </summary>
        public virtual System.Boolean SetCustomMulPath(System.Int16 sFileIndex, System.String pszFilePath) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "SetCustomMulPath", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.SetCustomMulPath ( sFileIndex, pszFilePath );
        }
        public virtual System.Int32 GetCenterBlock() 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "GetCenterBlock", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.GetCenterBlock ( );
        }
        public virtual void SetClientPath(System.String pszClientPath) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "SetClientPath", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.SetClientPath ( pszClientPath );
        }
        /// <summary>
        /// Takes the same six values AddDrawRect accepts, so a rectangle can be removed by
        /// repeating the arguments it was added with. The result is the control's success flag.
        /// </summary>
        public virtual System.Boolean RemoveDrawRect(System.Int16 x, System.Int16 y, System.Int16 width, System.Int16 height, System.Int16 mode, System.Int32 color) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawRect", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.RemoveDrawRect ( x, y, width, height, mode, color );
        }
        /// <summary>
        /// Removes by the Int32 value AddDrawRect returned or by a position the control defines.
        /// Any bounds check happens inside the control.
        /// </summary>
        public virtual System.Boolean RemoveDrawRectAt(System.Int32 index) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawRectAt", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.RemoveDrawRectAt ( index );
        }
        /// <summary>
        /// Clears rectangles only. Point objects added with AddDrawObject are cleared separately by
        /// RemoveDrawObjects.
        /// </summary>
        public virtual void RemoveDrawRects() 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawRects", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.RemoveDrawRects ( );
        }
        /// <summary>
        /// Returns the control's Int32 result, which pairs with RemoveDrawRectAt. All six
        /// parameters are forwarded in order without conversion.
        /// </summary>
        public virtual System.Int32 AddDrawRect(System.Int16 xleft, System.Int16 ytop, System.Int16 width, System.Int16 height, System.Int16 mode, System.Int32 color) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "AddDrawRect", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.AddDrawRect ( xleft, ytop, width, height, mode, color );
        }
        public virtual void RemoveDrawObjects() 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawObjects", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.RemoveDrawObjects ( );
        }
        public virtual System.Boolean RemoveDrawObjectAt(System.Int32 index) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawObjectAt", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.RemoveDrawObjectAt ( index );
        }
        public virtual System.Boolean RemoveDrawObject(System.Int16 x, System.Int16 y, System.Int16 type, System.Int16 size, System.Int32 color) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "RemoveDrawObject", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.RemoveDrawObject ( x, y, type, size, color );
        }
        /// <summary>
        /// Mirrors AddDrawRect for single objects. The returned Int32 pairs with
        /// RemoveDrawObjectAt, and the same five values pair with RemoveDrawObject.
        /// </summary>
        public virtual System.Int32 AddDrawObject(System.Int16 x, System.Int16 y, System.Int16 type, System.Int16 size, System.Int32 color) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "AddDrawObject", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.AddDrawObject ( x, y, type, size, color );
        }
        /// <summary>
        /// Forwards the map coordinates and returns the control's Int16 answer unchanged.
        /// </summary>
        public virtual System.Int16 GetMapHeight(System.Int16 x, System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "GetMapHeight", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.GetMapHeight ( x, y );
        }
        /// <summary>
        /// Event coordinates arrive as Int32 but these conversions take Int16, so mouse values need
        /// a cast. For example, y = 300 casts unchanged, while y = 33000 would wrap to -32536.
        /// </summary>
        public virtual System.Int16 MapToCtrlY(System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "MapToCtrlY", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.MapToCtrlY ( y );
        }
        public virtual System.Int16 MapToCtrlX(System.Int16 x) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "MapToCtrlX", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.MapToCtrlX ( x );
        }
        public virtual System.Int16 CtrlToMapY(System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "CtrlToMapY", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.CtrlToMapY ( y );
        }
        /// <summary>
        /// The inverse direction of MapToCtrlX. Together with CtrlToMapY it turns a mouse event's x
        /// and y into map positions, one axis per call.
        /// </summary>
        public virtual System.Int16 CtrlToMapX(System.Int16 x) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "CtrlToMapX", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            return ocx.CtrlToMapX ( x );
        }
        /// <summary>
        /// Both arguments are passed by reference. The values the caller passes in are replaced by
        /// whatever the control writes into them.
        /// </summary>
        public virtual void GetCenter(ref System.Int16 x, ref System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "GetCenter", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.GetCenter ( ref x, ref y );
        }
        /// <summary>
        /// Converts both axes in one call. x and y are overwritten in place, so callers who need
        /// the original values must copy them first.
        /// </summary>
        public virtual void MapToCtrl(ref System.Int16 x, ref System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "MapToCtrl", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.MapToCtrl ( ref x, ref y );
        }
        /// <summary>
        /// Works in place, like MapToCtrl. The Int16 limits apply to both the input and the
        /// returned values.
        /// </summary>
        public virtual void CtrlToMap(ref System.Int16 x, ref System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "CtrlToMap", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.CtrlToMap ( ref x, ref y );
        }
        /// <summary>
        /// direction and distance reach the control as raw Int16 values, and their meaning is
        /// defined entirely by the control.
        /// </summary>
        public virtual void Scroll(System.Int16 direction, System.Int16 distance) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "Scroll", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.Scroll ( direction, distance );
        }
        /// <summary>
        /// Sets both axes in one call, where the xCenter and yCenter properties each set one axis.
        /// </summary>
        public virtual void SetCenter(System.Int16 x, System.Int16 y) 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "SetCenter", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.SetCenter ( x, y );
        }
        public virtual void ZoomOut() 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "ZoomOut", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.ZoomOut ( );
        }
        public virtual void ZoomIn() 
            {
            if ( ocx == null ) 
            {
                throw new AxHost.InvalidActiveXStateException( "ZoomIn", AxHost.ActiveXInvokeKind.MethodInvoke );
            }
            ocx.ZoomIn ( );
        }
        /// <summary>
        /// Builds the multicaster and advises it on the control's event interface through
        /// ConnectionPointCookie. ocx must already be attached at this point. Any exception is
        /// swallowed, which leaves cookie null and means no events will be raised.
        /// </summary>
        protected override void CreateSink() 
        {
            try 
            {
                eventMulticaster = new AxUOMapEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(UOMAPLib._DUOMapEvents));
            }
            catch( Exception )
            {
            }
        }
        /// <summary>
        /// Disconnects the advise made in CreateSink. If cookie is null because CreateSink failed,
        /// the exception is caught, so detaching never throws.
        /// </summary>
        protected override void DetachSink() 
        {
            try 
            {
                this.cookie.Disconnect();
            }
            catch( Exception )
            {
            }
        }
        /// <summary>
        /// Casts the underlying COM object to the dispatch interface and stores it. If the cast
        /// throws, the exception is swallowed and ocx stays null, so every later member call throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() 
        {
            try 
            {
                this.ocx =  (UOMAPLib._DUOMap) this.GetOcx();
            }
            catch( Exception )
            {
            }
        }
        /// <summary>
        /// Called only by the multicaster. The null test skips raising when no handler is
        /// subscribed, so a COM event with no listeners has no effect.
        /// </summary>
        internal void RaiseOnMouseUpEvent(Object sender, _DUOMapEvents_MouseUpEvent e)
        {
            if (MouseUpEvent != null)
                MouseUpEvent(sender, e);
        }
        internal void RaiseOnMouseMoveEvent(Object sender, _DUOMapEvents_MouseMoveEvent e)
        {
            if (MouseMoveEvent != null)
                MouseMoveEvent(sender, e);
        }
        internal void RaiseOnMouseDownEvent(Object sender, _DUOMapEvents_MouseDownEvent e)
        {
            if (MouseDownEvent != null)
                MouseDownEvent(sender, e);
        }
        /// <summary>
        /// Same pattern as the mouse Raise methods, for the parameterless ready-state event.
        /// </summary>
        internal void RaiseOnReadyStateChange(Object sender, System.EventArgs e)
        {
            if (ReadyStateChange != null)
                ReadyStateChange(sender, e);
        }
    }
    /// <summary>
    /// Holds the mouse-up parameters as public, mutable fields, copied one for one from the COM
    /// call. x and y are Int32, unlike the Int16 coordinates the methods above take.
    /// </summary>
    public class _DUOMapEvents_MouseUpEvent
    {
        public System.Int16 button;
        public System.Int16 shift;
        public System.Int32 x;
        public System.Int32 y;
        public _DUOMapEvents_MouseUpEvent(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public class _DUOMapEvents_MouseMoveEvent
    {
        public System.Int16 button;
        public System.Int16 shift;
        public System.Int32 x;
        public System.Int32 y;
        public _DUOMapEvents_MouseMoveEvent(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    public class _DUOMapEvents_MouseDownEvent
    {
        public System.Int16 button;
        public System.Int16 shift;
        public System.Int32 x;
        public System.Int32 y;
        public _DUOMapEvents_MouseDownEvent(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Implements the COM event interface that CreateSink advises. Every callback turns its
    /// parameters into an argument object and passes it to the parent host, which then raises the
    /// matching .NET event.
    /// </summary>
    public class AxUOMapEventMulticaster : UOMAPLib._DUOMapEvents 
    {
        AxUOMap parent;
        
        public AxUOMapEventMulticaster(AxUOMap parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Builds a new argument object for each call and passes parent as both target and sender.
        /// </summary>
        public virtual void MouseUp(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y) 
        {
            _DUOMapEvents_MouseUpEvent e = new _DUOMapEvents_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
            return;
        }
        public virtual void MouseMove(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y) 
        {
            _DUOMapEvents_MouseMoveEvent e = new _DUOMapEvents_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
            return;
        }
        public virtual void MouseDown(System.Int16 button, System.Int16 shift, System.Int32 x, System.Int32 y) 
        {
            _DUOMapEvents_MouseDownEvent e = new _DUOMapEvents_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
            return;
        }
        /// <summary>
        /// Creates a fresh EventArgs for each call because the COM event supplies no data.
        /// </summary>
        public virtual void ReadyStateChange() 
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReadyStateChange(parent, e);
            return;
        }    
    }
    /// <summary>
    /// Signatures of the public mouse events on AxUOMap. Each one receives the host as sender and a
    /// separate argument type for down, move and up.
    /// </summary>
    public delegate void _DUOMapEvents_MouseDownEventHandler(System.Object sender, _DUOMapEvents_MouseDownEvent e);
    public delegate void _DUOMapEvents_MouseMoveEventHandler(System.Object sender, _DUOMapEvents_MouseMoveEvent e);
    public delegate void _DUOMapEvents_MouseUpEventHandler(System.Object sender, _DUOMapEvents_MouseUpEvent e);}
