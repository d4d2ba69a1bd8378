/*
 * Lets .NET code drive a COM control and receive its MouseDown, MouseMove, MouseUp and
 * ReadyStateChange events. UOArtClass and the dispatch interface _DUOArt pass method calls to the
 * control by DispId. Handlers attached to the events are routed through _DUOArtEvents_Event to
 * _DUOArtEvents_EventProvider. The provider holds the control's IConnectionPointContainer, finds
 * the event connection point on first use, and advises one _DUOArtEvents_SinkHelper per handler,
 * which the control then calls back. The provider's sink list and connection point are shared
 * state guarded by a lock on the provider. Removing the last handler, or disposing, unadvises and
 * releases the connection point, so the next add starts over.
 */
namespace UOARTLib {
    /// <summary>
    /// The connection point calls this class directly through its _DUOArtEvents methods.
    /// ClassInterfaceType.None keeps COM from seeing a generated class interface, so only the
    /// implemented interfaces are exposed. The fields are public so the provider in this file can
    /// fill them after Advise and read the cookie back when removing the sink.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DUOArtEvents_SinkHelper : UOARTLib._DUOArtEvents {
        
        /// <summary>
        /// Set only by add_MouseUp, after Advise. remove_MouseUp compares this field with the
        /// handler being removed, so a non-null value marks the sink as a MouseUp sink.
        /// </summary>
        public UOARTLib._DUOArtEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        /// <summary>
        /// Set only by add_MouseMove. remove_MouseMove searches the shared list for sinks whose
        /// value here equals its handler.
        /// </summary>
        public UOARTLib._DUOArtEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        /// <summary>
        /// Set only by add_MouseDown. It is the field remove_MouseDown matches against.
        /// </summary>
        public UOARTLib._DUOArtEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        /// <summary>
        /// Set only by add_ReadyStateChange. It is the field remove_ReadyStateChange matches
        /// against.
        /// </summary>
        public UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
        
        /// <summary>
        /// Zero until Advise returns a cookie. It is assigned right after Advise and read when this
        /// sink is unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A sink carries a handler for one event kind. Calls for an event it was not made for find
        /// a null delegate and return without doing anything.
        /// </summary>
        public void MouseUp(short button, short shift, int x, int y) {
            if ((this.m_MouseUpDelegate != null)) {
                // The four arguments go to the handler unchanged. An exception thrown by the
                // handler is not caught here, so it leaves this method and goes back toward the
                // COM caller.
                this.m_MouseUpDelegate(button, shift, x, y);
                return;
            }
        }

