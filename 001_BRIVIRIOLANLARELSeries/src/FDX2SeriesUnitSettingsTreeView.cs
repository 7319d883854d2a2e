/*
 * Shows a WinForms tree of settings pages and keeps its selection in step with a PageTree.
 * Subscribe stores the PageTree and listens for its SelectionChanged; UpdateDisplay then replaces
 * the fixed default nodes with copies of the PageTree's nodes. Both sides identify a node by the
 * comma-joined path of its tags, so a user click is sent to PageTree.Select as a path, and a
 * PageTree selection comes back through Select(object) as a path to find here. The early return in
 * PageTree.Select for an unchanged path keeps this round trip from repeating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesUnitSettingsTreeView : TreeView
    {
        #region Property

        /// <summary>
        /// Null until Subscribe runs; NodeSelectChanged dereferences it, so a selection made before
        /// that fails.
        /// </summary>
        private PageTree PageTree { get; set; }

        #endregion

        #region Ctor

        public FDX2SeriesUnitSettingsTreeView()
        {
            InitTreeView();
            SetEventHandler();
        }

        #endregion


        #region Public Method

        /// <summary>
        /// Call before UpdateDisplay, since LoadPageTree does nothing while no PageTree is stored.
        /// </summary>
        public void Subscribe(PageTree pageTree)
        {
            this.PageTree = pageTree;
            this.PageTree.SelectionChanged += PageTree_SelectionChanged;
        }
        /// <summary>
        /// The tag's string is matched against the tag path of every node at any depth, collected
        /// by flattening the tree; a null tag or a path with no match leaves the selection
        /// unchanged.
        /// </summary>
        public void Select(object tag)
        {
            if (tag == null)
            {
                return;
            }

            var nodes = new List<TreeNode>();
            foreach (TreeNode item in this.Nodes)
            {
                nodes.Add(item);
                nodes.AddRange(GetDescendantsNodes(item));
            }
            if (!nodes.Any(s => GetFullPath(s) == tag.ToString()))
            {
                return;
            }
            var selectNode = nodes.First(s => GetFullPath(s) == tag.ToString());
            if (selectNode == null)
            {
                return;
            }
            // Setting SelectedNode raises AfterSelect, which sends the path back to
            // PageTree.Select; that call returns at once because the path is already the selected
            // one.
            this.Focus();
            this.SelectedNode = selectNode;
        }
        /// <summary>
        /// Rebuilding the defaults first means the fixed list is shown when no PageTree is stored;
        /// with one, LoadPageTree clears it again.
        /// </summary>
        public void UpdateDisplay()
        {
            InitTreeView();
            LoadPageTree();
        }

        #endregion

        /// <summary>
        /// Tags, not texts, form the paths compared against the PageTree. POSITION/SIZE has the tag
        /// "Position/Size".
        /// </summary>
        private void InitTreeView()
        {
            // Seventeen fixed top-level nodes with no children, shown until LoadPageTree replaces
            // them.
            var unitTitle = new TreeNode("CROSS POINT");
            var wall = new TreeNode("POSITION/SIZE");
            var outputImage = new TreeNode("OUTPUT IMAGE");
            var outputSettings = new TreeNode("OUTPUT SETTINGS");
            var input = new TreeNode("INPUT IMAGE");
            var inputSettings = new TreeNode("INPUT SETTINGS");
            var inputTiming = new TreeNode("INPUT TIMING");
            var pictureAdjust = new TreeNode("PICTURE ADJUSTMENT");
            var outputAudioSettings = new TreeNode("OUTPUT AUDIO SETTINGS");
            var edidSettings = new TreeNode("EDID SETTINGS");
            var rs232CSettings = new TreeNode("RS-232C SETTINGS");
            var lanSettings = new TreeNode("LAN SETTINGS");
            var userPreset = new TreeNode("USER PRESET");
            var bitmap = new TreeNode("BITMAP");
            var unitSettings = new TreeNode("SYSTEM SETTINGS");
            var currentStatus = new TreeNode("VIEW STATUS");
            var managementStatus = new TreeNode("BOARD");

            unitTitle.Tag = "CROSS POINT";
            wall.Tag = "Position/Size";
            outputImage.Tag = "OUTPUT IMAGE";
            outputSettings.Tag = "OUTPUT SETTINGS";
            input.Tag = "INPUT IMAGE";
            inputSettings.Tag = "INPUT SETTINGS";
            inputTiming.Tag = "INPUT TIMING";
            pictureAdjust.Tag = "PICTURE ADJUSTMENT";
            outputAudioSettings.Tag = "OUTPUT AUDIO SETTINGS";
            edidSettings.Tag = "EDID SETTINGS";
            rs232CSettings.Tag = "RS-232C SETTINGS";
            lanSettings.Tag = "LAN SETTINGS";
            userPreset.Tag = "USER PRESET";
            bitmap.Tag = "BITMAP";
            unitSettings.Tag = "SYSTEM SETTINGS";
            currentStatus.Tag = "VIEW STATUS";
            managementStatus.Tag = "BOARD";

            // Clearing first lets UpdateDisplay call this repeatedly without duplicating nodes.
            this.Nodes.Clear();
            this.Nodes.Add(unitTitle);
            this.Nodes.Add(wall);
            this.Nodes.Add(outputImage);
            this.Nodes.Add(outputSettings);
            this.Nodes.Add(input);
            this.Nodes.Add(inputSettings);
            this.Nodes.Add(inputTiming);
            this.Nodes.Add(pictureAdjust);
            this.Nodes.Add(outputAudioSettings);
            this.Nodes.Add(edidSettings);
            this.Nodes.Add(rs232CSettings);
            this.Nodes.Add(lanSettings);
            this.Nodes.Add(userPreset);
            this.Nodes.Add(bitmap);
            this.Nodes.Add(unitSettings);
            this.Nodes.Add(currentStatus);
            this.Nodes.Add(managementStatus);
        }
        private void SetEventHandler()
        {
            // With OwnerDrawText the control still draws lines and expand buttons, while
            // DrawNodeToKeepSelect paints only each node's text area.
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += DrawNodeToKeepSelect;
            this.AfterSelect += NodeSelectChanged;
        }
        /// <summary>
        /// Highlight colours are chosen by comparing with SelectedNode rather than reading e.State,
        /// so the selected node keeps its highlight even when the control does not have focus.
        /// </summary>
        private void DrawNodeToKeepSelect(object sender, DrawTreeNodeEventArgs e)
        {
            Font nodeFont = e.Node.NodeFont != null ? e.Node.NodeFont : this.Font;
            Size size = TextRenderer.MeasureText(e.Node.Text, nodeFont);
            // The fill spans the measured text width plus one pixel on each side, starting one
            // pixel left of the node bounds.
            Rectangle r = new Rectangle(
                e.Bounds.X - 1, 
                e.Bounds.Y,
                size.Width + 2, 
                e.Bounds.Height);

            Color foreColor = e.Node.ForeColor != Color.Empty ? e.Node.ForeColor : this.ForeColor;
            if (e.Node == SelectedNode)
            {
                foreColor = SystemColors.HighlightText;
            }
            Color backColor = e.Node.BackColor != Color.Empty ? e.Node.BackColor : this.BackColor;
            if (e.Node == SelectedNode)
            {
                backColor = SystemColors.Highlight;
            }

            using (SolidBrush backBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backBrush, r);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, r, foreColor, TextFormatFlags.Default);
            }
        }

        /// <summary>
        /// Returns the node itself followed by all its descendants in pre-order.
        /// </summary>
        private IEnumerable<TreeNode> GetDescendantsNodes(TreeNode node)
        {
            var list = new List<TreeNode>();
            list.Add(node);
            foreach (TreeNode item in node.Nodes)
            {
                list.AddRange(GetDescendantsNodes(item));
            }
            return list;
        }
        private void PageTree_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedNode is null when PageTree.Select found no node for the path; the view's
            // selection is then left as it is.
            var currentNode = this.PageTree.SelectedNode;
            if (currentNode == null)
            {
                return;
            }
            var fullPath = currentNode.GetFulPath();
            Select(fullPath);
        }
        /// <summary>
        /// Copies the PageTree's contents as they are at this call; the copies are separate
        /// TreeNodes, not linked to the CurrentNodes.
        /// </summary>
        private void LoadPageTree()
        {
            if (this.PageTree == null)
            {
                return;
            }
            this.Nodes.Clear();
            foreach (CurrentNode item in this.PageTree.Nodes)
            {
                // Items are skipped by display text, not by tag, and only at the top level;
                // children with these texts are still copied.
                if (item.Text == "VIDEO WALL" || item.Text == "BOARD")
                {
                    continue;
                }
                var node = new TreeNode(item.Text);
                // Tags are carried over unchanged so that tag paths built here equal the
                // PageTree's own paths.
                node.Tag = item.Tag;
                node.Nodes.AddRange(ConvertToPageTreeNode(item).ToArray());
                this.Nodes.Add(node);
            }
        }
        private IEnumerable<TreeNode> ConvertToPageTreeNode(CurrentNode node)
        {
            List<TreeNode> pageTreeNodes = new List<TreeNode>();
            foreach (CurrentNode item in node.Nodes)
            {
                var pageNode = new TreeNode(item.Text);
                pageNode.Tag = item.Tag;
                pageNode.Nodes.AddRange(ConvertToPageTreeNode(item).ToArray());
                pageTreeNodes.Add(pageNode);
            }
            return pageTreeNodes;
        }
        private void NodeSelectChanged(object sender, EventArgs e)
        {
            var fullPath = GetFullPath(this.SelectedNode);
            this.PageTree.Select(fullPath);
        }
        /// <summary>
        /// Mirrors CurrentNode.GetFulPath: a node tagged "A" under a root tagged "B" gives "B,A".
        /// Every node on the way up must have a non-null Tag.
        /// </summary>
        private string GetFullPath(TreeNode treeNode)
        {
            if (treeNode.Parent == null)
            {
                return treeNode.Tag.ToString();
            }
            return string.Join(",", GetFullPath(treeNode.Parent), treeNode.Tag.ToString());
        }
        /// <summary>
        /// The PageTree outlives the tree view, so the handler is detached with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.PageTree != null)
            {
                this.PageTree.SelectionChanged -= PageTree_SelectionChanged;
            }
            base.Dispose(disposing);
        }

    }
}
