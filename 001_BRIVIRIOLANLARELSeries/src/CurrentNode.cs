/*
 * Models a tree of text-and-tag nodes whose identity is the comma-joined path of tags from the
 * root down. Each node owns a CurrentNodeCollection whose Parent points back at it, so the
 * collection's Add methods set each added node's Parent and so fix its path. FindNode searches a
 * whole subtree by comparing these computed paths, which is how PageTree and the tree view locate
 * nodes.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Parent and Tag together determine GetFulPath; Text is used only for display.
    /// </summary>
    public class CurrentNode
    {
        public CurrentNode Parent { get; internal set; }
        public CurrentNodeCollection Nodes { get; private set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public CurrentNode PrevNode { get; internal set; }
        public CurrentNode NextNode { get; internal set; }

        public CurrentNode()
        {
            this.Nodes = new CurrentNodeCollection();
            // Linking the collection back to this node is what lets its Add overloads set each
            // child's Parent.
            this.Nodes.Parent = this;
        }
        public CurrentNode(string text):this()
        {
            this.Text = text;
        }
        public CurrentNode(string text, object tag):this(text)
        {
            this.Tag = tag;
        }

        /// <summary>
        /// Builds the path recursively from the root: a node tagged "A" whose parent is tagged "B"
        /// under a root tagged "C" yields "C,B,A". Tag must be non-null on this node and on every
        /// ancestor, since each level calls ToString on it.
        /// </summary>
        public string GetFulPath()
        {
            string path = this.Tag.ToString();
            if (this.Parent != null)
            {
                path = this.Parent.GetFulPath() + "," + path;
            }
            return path;
        }
    }

    public class CurrentNodeCollection : IList<CurrentNode>
    {
        private List<CurrentNode> CurrentNodeList { get; }
        public CurrentNode Parent { get; internal set; }
        public CurrentNode this[int index] { get => this.CurrentNodeList[index]; set => this.CurrentNodeList[index] = value; }
        public int Count { get => this.CurrentNodeList.Count(); }
        public bool IsReadOnly { get => false; }

        public CurrentNodeCollection()
        {
            this.CurrentNodeList = new List<CurrentNode>();
        }

        /// <summary>
        /// A collection built with the parameterless constructor has a null Parent, so nodes added
        /// to it become roots of their own paths.
        /// </summary>
        public void Add(string text)
        {
            var node = new CurrentNode(text);
            node.Parent = this.Parent;
            this.CurrentNodeList.Add(node);
        }
        /// <summary>
        /// The key becomes the Tag, which is what paths are built from; the Add(string) overload
        /// leaves Tag null.
        /// </summary>
        public void Add(string text, string key)
        {
            var node = new CurrentNode(text);
            node.Parent = this.Parent;
            node.Tag = key;
            this.CurrentNodeList.Add(node);
        }
        public void Add(CurrentNode node)
        {
            node.Parent = this.Parent;
            this.CurrentNodeList.Add(node);
        }
        public void AddRange(IEnumerable<CurrentNode> nodes)
        {
            foreach (var item in nodes)
            {
                this.Add(item);
            }
        }
        public void Clear()
        {
            this.CurrentNodeList.Clear();
        }
        public bool Contains(CurrentNode item)
        {
            return this.CurrentNodeList.Contains(item);
        }
        public void CopyTo(CurrentNode[] array, int arrayIndex)
        {
            this.CurrentNodeList.CopyTo(array, arrayIndex);
        }
        public IEnumerator<CurrentNode> GetEnumerator()
        {
            return this.CurrentNodeList.GetEnumerator();
        }
        public int IndexOf(CurrentNode item)
        {
            return this.CurrentNodeList.IndexOf(item);
        }
        /// <summary>
        /// Unlike the Add overloads, Insert and the indexer store the node without touching its
        /// Parent.
        /// </summary>
        public void Insert(int index, CurrentNode item)
        {
            this.CurrentNodeList.Insert(index, item);
        }
        public bool Remove(CurrentNode item)
        {
            return this.CurrentNodeList.Remove(item);
        }
        public void RemoveAt(int index)
        {
            this.CurrentNodeList.RemoveAt(index);
        }
        /// <summary>
        /// Depth-first, pre-order search: each node is compared before its children and the first
        /// match is returned, so duplicate paths resolve to the earliest one. Returns null when
        /// nothing matches or the collection is empty.
        /// </summary>
        public CurrentNode FindNode(string fullPath)
        {
            CurrentNode result = null;
            foreach (var item in this.CurrentNodeList)
            {
                if (item.GetFulPath() == fullPath)
                {
                    return item;
                }
                result = item.Nodes.FindNode(fullPath);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.CurrentNodeList.GetEnumerator();
        }
    }
}
