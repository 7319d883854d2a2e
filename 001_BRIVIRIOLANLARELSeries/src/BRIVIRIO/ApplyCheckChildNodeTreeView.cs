/*
 * A tree view that, whenever a node's check box changes, gives the same checked state to every
 * node below it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO
{
    public class ApplyCheckChildNodeTreeView : TreeView
    {
        public ApplyCheckChildNodeTreeView()
        {
            SetEvenHandler();
        }

        private void SetEvenHandler()
        {
            this.AfterCheck += new TreeViewEventHandler(ApplyCheckChildNodeTreeView_AfterCheck);
        }

        private void ApplyCheckChildNodeTreeView_AfterCheck(Object sender, TreeViewEventArgs e)
        {
            ApplyCheckChildNode(e.Node);
        }

        private void ApplyCheckChildNode(TreeNode node)
        {
            foreach(TreeNode childNode in node.Nodes)
            {
                // Only a child whose state differs is set. Setting Checked raises AfterCheck for
                // that child as well, and its handler then also walks the child's own subtree.
                if(childNode.Checked != node.Checked)
                {
                    childNode.Checked = node.Checked;
                }

                if(0 < childNode.Nodes.Count)
                {
                    ApplyCheckChildNode(childNode);
                }
            }
        }
    }
}
