/*
 * Declares a selection event, a private node collection and a selected node; its constructor and
 * Select have empty bodies.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class PageTreeCreator
    {
        public event EventHandler SelectionChanged;

        private CurrentNodeCollection Nodes { get; set; }
        public CurrentNode SelectedNode { get; private set; }

        public void Select(string path)
        {

        }

        public PageTreeCreator()
        {

        }
    }
}
