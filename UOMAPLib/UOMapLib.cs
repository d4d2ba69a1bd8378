/*
 * Managed bindings for an ActiveX map control that is reached through COM automation. The _DUOMap
 * dispatch interface and the UOMapClass coclass expose the control's properties and methods as
 * extern members with no managed bodies, so each call goes to the control by the dispatch ID on
 * the member. Events run the other way. Subscribing to MouseUp, MouseMove, MouseDown or
 * ReadyStateChange is routed to _DUOMapEvents_EventProvider, which finds the control's connection
 * point, advises one _DUOMapEvents_SinkHelper per handler and keeps those sinks and their cookies
 * in a list. Removing the last handler, or calling Dispose or finalizing the provider, unadvises
 * the sinks and releases the connection point, and the next subscription sets it up again.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UOMAPLib
{
	/// <summary>
	/// Dispatch interface of the control. Each member is matched to the control's member by its
	/// DispId, not by its name or its position, so changing an ID sends the call to a different
	/// member. FHidden marks the interface as hidden in the type library.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2B360722-F116-4004-A71A-5E14B4C4873E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DUOMap
	{
		[DispId(-525)]
		int ReadyState { [DispId(-525), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// ZoomLevel, xCenter, yCenter and MapFile are 16-bit, so any value assigned from managed
		/// code must fit in -32768..32767, and an int has to be cast before it is assigned.
		/// </summary>
		[DispId(1)]
		short ZoomLevel { [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(2)]
		short xCenter { [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(3)]
		short yCenter { [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(4)]
		bool DrawStatics { [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(5)]
		short MapFile { [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ZoomIn();

		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ZoomOut();

		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetCenter(short x, short y);

		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Scroll(short direction, short distance);

		/// <summary>
		/// Both coordinates are marshaled in and back out. The control receives the caller's
		/// current values and may overwrite both, so the caller's variables hold the control's
		/// results after the call. CtrlToMapX and CtrlToMapY, at DispIds 13 and 14, take one
		/// coordinate each and return the result instead.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CtrlToMap([Out, In] ref short x, [Out, In] ref short y);

		[DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MapToCtrl([Out, In] ref short x, [Out, In] ref short y);

		/// <summary>
		/// As with CtrlToMap, x and y are sent to the control and read back, so the variables
		/// passed by ref are changed by the call.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetCenter([Out, In] ref short x, [Out, In] ref short y);

		[DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short CtrlToMapX([In] short x);

		[DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short CtrlToMapY([In] short y);

		[DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short MapToCtrlX([In] short x);

		[DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short MapToCtrlY([In] short y);

		[DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetMapHeight(short x, short y);

		/// <summary>
		/// AddDrawObject returns an int. RemoveDrawObject, at DispId 19, takes these same five
		/// parameters in the same order. Positions and sizes are 16-bit, while colour is a full
		/// 32-bit int.
		/// </summary>
		[DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int AddDrawObject(short x, short y, short type, short size, int color);

		[DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool RemoveDrawObject(short x, short y, short type, short size, int color);

		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool RemoveDrawObjectAt(int index);

		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoveDrawObjects();

		/// <summary>
		/// RemoveDrawRect, at DispId 25, takes the same six parameter types in the same order,
		/// although its first two parameters are named x and y instead of xleft and ytop.
		/// </summary>
		[DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int AddDrawRect(short xleft, short ytop, short width, short height, short mode, int color);

		[DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoveDrawRects();

		[DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool RemoveDrawRectAt(int index);

		[DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool RemoveDrawRect(short x, short y, short width, short height, short mode, int color);

		/// <summary>
		/// The managed string is marshaled as a BSTR for the duration of the call. SetMulPath, at
		/// DispId 30, takes a parameter with the same name and the same marshaling.
		/// </summary>
		[DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetClientPath([In, MarshalAs(UnmanagedType.BStr)] string pszClientPath);

		[DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetCenterBlock();

		/// <summary>
		/// SetCustomMulPath and GetCustomMulPath both take sFileIndex as their first parameter. The
		/// BSTR that the getter returns is turned into a managed string by the marshaler.
		/// </summary>
		[DispId(28), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool SetCustomMulPath(short sFileIndex, [In, MarshalAs(UnmanagedType.BStr)] string pszFilePath);

		[DispId(29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCustomMulPath(short sFileIndex);

		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetMulPath([In, MarshalAs(UnmanagedType.BStr)] string pszClientPath);
	}

	/// <summary>
	/// ComImport class with no managed code: constructing it makes the runtime create the COM
	/// object registered under this class GUID. It repeats every member of _DUOMap as an extern,
	/// and it implements _DUOMapEvents_Event for events. ComSourceInterfaces names _DUOMapEvents as
	/// the outgoing interface, and ClassInterface None means no extra class interface is generated
	/// for it.
	/// </summary>
	[Guid("2AC21540-4C63-4663-BF24-D1DBD9205223"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComImport, ComSourceInterfaces("UOMAPLib._DUOMapEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
	public class UOMapClass : _DUOMap, UOMap, _DUOMapEvents_Event
	{
		// Properties
		[DispId(-525)]
		public virtual extern int ReadyState { [DispId(-525), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
		/// <summary>
		/// Each property repeats the DispId used on _DUOMap, because the dispatch call is resolved
		/// by that number.
		/// </summary>
		[DispId(1)]
		public virtual extern short ZoomLevel { [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		[DispId(2)]
		public virtual extern short xCenter { [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		[DispId(3)]
		public virtual extern short yCenter { [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		[DispId(4)]
		public virtual extern bool DrawStatics { [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		[DispId(5)]
		public virtual extern short MapFile { [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		// Events
		public virtual extern event _DUOMapEvents_MouseUpEventHandler MouseUp;
		/// <summary>
		/// Each event's delegate type has the same parameters as the method of the same name on
		/// _DUOMapEvents, so the sink can pass the control's arguments straight through.
		/// </summary>
		public virtual extern event _DUOMapEvents_MouseMoveEventHandler MouseMove;
		public virtual extern event _DUOMapEvents_MouseDownEventHandler MouseDown;
		public virtual extern event _DUOMapEvents_ReadyStateChangeEventHandler ReadyStateChange;
		// Methods
		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ZoomIn();
		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ZoomOut();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
		public virtual extern void SetCenter(short x, short y);
		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Scroll(short direction, short distance);
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CtrlToMap([Out, In] ref short x, [Out, In] ref short y);
		[DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void MapToCtrl([Out, In] ref short x, [Out, In] ref short y);
		[DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void GetCenter([Out, In] ref short x, [Out, In] ref short y);
		[DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short CtrlToMapX([In] short x);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
		public virtual extern short CtrlToMapY([In] short y);
		[DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short MapToCtrlX([In] short x);
		/// <summary>
		/// Most IDs from here on are written in hex. 0x10 through 0x1d are 16 through 29, which are
		/// the same values _DUOMap declares for MapToCtrlY through GetCustomMulPath, so the two
		/// lists stay in step.
		/// </summary>
		[DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short MapToCtrlY([In] short y);
		[DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short GetMapHeight(short x, short y);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x12)]
		public virtual extern int AddDrawObject(short x, short y, short type, short size, int color);
		[DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RemoveDrawObject(short x, short y, short type, short size, int color);
		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RemoveDrawObjectAt(int index);
		[DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RemoveDrawObjects();
		[DispId(0x16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AddDrawRect(short xleft, short ytop, short width, short height, short mode, int color);
		[DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RemoveDrawRects();
		[DispId(0x18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RemoveDrawRectAt(int index);
		[DispId(0x19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool RemoveDrawRect(short x, short y, short width, short height, short mode, int color);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1a)]
		public virtual extern void SetClientPath([In, MarshalAs(UnmanagedType.BStr)] string pszClientPath);
		[DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetCenterBlock();
		[DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool SetCustomMulPath(short sFileIndex, [In, MarshalAs(UnmanagedType.BStr)] string pszFilePath);
		[DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCustomMulPath(short sFileIndex);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)]
		public virtual extern void SetMulPath([In, MarshalAs(UnmanagedType.BStr)] string pszClientPath);
	}

	/// <summary>
	/// Outgoing interface that the control calls on each advised sink, selecting the method by
	/// DispId. _DUOMapEvents_SinkHelper implements it, so these IDs and signatures must stay
	/// exactly as declared here.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("4498F69D-483B-403E-9B1A-298BDABC5473"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DUOMapEvents
	{
		[DispId(-609), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReadyStateChange();

		/// <summary>
		/// Button and Shift are 16-bit values. x and y are ints aliased to the stdole pixel
		/// position types, so they are positions in control pixels.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(-605)]
		void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

		[DispId(-606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(-607)]
		void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegate types out of COM. They are used only by managed
	/// subscribers and by the sink helper.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DUOMapEvents_ReadyStateChangeEventHandler();

	[ComVisible(false)]
	public delegate void _DUOMapEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	[ComVisible(false)]
	public delegate void _DUOMapEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	[ComVisible(false)]
	public delegate void _DUOMapEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

	/// <summary>
	/// The events of the control for managed subscribers; the attribute hands each subscription
	/// over to the event provider, which advises a sink on the control's connection point.
	/// </summary>
	[ComEventInterface(typeof(_DUOMapEvents), typeof(_DUOMapEvents_EventProvider))]
	public interface _DUOMapEvents_Event
	{
		event _DUOMapEvents_MouseUpEventHandler MouseUp;
		event _DUOMapEvents_MouseMoveEventHandler MouseMove;
		event _DUOMapEvents_MouseDownEventHandler MouseDown;
		event _DUOMapEvents_ReadyStateChangeEventHandler ReadyStateChange;
	}

	/// <summary>
	/// The interface callers create: new UOMap() makes a UOMapClass.
	/// </summary>
	[ComImport, Guid("2B360722-F116-4004-A71A-5E14B4C4873E"), CoClass(typeof(UOMapClass))]
	public interface UOMap : _DUOMap, _DUOMapEvents_Event
	{
	}

	/// <summary>
	/// Object handed to the control's connection point for a single subscription. Each instance has
	/// only the delegate for the event it was created for, and its other three delegates stay null.
	/// Because the control calls every advised sink for every event, sinks made for other events
	/// receive the call and ignore it. ClassInterface None means COM reaches the object only
	/// through _DUOMapEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DUOMapEvents_SinkHelper : _DUOMapEvents
	{
		public _DUOMapEvents_MouseUpEventHandler m_MouseUpDelegate;
		public _DUOMapEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DUOMapEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _DUOMapEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
		/// <summary>
		/// Cookie returned by Advise. The provider needs it to unadvise this sink, both on remove
		/// and on teardown.
		/// </summary>
		public int m_dwCookie;

		public void MouseUp(short Button, short Shift, int x, int y)
		{
			// A sink made for another event has no MouseUp delegate, so for that sink the call
			// returns here and does nothing.
			if (this.m_MouseUpDelegate != null)
			{
				this.m_MouseUpDelegate.Invoke(Button, Shift, x, y);
			}
		}

		public void MouseMove(short Button, short Shift, int x, int y)
		{
			if (this.m_MouseMoveDelegate != null)
			{
				this.m_MouseMoveDelegate.Invoke(Button, Shift, x, y);
			}
		}

		public void MouseDown(short Button, short Shift, int x, int y)
		{
			if (this.m_MouseDownDelegate != null)
			{
				this.m_MouseDownDelegate.Invoke(Button, Shift, x, y);
			}
		}

		public void ReadyStateChange()
		{
			if (this.m_ReadyStateChangeDelegate != null)
			{
				this.m_ReadyStateChangeDelegate();
			}
		}

		/// <summary>
		/// Internal, so only the event provider in this assembly creates sinks. The cookie and all
		/// four delegates start empty until the provider fills in one delegate after Advise.
		/// </summary>
		internal _DUOMapEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_MouseUpDelegate = null;
			this.m_MouseMoveDelegate = null;
			this.m_MouseDownDelegate = null;
			this.m_ReadyStateChangeDelegate = null;
		}
	}

	/// <summary>
	/// Provider named by the ComEventInterface attribute on _DUOMapEvents_Event. It is created with
	/// the control as its container and carries out every add and remove of the four events for
	/// that control.
	/// </summary>
	internal sealed class _DUOMapEvents_EventProvider : _DUOMapEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor. Used only by Init to look up the connection point.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds sinks for all four events together. It is null before the first add and becomes
		/// null again after the last sink is removed or after teardown.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means the provider is not connected. Each add accessor tests this field to
		/// decide whether to call Init.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs on the first add, and again on the first add after a teardown. It asks the
		/// container for the connection point of the interface ID below, then starts an empty sink
		/// list. If FindConnectionPoint throws, m_ConnectionPoint stays null, the add accessor's
		/// finally still releases the lock, and the next add tries again.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint connectionPoint = null;
			// Interface ID passed to FindConnectionPoint. The Guid(byte[]) constructor requires
			// exactly 16 bytes.
			Guid riid = new Guid(new byte[] { 0x9d, 0xf6, 0x98, 0x44, 0x3b, 0x48, 0x3e, 0x40, 0x9b, 0x1a, 0x29, 0x8b, 0xda, 0xbc, 0x54, 0x73 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public event _DUOMapEvents_MouseUpEventHandler MouseUp
		{
			add
			{
				// The lock is taken on the provider itself. The finalizer takes the same lock, so
				// adds, removes and teardown never run at the same time on one provider.
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// A new sink is created and advised for every handler, even when other sinks
					// are already connected, so each delegate is reached through its own sink.
					_DUOMapEvents_SinkHelper NewItem = new _DUOMapEvents_SinkHelper();
					int pdwCookie = 0;
					// Advise runs before the sink is stored. If Advise throws, the sink never
					// enters the list and no cookie has to be undone.
					this.m_ConnectionPoint.Advise(NewItem, out pdwCookie);
					NewItem.m_dwCookie = pdwCookie;
					NewItem.m_MouseUpDelegate = value;
					this.m_aEventSinkHelpers.Add(NewItem);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// count is taken before anything is removed, and a null list counts as zero.
					// Removing a handler when nothing was ever added, or after teardown, therefore
					// does nothing.
					int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							// The search is linear from the front. Only the first sink whose
							// MouseUp delegate equals value is removed, so a handler that was
							// added twice needs two removes.
							_DUOMapEvents_SinkHelper helper = (_DUOMapEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// count is the size before the removal, and it covers sinks for
								// all four events. For example, with one sink the removal leaves
								// zero: the connection point is released and both fields become
								// null, so the next add calls Init again. With three sinks nothing
								// is released.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							// Reaching the end without a match leaves the list and the connection
							// point unchanged.
							if (index >= count)
							{
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as MouseUp, but the handler is stored in
		/// m_MouseMoveDelegate, and remove compares only that field.
		/// </summary>
		public event _DUOMapEvents_MouseMoveEventHandler MouseMove
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DUOMapEvents_SinkHelper NewItem = new _DUOMapEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(NewItem, out pdwCookie);
					NewItem.m_dwCookie = pdwCookie;
					NewItem.m_MouseMoveDelegate = value;
					this.m_aEventSinkHelpers.Add(NewItem);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							_DUOMapEvents_SinkHelper helper = (_DUOMapEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern as MouseUp, but it uses m_MouseDownDelegate, so a MouseDown handler can
		/// never match a sink made for another event.
		/// </summary>
		public event _DUOMapEvents_MouseDownEventHandler MouseDown
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DUOMapEvents_SinkHelper NewItem = new _DUOMapEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(NewItem, out pdwCookie);
					NewItem.m_dwCookie = pdwCookie;
					NewItem.m_MouseDownDelegate = value;
					this.m_aEventSinkHelpers.Add(NewItem);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							_DUOMapEvents_SinkHelper helper = (_DUOMapEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same pattern as MouseUp for the event that takes no arguments, storing the handler in
		/// m_ReadyStateChangeDelegate.
		/// </summary>
		public event _DUOMapEvents_ReadyStateChangeEventHandler ReadyStateChange
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_DUOMapEvents_SinkHelper NewItem = new _DUOMapEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(NewItem, out pdwCookie);
					NewItem.m_dwCookie = pdwCookie;
					NewItem.m_ReadyStateChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(NewItem);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							_DUOMapEvents_SinkHelper helper = (_DUOMapEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if ((helper.m_ReadyStateChangeDelegate != null) && helper.m_ReadyStateChangeDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Only stores the container; no connection point is looked up until the first add. The
		/// cast throws InvalidCastException for an object that lacks the interface. A null
		/// container passes the cast and fails later, inside Init.
		/// </summary>
		public _DUOMapEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}

		/// <summary>
		/// Tears down under the same lock as add and remove: every sink still listed is unadvised
		/// by its cookie and the connection point is released. With no sink ever added there is
		/// nothing to do, and nothing is thrown.
		/// </summary>
		~_DUOMapEvents_EventProvider()
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					// The list is never null while the connection point is set, because Init
					// assigns both and every release path clears both.
					foreach (_DUOMapEvents_SinkHelper helper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// The fields are cleared even when Unadvise throws, since the catch ignores the
				// exception. A later teardown then finds a null connection point and does nothing.
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
				Monitor.Exit(this);
			}
		}

		public void Dispose()
		{
			// The destructor is this type's Finalize method, and C# does not allow calling it
			// directly, so it is found by name through reflection and invoked. SuppressFinalize
			// then stops the garbage collector from running it a second time. A repeated Dispose
			// call runs the body again, and the body does nothing because the fields are already
			// null.
			this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
