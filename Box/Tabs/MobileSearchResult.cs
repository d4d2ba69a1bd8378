/*
 * Holds one search hit as a category tree node plus a name, and orders hits by the node's full
 * path, then by name, so sorting groups hits under their category.
 */
using System;
using System.Windows.Forms;

namespace Box.Tabs
{
    public class MobileSearchResult : IComparable
    {
        public TreeNode CatNode;
        public string Name;

        public MobileSearchResult()
        {
        }

        public int CompareTo(object obj)
        {
            if (obj is MobileSearchResult)
            {
                MobileSearchResult b = (MobileSearchResult)obj;
                if (b.CatNode.FullPath != this.CatNode.FullPath)
                {
                    return this.CatNode.FullPath.CompareTo(b.CatNode.FullPath);
                }
                else
                {
                    return this.Name.CompareTo(b.Name);
                }
            }
            // Any other type, including null, fails the type test and throws instead of being
            // ordered.
            throw new ArgumentException("Trying to compare to an object that is not an MobileSearchResult.");
        }
    }
}
