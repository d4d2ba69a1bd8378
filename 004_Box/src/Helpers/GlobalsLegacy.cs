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
		public uint dwProcessorLevel;
		public uint dwProcessorRevision;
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
