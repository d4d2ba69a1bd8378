namespace Box.Misc
{
	public class BoxData
	{
		/// <summary>
		/// The kind of data a panel takes.
		/// </summary>
		public enum PanelType
		{
			level_map
		}
	}
}
