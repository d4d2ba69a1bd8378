namespace Box.Helpers
{
	/// <summary>
	/// Sequential struct layout keeps the field order, so fields must stay in this order for native
	/// calls.
	/// </summary>
	public struct SYSTEM_INFO
	{
		public uint dwOemId;
		public uint dwPageSize;
		public uint lpMinimumApplicationAddress;
		public uint lpMaximumApplicationAddress;
		public uint dwActiveProcessorMask;
		public uint dwNumberOfProcessors;
		public uint dwProcessorType;
		public uint dwAllocationGranularity;
		public ushort dwProcessorLevel;
		public ushort dwProcessorRevision;
	}

	/// <summary>
	/// Win32 expects dwLength to hold the structure size before the call.
	/// </summary>
	public struct MEMORYSTATUS
	{
		public uint dwLength;
		public uint dwMemoryLoad;
		public uint dwTotalPhys;
		public uint dwAvailPhys;
		public uint dwTotalPageFile;
		public uint dwAvailPageFile;
		public uint dwTotalVirtual;
		public uint dwAvailVirtual;
	}
}

namespace Box.Misc
{
	/// <summary>
	/// Values run from 0 in declaration order; inserting a member shifts every later value.
	/// </summary>
	public enum TabNames
	{
		General,
		ItemTweak,
		Items,
		NPCs,
		Travel,
		Deco,
		Doors,
		Lights,
		Admin,
		Custom,
		Speech,
		Options,
		Roofing,
		Tools,
		MobileTweak
	}

	/// <summary>
	/// One tab of the main window: whether it shows, and its place among the shown ones. A sort
	/// puts the active tabs first in Index order and the hidden ones after them.
	/// </summary>
	[System.Serializable]
	public class TabDetail : System.IComparable
	{
		public TabNames Name;
		public bool Active;
		public int Index;

		public TabDetail(TabNames name, bool active, int index)
		{
			Name = name;
			Active = active;
			Index = index;
		}

		public int CompareTo(object obj)
		{
			TabDetail other = (TabDetail)obj;
			if (Active != other.Active)
				return Active ? -1 : 1;
			return Index.CompareTo(other.Index);
		}
	}

	/// <summary>
	/// The tabs of the main window, as TabConfig edits them.
	/// </summary>
	public class TabStatus
	{
		public System.Collections.ArrayList Tabs = new System.Collections.ArrayList();

		/// <summary>
		/// The active tabs in Index order, in a new list.
		/// </summary>
		public System.Collections.ArrayList GetActive()
		{
			return GetTabs(true);
		}

		public System.Collections.ArrayList GetInactive()
		{
			return GetTabs(false);
		}

		private System.Collections.ArrayList GetTabs(bool active)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (TabDetail Current in Tabs)
				if (Current.Active == active)
					list.Add(Current);
			list.Sort();
			return list;
		}
	}

}

namespace Box.Tabs
{
	public enum MapName
	{
		/// <summary>
		/// These values do not match WorldMap's map file numbers: Trammel is 3 here, while file 3
		/// is Malas.
		/// </summary>
		Felucca, Ilshenar, Malas, Trammel
	}

	public enum BoxPalette { Hue, Move, Common }
}
