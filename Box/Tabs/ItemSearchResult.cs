using System;
using System.Windows.Forms;

namespace Box.Tabs
{
	public class ItemSearchResult : IComparable
	{
		/// <summary>
		/// Must be set before sorting, since CompareTo reads its FullPath.
		/// </summary>
		public TreeNode CatNode;
		public string Name;

		#region Contructors
		public ItemSearchResult() {}
		#endregion Contructors

		#region Methods
		/// <summary>
		/// Default comparer, used for sorting.
		/// </summary>
		public int CompareTo(object obj) {
			// Ordering is by the category node's full tree path first, then by item name; both
			// comparisons use the current culture, and any other object type throws.
			if (obj is ItemSearchResult) {
				ItemSearchResult cmp = (ItemSearchResult)obj;
				// The nodes the two items are stored in.
				if (cmp.CatNode.FullPath != this.CatNode.FullPath) return this.CatNode.FullPath.CompareTo(cmp.CatNode.FullPath);
				// The names of the items.
				else return this.Name.CompareTo(cmp.Name);
			}
			else
				throw new ArgumentException("Trying to compare to an object that is not an ItemSearchResult.");
		}
		#endregion Methods
	}
}
