/*
 * Checks the COM interop layer for the map and art controls: an AxUOMap used before it is
 * attached, and the event providers of both type libraries. The providers are built by reflection
 * around a fake connection point that logs each Advise and Unadvise, so the tests can compare
 * cookies after Dispose.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxUOMAPLib;
using UOARTLib;
using UOMAPLib;
using Xunit;

namespace Box.Tests
{
	public class InteropTests
	{
		[Fact]
		public void UnattachedMapControlThrowsFromEveryKindOfMember()
		{
			// Created but never sited, so the ActiveX object does not exist yet; a property read,
			// a property write and a method call are each expected to throw.
			AxUOMap map = new AxUOMap();
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => { short zoom = map.ZoomLevel; });
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.MapFile = 2);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.SetMulPath("uo"));
		}

		/// <summary>
		/// A connection point that records what it is told, for both libraries' providers.
		/// </summary>
		class FakeConnectionPoint : UCOMIConnectionPoint, UCOMIConnectionPointContainer, ComTypes.IConnectionPoint, ComTypes.IConnectionPointContainer
		{
			public ArrayList Advised = new ArrayList();
			public ArrayList Unadvised = new ArrayList();
			/// <summary>
			/// Cookies count from 41 in the order sinks arrive, so the first advised sink gets 41
			/// and the second 42.
			/// </summary>
			public void Advise(object sink, out int cookie) { Advised.Add(sink); cookie = 40 + Advised.Count; }
			public void Unadvise(int cookie) { Unadvised.Add(cookie); }
			/// <summary>
			/// Both FindConnectionPoint versions hand back this object whatever interface is asked
			/// for, so every provider lookup lands on the same Advise and Unadvise.
			/// </summary>
			public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint point) { point = this; }
			void ComTypes.IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out ComTypes.IConnectionPoint point) { point = this; }
			public void EnumConnectionPoints(out UCOMIEnumConnectionPoints e) { throw new NotImplementedException(); }
			void ComTypes.IConnectionPointContainer.EnumConnectionPoints(out ComTypes.IEnumConnectionPoints e) { throw new NotImplementedException(); }
			public void GetConnectionInterface(out Guid iid) { throw new NotImplementedException(); }
			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer c) { throw new NotImplementedException(); }
			void ComTypes.IConnectionPoint.GetConnectionPointContainer(out ComTypes.IConnectionPointContainer c) { throw new NotImplementedException(); }
			public void EnumConnections(out UCOMIEnumConnections e) { throw new NotImplementedException(); }
			void ComTypes.IConnectionPoint.EnumConnections(out ComTypes.IEnumConnections e) { throw new NotImplementedException(); }
		}

		static _DUOMapEvents_Event NewProvider(FakeConnectionPoint point)
		{
			// The provider type is fetched by name from the interop assembly and built with the
			// fake as its only constructor argument.
			Type provider = typeof(UOMapClass).Assembly.GetType("UOMAPLib._DUOMapEvents_EventProvider");
			return (_DUOMapEvents_Event)Activator.CreateInstance(provider, new object[] { point });
		}

		[Fact]
		public void MapEventProviderDisposeUnadvisesEverySinkLeftAndNothingWithoutSinks()
		{
			FakeConnectionPoint point = new FakeConnectionPoint();
			_DUOMapEvents_Event events = NewProvider(point);
			// Handlers of two different events advise two sinks, cookies 41 and 42, and Dispose
			// must unadvise both in that order.
			events.MouseUp += delegate(short b, short s, int x, int y) { };
			events.ReadyStateChange += delegate { };
			((IDisposable)events).Dispose();
			Assert.Equal(new object[] { 41, 42 }, point.Unadvised.ToArray());

			FakeConnectionPoint unused = new FakeConnectionPoint();
			_DUOMapEvents_Event none = NewProvider(unused);
			// Removing handlers from a fresh provider finds no sink to remove, so Dispose has
			// nothing to unadvise.
			none.MouseUp -= delegate(short b, short s, int x, int y) { };
			none.MouseMove -= delegate(short b, short s, int x, int y) { };
			none.MouseDown -= delegate(short b, short s, int x, int y) { };
			none.ReadyStateChange -= delegate { };
			((IDisposable)none).Dispose();
			Assert.Empty(unused.Unadvised);
		}

		[Fact]
		public void ArtEventProviderDisposeUnadvisesEverySinkLeftAndRemovesNothingWithoutSinks()
		{
			Type provider = typeof(UOArtClass).Assembly.GetType("UOARTLib._DUOArtEvents_EventProvider");
			FakeConnectionPoint point = new FakeConnectionPoint();
			_DUOArtEvents_Event events = (_DUOArtEvents_Event)Activator.CreateInstance(provider, new object[] { point });
			// The art library is checked through the event interface's add_ and remove_ methods:
			// four removals on an empty provider come first, then two additions get cookies 41 and
			// 42.
			events.remove_MouseUp(delegate(short b, short s, int x, int y) { });
			events.remove_MouseMove(delegate(short b, short s, int x, int y) { });
			events.remove_MouseDown(delegate(short b, short s, int x, int y) { });
			events.remove_ReadyStateChange(delegate { });
			events.add_MouseDown(delegate(short b, short s, int x, int y) { });
			events.add_ReadyStateChange(delegate { });
			((IDisposable)events).Dispose();
			Assert.Equal(new object[] { 41, 42 }, point.Unadvised.ToArray());
		}
	}
}