        /// <summary>
        /// Same pass-through as MouseUp, but guarded by its own field. A sink made for another
        /// event kind receives this call too and drops it.
        /// </summary>
        public void MouseMove(short button, short shift, int x, int y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(button, shift, x, y);
                return;
            }
        }
    
        /// <summary>
        /// Forwards only when the sink was created by add_MouseDown. The argument order Button,
        /// Shift, x, y is the same as in the interface method.
        /// </summary>
        public void MouseDown(short button, short shift, int x, int y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(button, shift, x, y);
                return;
            }
        }

        /// <summary>
        /// Takes no arguments, so the handler gets no data from the call itself and only its own
        /// target can give it context.
        /// </summary>
        public void ReadyStateChange() {
            if ((this.m_ReadyStateChangeDelegate != null)) {
                this.m_ReadyStateChangeDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Internal so that only the event provider in this assembly creates sinks. Every sink
        /// starts with no handler and no cookie.
        /// </summary>
        internal _DUOArtEvents_SinkHelper() {
            // The provider relies on this starting state: after construction it sets the cookie
            // and exactly one of the four delegate fields.
            this.m_dwCookie = 0;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_ReadyStateChangeDelegate = null;
        }
    }
    
    /// <summary>
    /// Implements the add_ and remove_ pairs of _DUOArtEvents_Event on COM connection points. The
    /// connection point and the sink list change together. Both are null until the first add_, both
    /// are set by Init, and both are nulled again when the last sink is removed or on Dispose.
    /// Every public method takes the same lock on this instance.
    /// </summary>
    internal sealed class _DUOArtEvents_EventProvider : UOARTLib._DUOArtEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can look the connection point up
        /// again after a teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the advised sinks of all four kinds in the order they were added. remove_ uses its
        /// Count to decide whether to keep or release the connection point, and Dispose walks it to
        /// unadvise whatever is left.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not initialised. Every add_ tests this field, not the list, to decide whether
        /// to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called lazily from every add_ method while the lock is held. It also runs again after
        /// the last handler has been removed, because that path nulls both the connection point and
        /// the list.
        /// </summary>
        private void Init() {
            // Filled by FindConnectionPoint through the out parameter. If that call fails, the
            // ComTypes wrapper throws. Init then exits before either field is assigned, and the
            // next add_ tries Init again.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The interface id is given as raw bytes to the Guid(byte[]) constructor. That
            // constructor throws ArgumentException unless the array holds exactly 16 bytes.
            System.Guid riid = new System.Guid(new byte[] {
                        136,
                        100,
                        235,
                        118,
                        250,
                        185,
                        21,
                        65,
                        141,
                        25,
                        29,
                        232,
                        199,
                        81,
                        217,
                        2});
            // The connection point is looked up by the GUID built above. Every sink later passed
            // to Advise is a _DUOArtEvents_SinkHelper, so this point must be the one that calls
            // into _DUOArtEvents.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            // Assigned before the list is created. Both assignments happen under the caller's
            // lock, so no other add_ or remove_ can see one field set without the other.
            this.m_ConnectionPoint = connectionPoint;
            // A fresh list is created here, so any sinks tracked before the last removal are not
            // carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Attaching the same delegate twice advises two separate sinks. The control then calls
        /// that delegate twice for each MouseUp, and it takes two remove calls to detach it.
        /// </summary>
        public void add_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler) {
            // The lock on this instance serialises all add_ and remove_ calls. Init, Advise and
            // the list update therefore happen as one step, and two first subscribers cannot both
            // run Init.
            System.Threading.Monitor.Enter(this);
            try {
                // Testing the connection point covers both the very first subscription and the
                // first one after the last removal, because removal nulls this field.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each subscription gets its own sink and its own cookie, even though a sink
                // implements all four event methods. Only one delegate field is set, so the sink's
                // other methods do nothing when the control raises those events.
                UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = new UOARTLib._DUOArtEvents_SinkHelper();
                // Stays zero until Advise writes the real cookie through the out parameter.
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, nothing is added to the
                // list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                // The cookie is the only handle Unadvise accepts later, so it must be kept with
                // the sink that was registered.
                _SinkHelper.m_dwCookie = cookie;
                // The sink's type covers all four events, but this single assignment decides which
                // event it forwards.
                _SinkHelper.m_MouseUpDelegate = handler;
                // The sink is stored only after Advise and both field assignments have succeeded,
                // so every listed sink carries the cookie it was advised with.
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                // Exit in finally pairs with the Enter before try, so a throwing Init or Advise
                // still releases the lock.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A handler that was never attached matches no sink. The loop then ends and the call
        /// returns without error and without touching the connection point.
        /// </summary>
        public void remove_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The count is read once, before any removal. It still holds the old size when it
                // is checked after RemoveAt. Subscribing the same delegate twice creates two
                // sinks, and each remove call drops only the first match.
                int eventSinkCount = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                // Example: the list holds a MouseUp sink at index 0 and a MouseMove sink at index
                // 1, so the count is 2. Index 0 matches and is removed and unadvised. Since 2 > 1
                // the loop breaks and the connection point is kept.
                for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                    // The cast holds because the add_ methods put nothing but
                    // _DUOArtEvents_SinkHelper objects into the list.
                    UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = ((UOARTLib._DUOArtEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Delegate Equals matches on the same target and method, so a handler made
                    // from the same method on the same object also matches. Sinks made for other
                    // event kinds have this field null and are skipped.
                    if (((_SinkHelper.m_MouseUpDelegate != null) 
                                && _SinkHelper.m_MouseUpDelegate.Equals(handler))) {
                        // Removing inside the loop only works because every path that removes an
                        // entry breaks out at once. Going on would skip the next entry and read
                        // past the shortened list.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Uses the cookie stored by add_MouseUp. The entry is already off the
                        // list, so if Unadvise throws, the finally block releases the lock with
                        // the sink no longer tracked.
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        // With other sinks left, only this sink's advise is dropped and the
                        // connection point stays alive for the rest.
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        // This was the last sink of any event kind. The connection point is
                        // released and the list dropped, so the next add_ call runs Init again.
                        // remove_ called before any add_, or after this point, finds no sink.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        // Continuing the example, one MouseMove sink is left. remove_MouseMove
                        // reads a count of 1, removes and unadvises it, and since 1 is not greater
                        // than 1 it reaches this release.
                        this.m_ConnectionPoint = null;
                        // Because the list is nulled too, a later remove_ reads a count of 0 and
                        // Dispose skips its unadvise loop.
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                // Releases the lock on every path, including a throwing Unadvise or release.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as add_MouseUp: lazy Init, one sink per handler, and Advise before the
        /// sink is stored.
        /// </summary>
        public void add_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = new UOARTLib._DUOArtEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise throws here, before the sink is stored and before its cookie or
                // handler is set.
                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Only the MouseMove field is set, so this sink drops the MouseUp, MouseDown and
                // ReadyStateChange calls it also receives.
                _SinkHelper.m_MouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks only at sinks whose MouseMove field is set. A MouseUp sink built from the same
        /// method on the same object is never removed here.
        /// </summary>
        public void remove_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Same rules as remove_MouseUp: the count is read before removal, only the first
                // matching sink is removed, and the last removal tears down the connection point.
                int eventSinkCount = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                    UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = ((UOARTLib._DUOArtEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((_SinkHelper.m_MouseMoveDelegate != null) 
                                && _SinkHelper.m_MouseMoveDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise uses the cookie saved by add_MouseMove for this exact sink, not
                        // any other cookie from the list.
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        // This is reached only when this sink was the single entry left of any
                        // kind. The count includes sinks for the other three events, so a
                        // remaining MouseUp sink keeps the connection point alive.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as add_MouseUp: lazy Init, one sink per handler, and Advise before the
        /// sink is stored.
        /// </summary>
        public void add_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = new UOARTLib._DUOArtEvents_SinkHelper();
                int cookie = 0;
                // The connection point is the one Init found, or the one a previous add_ of any
                // kind already set up, so all four event kinds share one connection point.
                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // Only the MouseDown field is set, which is what remove_MouseDown later matches
                // on.
                _SinkHelper.m_MouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first sink whose MouseDown delegate equals the handler. Sinks of other
        /// kinds are passed over even if they sit earlier in the list.
        /// </summary>
        public void remove_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Same rules as remove_MouseUp: the count is read before removal, only the first
                // matching sink is removed, and the last removal tears down the connection point.
                int eventSinkCount = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                    UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = ((UOARTLib._DUOArtEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((_SinkHelper.m_MouseDownDelegate != null) 
                                && _SinkHelper.m_MouseDownDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The entry has already been removed from the list before this call, so
                        // the list shrinks even if Unadvise fails.
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        // Reached only when the count read before removal was 1, meaning no sink
                        // of any kind remains.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as add_MouseUp: lazy Init, one sink per handler, and Advise before the
        /// sink is stored.
        /// </summary>
        public void add_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = new UOARTLib._DUOArtEvents_SinkHelper();
                int cookie = 0;
                // ReadyStateChange sinks use the same connection point as the mouse sinks, and
                // each one gets its own cookie.
                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                // The delegate takes no arguments, matching the parameterless ReadyStateChange
                // method on the sink.
                _SinkHelper.m_ReadyStateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search as the other remove_ methods, but it matches on the ReadyStateChange field.
        /// A mouse handler can therefore never be removed through this method.
        /// </summary>
        public void remove_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Same rules as remove_MouseUp: the count is read before removal, only the first
                // matching sink is removed, and the last removal tears down the connection point.
                int eventSinkCount = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                    UOARTLib._DUOArtEvents_SinkHelper _SinkHelper = ((UOARTLib._DUOArtEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((_SinkHelper.m_ReadyStateChangeDelegate != null) 
                                && _SinkHelper.m_ReadyStateChangeDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Called with the cookie stored when this sink was advised. A cookie from
                        // a different sink would unadvise the wrong sink.
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                        if ((eventSinkCount > 1)) {
                            break;
                        }
                        // Reached only when this was the last sink of any kind. The connection
                        // point is then released before both fields are cleared.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object passed in does not expose
        /// IConnectionPointContainer. Nothing is looked up here; the connection point is found on
        /// the first add_ call.
        /// </summary>
        public _DUOArtEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Tears down under the same lock as add_ and remove_: every sink still listed is unadvised
        /// by its cookie and the connection point is released. With no sink ever added there is
        /// nothing to do, and nothing is thrown.
        /// </summary>
        public void Dispose() {
            // Holding the lock keeps a concurrent add_ or remove_ from changing the list while it
            // is walked.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means no sink is advised: either no add_ ever ran or the
                // last remove_ already released it. In both cases the list is null as well.
                if ((this.m_ConnectionPoint != null)) {
                    // Unadvises in the order the sinks were added, using each sink's stored
                    // cookie. Sinks are not taken off one by one; the whole list is dropped in
                    // finally.
                    foreach (UOARTLib._DUOArtEvents_SinkHelper _SinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                    }
                    // Released only after the unadvise loop, because those calls still need the
                    // connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                // Runs whether the body finished or the empty catch discarded an exception from
                // Unadvise or the release, so Dispose does not throw from those calls. Afterwards
                // the provider reads as uninitialised, and a later add_ would run Init again on
                // the same container.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                System.Threading.Monitor.Exit(this);
            }
            // Called after the lock has been released; it does not touch the provider's fields.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// A ComImport class: its extern members have no managed body and run through the COM object
    /// the runtime creates for the GUID below. ComSourceInterfaces names _DUOArtEvents, as a
    /// null-terminated list, as the interface whose events the class raises through
    /// _DUOArtEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("UOARTLib._DUOArtEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("0904F7B3-2339-44C9-857C-6EB6CFEFA3B6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class UOArtClass : UOARTLib._DUOArt, UOARTLib.UOArt, UOARTLib._DUOArtEvents_Event {
        
        /// <summary>
        /// Calls go through the dispatch interface by DispId. Each DispId here must match the one
        /// on _DUOArt and the control's own numbering, while the order of members does not matter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetObject(short type, int index);
        
        /// <summary>
        /// Both ints are passed to the control exactly as given; nothing on this side checks their
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetOffset(int x, int y);

        /// <summary>
        /// Takes one int and returns the int the control produces. Nothing here limits either
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int yScroll(int offset);
        
        /// <summary>
        /// Same shape as yScroll, one int in and one int out, but it is a separate call with its
        /// own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int xScroll(int offset);

        /// <summary>
        /// Its DispId of 11 must equal the one on _DUOArt.Scroll for calls through either type to
        /// reach the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void Scroll(int x, int y);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller learns nothing about the result from
        /// this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemovePreviewItems();
        
        /// <summary>
        /// All five parameters are 16-bit. A caller holding ints must cast them, and an unchecked
        /// cast wraps values outside -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemovePreviewItem(short ID, short x, short y, short z, short color);
        
        /// <summary>
        /// Takes an int index, while AddPreviewItem returns an int. Nothing here ties the two
        /// values together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemovePreviewItemAt(int index);
        
        /// <summary>
        /// Takes the same five shorts in the same order as RemovePreviewItem at DispId 13.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int AddPreviewItem(short ID, short x, short y, short z, short color);
        
        /// <summary>
        /// Takes the same six parameters in the same order as RemoveHideStatic at DispId 19, with
        /// Block as an int between ID and the shorts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int AddHideStatic(short ID, int Block, short x, short y, short z, short color);
        
        /// <summary>
        /// Takes no arguments. Its DispId of 17 sits between AddHideStatic and RemoveHideStaticAt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemoveHideStatics();
        
        /// <summary>
        /// Takes an int index, the same parameter shape as RemovePreviewItemAt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemoveHideStaticAt(int index);
        
        /// <summary>
        /// The parameter list matches AddHideStatic exactly, including Block as the only int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RemoveHideStatic(short ID, int Block, short x, short y, short z, short color);
        
        /// <summary>
        /// Takes no arguments and returns nothing; its DispId is 20.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RedrawControl();
        
        /// <summary>
        /// The string is marshalled as a BStr, so the interop layer builds a COM string for the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetMulPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszNewPath);
        
        /// <summary>
        /// The returned BStr is turned into a managed string by the interop marshaller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMulPath();
        
        /// <summary>
        /// Takes a short file index and a BStr path and returns a bool. GetCustomMulPath at DispId
        /// 24 takes the same kind of index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool SetCustomMulFile(short sFileIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszNewFilePath);
        
        /// <summary>
        /// Takes the same short index as SetCustomMulFile and returns a BStr converted to a managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCustomMulPath(short sFileIndex);
        
        /// <summary>
        /// The DispIds in this class run from 7 to 24 and then 26. Each one must equal its
        /// counterpart on _DUOArt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetClientPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszClientPath);
        
        /// <summary>
        /// The event accessors are extern too. The runtime routes them through the
        /// ComEventInterface attribute on _DUOArtEvents_Event to _DUOArtEvents_EventProvider,
        /// created with this COM object as its container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void add_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler);
        
        /// <summary>
        /// Ends up in the provider's remove_MouseUp, so detaching follows that method's first-match
        /// and teardown rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void remove_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler);
        
        /// <summary>
        /// Ends up in the provider's add_MouseMove, which advises one sink per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void add_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void remove_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void add_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void remove_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler);
        
        /// <summary>
        /// Ends up in add_ReadyStateChange on the same provider, which shares one connection point
        /// across all four event kinds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void add_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler);
        
        /// <summary>
        /// Detaching the last handler of any kind releases the provider's connection point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void remove_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler);
    }
    
    /// <summary>
    /// The dispatch interface that UOArtClass implements. It has the same GUID as the UOArt
    /// interface, and its DispIds are the ones the control's methods are reached by.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("EF8782A5-4E77-4990-A8C7-0E28C52E90CF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    public interface _DUOArt {
        
        /// <summary>
        /// Each DispId here is the lookup key used at call time, so renaming a method does not
        /// change which control member it reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetObject(short type, int index);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetOffset(int x, int y);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int yScroll(int offset);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int xScroll(int offset);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void Scroll(int x, int y);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemovePreviewItems();
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemovePreviewItem(short ID, short x, short y, short z, short color);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemovePreviewItemAt(int index);
        
        /// <summary>
        /// Returns an int from the control. The five short parameters match RemovePreviewItem at
        /// DispId 13.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int AddPreviewItem(short ID, short x, short y, short z, short color);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int AddHideStatic(short ID, int Block, short x, short y, short z, short color);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveHideStatics();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveHideStaticAt(int index);

        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveHideStatic(short ID, int Block, short x, short y, short z, short color);

        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RedrawControl();

        /// <summary>
        /// Uses BStr marshalling on the parameter, the same as SetClientPath at DispId 26.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetMulPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszNewPath);

        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMulPath();

        /// <summary>
        /// The bool result comes from the control. The short index parameter matches
        /// GetCustomMulPath.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool SetCustomMulFile(short sFileIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszNewFilePath);

        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCustomMulPath(short sFileIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetClientPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszClientPath);
    }

    /// <summary>
    /// The outgoing interface the control calls. _DUOArtEvents_SinkHelper implements it, and the
    /// provider advises sinks on the connection point for it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("76EB6488-B9FA-4115-8D19-1DE8C751D902")]
    public interface _DUOArtEvents {
        
        /// <summary>
        /// The negative DispIds are the standard stock-event identifiers for ReadyStateChange,
        /// MouseDown, MouseMove and MouseUp. Changing them would stop the control's calls from
        /// reaching these methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-609)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ReadyStateChange();
        
        /// <summary>
        /// Button and Shift are shorts, and x and y are ints. The ComAliasName only records the
        /// stdole type name and does not change the int that is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseDown(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// Same four parameters as MouseDown. The sink forwards them in this order to the MouseMove
        /// delegate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseMove(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// Same signature as MouseDown and MouseMove, so the three mouse delegates can share the
        /// same argument pass-through.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees; only the provider and the
    /// sink use them in managed code. The parameter list mirrors _DUOArtEvents.MouseDown, so the
    /// sink passes its arguments straight through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUOArtEvents_MouseDownEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// Matches _DUOArtEvents.MouseMove parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUOArtEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// Matches _DUOArtEvents.MouseUp parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUOArtEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// Takes no parameters, matching _DUOArtEvents.ReadyStateChange.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DUOArtEvents_ReadyStateChangeEventHandler();
    
    /// <summary>
    /// ComEventInterface pairs the source interface with the provider type. This pairing is what
    /// makes the runtime use _DUOArtEvents_EventProvider for these add_ and remove_ calls.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(UOARTLib._DUOArtEvents), typeof(UOARTLib._DUOArtEvents_EventProvider))]
    public interface _DUOArtEvents_Event {
        /// <summary>
        /// Each add_ and remove_ here is implemented by the provider under a lock on the provider
        /// instance.
        /// </summary>
        void add_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler);
        
        void remove_MouseUp(UOARTLib._DUOArtEvents_MouseUpEventHandler handler);
        
        void add_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler);
        
        void remove_MouseMove(UOARTLib._DUOArtEvents_MouseMoveEventHandler handler);
        
        void add_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler);
        
        void remove_MouseDown(UOARTLib._DUOArtEvents_MouseDownEventHandler handler);
        
        void add_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler);
        
        void remove_ReadyStateChange(UOARTLib._DUOArtEvents_ReadyStateChangeEventHandler handler);
    }
    
    /// <summary>
    /// UOArt shares its GUID with _DUOArt and adds the event interface. The CoClass attribute lets
    /// C# code write new UOArt(), which the compiler turns into creating a UOArtClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EF8782A5-4E77-4990-A8C7-0E28C52E90CF")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(UOARTLib.UOArtClass))]
    public interface UOArt : UOARTLib._DUOArt, UOARTLib._DUOArtEvents_Event {
    }
}
