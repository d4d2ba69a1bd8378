/*
 * Declares delegate types for four events: hue changing, palette position changed, send command
 * and option changed. The three argument classes add nothing to EventArgs, so a handler learns
 * only the sender.
 */
namespace Box.Misc
{
	#region Events & Enums
	#region Define HueChanging Event
	public delegate void HueChangingEventHandler( object sender, System.EventArgs e );
	#endregion
	#region Define PalettePositionChanged Event
	public delegate void PalettePositionChangedEventHandler( object sender, PalettePositionChangedEventArgs e );
	public class PalettePositionChangedEventArgs : System.EventArgs {}
	#endregion
	#region Define SendCommand Event
	public delegate void SendCommandEventHandler( object sender, SendCommandEventArgs e );
	public class SendCommandEventArgs : System.EventArgs {}
	#endregion
	#region Define OptionChanged Event
	public delegate void OptionChangedEventHandler( object sender, OptionChangedEventArgs e );
	public class OptionChangedEventArgs : System.EventArgs {}
	#endregion
	#endregion
}
