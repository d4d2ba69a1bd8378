/*
 * Converts a two-level TreeView outline, whose subsection nodes carry lists of items in Tag, into
 * a serializable tree. Sections and subsections become GenericNode objects, and the items become
 * BoxDeco leaves with a name and ID. The ArrayList members are untyped, so the XmlInclude
 * attributes tell XmlSerializer which element types to expect.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Box.Tabs
{
    [Serializable]
    public class BoxDeco
    {
        private string m_Name;
        private int m_ID;

        public BoxDeco()
        {
        }

        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [XmlAttribute]
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    }

    [Serializable]
    [XmlInclude(typeof(GenericNode))]
    [XmlInclude(typeof(BoxDeco))]
    public class BoxDecoList
    {
        private ArrayList m_Structure;

        public ArrayList Structure
        {
            get { return m_Structure; }
            set { m_Structure = value; }
        }

        public BoxDecoList()
        {
            m_Structure = new ArrayList();
        }

        public static BoxDecoList FromTree(TreeNodeCollection nodes)
        {
            BoxDecoList list = new BoxDecoList();
            GenericNode section, subsection;
            BoxDeco deco;

            foreach (TreeNode node in nodes)
            {
                section = new GenericNode(node.Text);
                list.m_Structure.Add(section);

                foreach (TreeNode subNode in node.Nodes)
                {
                    subsection = new GenericNode(subNode.Text);
                    section.Elements.Add(subsection);

                    // Each subsection's Tag must be an ArrayList of Misc.Item. Any other Tag makes
                    // the as-cast return null so the foreach throws, and an entry that is not an
                    // Item throws on the cast. Nodes below the subsection level are not visited.
                    foreach (Misc.Item item in subNode.Tag as ArrayList)
                    {
                        deco = new BoxDeco();
                        deco.Name = item.Name;
                        deco.ID = item.ID;
                        subsection.Elements.Add(deco);
                    }
                }
            }

            return list;
        }
    }

    [Serializable]
    public class GenericNode
    {
        private string m_Name;
        private ArrayList m_Elements;

        /// <summary>
        /// Chains to the named constructor, so an instance built by a serializer also starts with
        /// an empty Elements list and a null Name.
        /// </summary>
        public GenericNode() : this( null )
        {
        }

        public GenericNode(string name)
        {
            m_Name = name;
            m_Elements = new ArrayList();
        }

        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Holds GenericNode and BoxDeco objects.
        /// </summary>
        public ArrayList Elements
        {
            get { return m_Elements; }
            set { m_Elements = value; }
        }
    }

    public class SearchResult
    {
        public TreeNode SubsectionNode;
        public int ID;
    }
}
