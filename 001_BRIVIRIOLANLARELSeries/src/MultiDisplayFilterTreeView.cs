/*
 * Shows every product in a ProductInformationGroup as a flat list of tree nodes and lets the user
 * drag a product out of it if it is not yet assigned to a group. Subscribe must run before
 * UpdateTreeView or any drag, since building nodes reads the product group and coloring and drag
 * checks read the display groups. Each node keeps its ProductInformation in Tag. A node is blue
 * when the display groups already contain its host name and black otherwise. Coloring is redone on
 * a rebuild, on the groups' InnerTagChanged event and during mouse moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayFilterTreeView : TreeView
    {
        #region Properties

        private MultiDisplayGroupCollection Groups { get; set; }

        private ProductInformationGroup ProductInfoGroup { get; set; }

        /// <summary>
        /// Top-left corner of the selected node's bounds at mouse-down. Point.Empty means no drag
        /// is armed, and mouse-up or a started drag resets it to that value.
        /// </summary>
        private Point MouseDownPoint { get; set; } = Point.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// The mouse handlers are attached here, but dragging only works after Subscribe has
        /// supplied the groups.
        /// </summary>
        public MultiDisplayFilterTreeView()
        {
            InitTreeView();
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseUp += OnMouseUp;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each call adds the InnerTagChanged handler again, so two calls attach it twice.
        /// </summary>
        public void Subscribe(ProductInformationGroup productInfoGroup, MultiDisplayGroupCollection groups)
        {
            ProductInfoGroup = productInfoGroup;
            Groups = groups;
            SetEventHandler();
        }

        /// <summary>
        /// Rebuilds from scratch: clears the nodes, adds one per product, recolors them, then
        /// expands the tree.
        /// </summary>
        public void UpdateTreeView()
        {
            InitTreeView();
            AddNodes();
            ColoringLinkedNode();
            ExpandAll();
        }

        #endregion

        #region Private Methods

        private void InitTreeView()
        {
            Nodes.Clear();
        }

        /// <summary>
        /// Nodes go at the root only, one per product in enumeration order, each labelled with its
        /// host name.
        /// </summary>
        private void AddNodes()
        {
            foreach (ProductInformation info in ProductInfoGroup)
            {
                var node = new TreeNode(info.HostName);
                node.Tag = info;
                Nodes.Add(node);
            }
        }

        private void SetEventHandler()
        {
            Groups.InnerTagChanged += GroupsInnerTagChanged;
        }

        private void GroupsInnerTagChanged(object sender, EventArgs e)
        {
            ColoringLinkedNode();
        }

        protected void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (SelectedNode == null)
                return;

            // The node's position is recorded, not the mouse position; with no selected node,
            // nothing is armed.
            MouseDownPoint = new Point(SelectedNode.Bounds.Left, SelectedNode.Bounds.Top);
        }

        protected void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDownPoint.IsEmpty)
                return;

            if (SelectedNode == null)
                return;

            if (SelectedNode.Tag == null)
                return;

            // The box spans DragSize up and to the left of the recorded point. For example, with a
            // 4x4 drag size and a point of (20, 40), Contains accepts x 16 to 19 and y 36 to 39,
            // and the drag starts as soon as the pointer is outside that area.
            Rectangle rect = new Rectangle(
                MouseDownPoint.X - SystemInformation.DragSize.Width,
                MouseDownPoint.Y - SystemInformation.DragSize.Height,
                SystemInformation.DragSize.Width,
                SystemInformation.DragSize.Height);
            if (!rect.Contains(e.X, e.Y))
            {
                // This is an exact type check, so tags of derived types are never dragged.
                if (SelectedNode.Tag.GetType() != typeof(ProductInformation))
                    return;

                var info = (ProductInformation)SelectedNode.Tag;

                // A host already placed in a display group cannot be dragged again.
                if (Groups.ContainsIPAddress(info.HostName))
                    return;

                // DoDragDrop blocks until the drop ends, so the reset below runs only after the
                // drag is over.
                DoDragDrop(info,
                    DragDropEffects.Copy |
                    DragDropEffects.Move |
                    DragDropEffects.Link |
                    DragDropEffects.Scroll);

                MouseDownPoint = Point.Empty;  // for safe
            }

            // Runs on every armed move; after a drop it turns a host that was just added to a
            // group blue.
            ColoringLinkedNode();
        }

        protected void OnMouseUp(object sender, MouseEventArgs e)
        {
            MouseDownPoint = Point.Empty;
        }

        /// <summary>
        /// Only root nodes are visited, which matches how AddNodes builds the tree.
        /// </summary>
        private void ColoringLinkedNode()
        {
            foreach (TreeNode node in Nodes)
            {
                var tag = node.Tag;
                if (tag == null)
                    continue;

                if (tag.GetType() != typeof(ProductInformation))
                    continue;

                var info = (ProductInformation)tag;
                if (Groups.ContainsIPAddress(info.HostName))
                {
                    node.ForeColor = Color.Blue;
                    continue;
                }

                node.ForeColor = Color.Black;
            }
        }

        #endregion
    }
}
