/*
 * Defines serializable data holders: a three-level tree where StaticItems holds Category objects,
 * each Category holds Subsection objects, and each Subsection holds Item name/value entries. The
 * XmlInclude attributes tell XmlSerializer which element types the untyped ArrayList fields hold.
 * StringList is a fixed-capacity list ordered most-recent-first: each new or re-added string goes
 * to index 0 and older ones shift toward the end.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Box.Misc
{
	#region Global user structures 
	
	[Serializable]
	public class Item
	{
		public string Name;
		public string Value;
		public short ID;
	
		public Item()
		{
		}
	}
	[Serializable]
	[XmlInclude(typeof(Item))]
	public class Subsection
	{
		public string Name;
		public ArrayList Items;
	
		public Subsection()
		{
			Items = new ArrayList();
		}
	}
	[Serializable]
	[XmlInclude(typeof(Category))]
	public class StaticItems
	{
		public ArrayList Categories;
	
		public StaticItems()
		{
			Categories = new ArrayList();
		}
	}
	[Serializable]
	[XmlInclude(typeof(Subsection))]
	public class Category
	{
		public string Name;
		public ArrayList Subsections;
	
		public Category()
		{
			Subsections = new ArrayList();
		}
	}
	[Serializable]
	public class StringList
	{
		private int m_Length;
		public string[] m_List;
		private int m_Entries = 0;
		public int Length
		{
			get{return m_Length;}
			set{m_Length = value;}
		}
		public int Entries
		{
			get{return m_Entries;}
			set{m_Entries = value;}
		}
		/// <summary>
		/// Returns fresh copies of only the first Entries strings in a new array, so callers never
		/// get the backing array.
		/// </summary>
		public string[] Strings
		{
			get
			{
				string[] Temp = new string[m_Entries];
				for (int i=0;i<m_Entries;i++)			
					Temp[i] = new String(m_List[i].ToCharArray());
				return Temp;
			}
		}
		public StringList(int length)
		{
			m_Length = length;
			m_Entries = 0;
			m_List = new string[length];
		}
		public StringList()
		{
			m_Length = 10;
			m_Entries = 0;
			m_List = new string[10];
		}
		public bool Add(string newstring)
		{
			// Re-adding the string already at the front, or adding an empty one, changes nothing
			// and returns false.
			if (m_List[0] == newstring)
				return false;
			if (newstring.Length == 0)
				return false;
			bool exists = false;
			int oldindex = 0;
			for (int i=0; i<m_Entries;i++)
			{
				if (newstring == m_List[i])
				{
					oldindex = i;
					exists = true;
					break;
				}
			}
			// A found string moves to the front: adding b to a,c,b gives b,a,c.
			if (exists)
			{
				for (int q=oldindex;q>0;q--)
					m_List[q] = m_List[q-1];
				m_List[0] = newstring;
			}
			else
			{
				// With all Length slots used, the shift below overwrites the last one, so the
				// oldest string drops.
				if (m_Entries < m_Length)
					m_Entries++;
				int Last = m_Entries-1;
				if (Last < m_Length-1)
					Last++;
				for (int q=Last;q>0;q--)
					m_List[q] = m_List[q-1];
				m_List[0] = newstring;
			}
			return true;			
		}
	}
	
	#endregion
}
