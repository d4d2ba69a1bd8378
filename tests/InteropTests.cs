using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxUOMAPLib;
using UOMAPLib;
using Xunit;

namespace Box.Tests
{
	public class InteropTests
	{
		[Fact]
		public void UnattachedMapControlThrowsFromEveryKindOfMember()
		{
			AxUOMap map = new AxUOMap();
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => { short zoom = map.ZoomLevel; });
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.MapFile = 2);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => map.SetMulPath("uo"));
		}

		/// <summary>
		/// A connection point that records what it is told.
		/// </summary>
		class FakeConnectionPoint : UCOMIConnectionPoint, UCOMIConnectionPointContainer
		{
			public ArrayList Advised = new ArrayList();
			public ArrayList Unadvised = new ArrayList();
			public void Advise(object sink, out int cookie) { Advised.Add(sink); cookie = 40 + Advised.Count; }
			public void Unadvise(int cookie) { Unadvised.Add(cookie); }
			public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint point) { point = this; }
			public void EnumConnectionPoints(out UCOMIEnumConnectionPoints e) { throw new NotImplementedException(); }
			public void GetConnectionInterface(out Guid iid) { throw new NotImplementedException(); }
			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer c) { throw new NotImplementedException(); }
			public void EnumConnections(out UCOMIEnumConnections e) { throw new NotImplementedException(); }
		}

		static _DUOMapEvents_Event NewProvider(FakeConnectionPoint point)
		{
			Type provider = typeof(UOMapClass).Assembly.GetType("UOMAPLib._DUOMapEvents_EventProvider");
			return (_DUOMapEvents_Event)Activator.CreateInstance(provider, new object[] { point });
		}

		[Fact]
		public void MapEventProviderDisposeUnadvisesEverySinkLeftAndNothingWithoutSinks()
		{
			FakeConnectionPoint point = new FakeConnectionPoint();
			_DUOMapEvents_Event events = NewProvider(point);
			events.MouseUp += delegate(short b, short s, int x, int y) { };
			events.ReadyStateChange += delegate { };
			((IDisposable)events).Dispose();
			Assert.Equal(new object[] { 41, 42 }, point.Unadvised.ToArray());

			FakeConnectionPoint unused = new FakeConnectionPoint();
			((IDisposable)NewProvider(unused)).Dispose();
			Assert.Empty(unused.Unadvised);
		}
	}
}
