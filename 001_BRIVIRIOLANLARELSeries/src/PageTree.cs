/*
 * Holds a tree of CurrentNodes and the selected node, and raises SelectionChanged when Select
 * picks a node by its tag path.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class PageTree
    {
        public event EventHandler SelectionChanged;

        public CurrentNodeCollection Nodes { get; private set; }
        public CurrentNode SelectedNode { get; private set; }


        public PageTree(CurrentNodeCollection nodes)
        {
            this.Nodes = nodes;
        }
        public void Select(string fullPath)
        {
            // Only an unchanged path is ignored; a path with no match still fires the event, with
            // SelectedNode set to null.
            if (this.SelectedNode != null && this.SelectedNode.GetFulPath() == fullPath)
            {
                return;
            }
            this.SelectedNode = this.Nodes.FindNode(fullPath);
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new EventArgs());
            }
        }
    }
}
