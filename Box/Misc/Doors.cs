/*
 * Holds a serializable list of door entries, each with a name, facing, type and ID.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Box.Misc
{
    /// <summary>
    /// Lets XmlSerializer handle Door items in the untyped List.
    /// </summary>
    [XmlInclude( typeof( Door ) )]
    public class Doors
    {
        public ArrayList List;

        public Doors()
        {
            this.List = new ArrayList();
        }
    }

    public class Door
    {
        public string Name;
        public string Facing;
        public DoorType Type;
        public short ID;
    }
}
