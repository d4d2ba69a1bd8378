/*
 * Lists the four kinds of door as an enumeration.
 */
using System.Windows.Forms;

namespace Box.Misc
{
	#region enumeration of door types
	public enum DoorType
	{ 
		Door, 
		HouseDoor, 
		Portocullis, 
		SecretDoor 
	}
	#endregion
}
