using System.Windows.Forms;

namespace Box.Helpers
{
	/// <summary>
	/// Values run 0 to 2 in declaration order.
	/// </summary>
	public enum CustomButtonAction
	{
		SingleCommand,
		CommandWithParams,
		Menu,
	}
	public enum ButtonStatus
	{
		Normal, Parent, Child
	}
}
