/*
 * Draws a video wall as a grid of cells, maps points to 1-based (horizontal, vertical) cell
 * positions, tracks which cells are selected and links unit IDs to cells. Assigning a non-null
 * Group sizes the control, passes the group to the controller, the picture group and the selection
 * group, and subscribes to size and monitor changes so that later changes re-size the grid and
 * re-split it. Painting runs in a fixed order: black base, linked pictures, a translucent tint
 * over selected cells, then split lines. SplitLineGenerator builds the line endpoints in pairs
 * from the control's current size and the DivisionNumber this control keeps in step with the
 * group.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallPictureBox : PictureBox, IVideoWallControl
    {
        public event EventHandler<VideoWallSelectChangedEventArgs> SelectChanged;
        public event EventHandler IDLinked;
        public ReadOnlyCollection<VideoWallPictureBoxPosition> SelectedCollection => SelectStatusPositions.SelectedCollection;
        /// <summary>
        /// The point is in client coordinates and goes through PointToPosition, which throws
        /// KeyNotFoundException outside every cell. Unlike the position overload, this one does not
        /// select the cell.
        /// </summary>
        public void LinkID(MultiDisplayUnitID id, Point point)
        {
            this.Controller.LinkID(id, this.PointToPosition(point));
            this.Refresh();
            RaiseIDLinked();
        }
        /// <summary>
        /// Links the cell and also selects it, then repaints and raises IDLinked.
        /// </summary>
        public void LinkID(MultiDisplayUnitID id, VideoWallPosition position)
        {
            this.Controller.LinkID(id, position);
            this.SelectStatusPositions.Select(position);
            this.Refresh();
            RaiseIDLinked();
        }
        /// <summary>
        /// In vertical mounting the 540-pixel strip is scaled by Horizontal over this value. For
        /// example, Horizontal 5 gives a width of 540*5/20 = 135.
        /// </summary>
        private readonly int VideoWallTypeMax = 20;

        private IContainer components;
        private MultiDisplayGroup _Group { get; set; }
        private DisplayMonitorPictureGroup DisplayMonitorPictures { get; set; }
        private VideoWallPictureBoxPositionGroup SelectStatusPositions { get; set; }
        private SplitLineGenerator SplitLineGenerator { get; set; }
        private VideoWallPictureBoxController Controller { get; set; }
        public MultiDisplayGroup Group
        {
            get => _Group;
            set
            {
                // The previous group's handlers are removed first; assigning null leaves the size
                // untouched, and only a non-null group re-sizes and rebinds the helpers.
                RemoveEventHandlerToGroup();
                this._Group = value;
                if (this.Group == null) return;
                ChangeSize();
                this.SplitLineGenerator.DivisionNumber = new DivisionNumber(this.Group.Horizontal, this.Group.Vertical);
                // In horizontal mounting, ChangeSize has already read Parent through GetMaxSize,
                // so a parent must be present before a non-null group is assigned.
                this.Controller.Group = this.Group;
                this.DisplayMonitorPictures.Group = this.Group;
                this.SelectStatusPositions.Group = this.Group;
                SetEventHandlerToGroup();
                this.Refresh();
            }
        }
        /// <summary>
        /// Each helper receives this control so it can read the control's size. Selection changes
        /// from the selection group are re-raised as SelectChanged with this control as the sender.
        /// </summary>
        public VideoWallPictureBox()
        {
            InitializeComponent();

            SplitLineGenerator = new SplitLineGenerator(this);
            DisplayMonitorPictures = new DisplayMonitorPictureGroup(this);
            SelectStatusPositions = new VideoWallPictureBoxPositionGroup();
            Controller = new VideoWallPictureBoxController(this);
            SelectStatusPositions.SelectChanged += RaiseSelectChangedOfResetAction;
        }
        public VideoWallPosition CursorToPosition(Point point) => this.PointToPosition(this.PointToClient(point));
        /// <summary>
        /// Scans columns, then rows, testing each cell rectangle. Example: a 400x200 control with
        /// 4x2 cells gives 100x100 cells, and point (250,150) returns (3,2). Pixels left over by
        /// integer division in GetSizeOfRectangleOfTargetPosition lie in no cell and throw.
        /// </summary>
        public VideoWallPosition PointToPosition(Point point)
        {
            for (var h = 1; h <= this.Group.Horizontal; h++)
            {
                for (var v = 1; v <= this.Group.Vertical; v++)
                {
                    var r = GetRectangle(h, v);
                    if (r.Contains(point))
                        return new VideoWallPosition(h, v);
                }
            }
            throw new KeyNotFoundException();
        }
        public void SelectAll()
        {
            this.SelectStatusPositions.SelectAll();
            this.Refresh();
            this.Focus();
        }
        /// <summary>
        /// The order gives the layers: the tint goes over the linked pictures, and the lines are
        /// drawn last so they stay visible.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var g = pe.Graphics;

            DrawingBaseImage(g);
            DrawingLinkedPictures(g);
            ColoringInSelectedStatusPictures(g);
            DrawingSplitLines(g);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Uses the live cursor position, converted to client coordinates, because EventArgs
            // carries no point.
            var p = this.PointToClient(Cursor.Position);
            try
            {
                this.SelectStatusPositions.Select(this.PointToPosition(p));

            }
            catch (KeyNotFoundException) { return; }
            this.Refresh();
            this.Focus();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Holding Ctrl turns on multi-select, so further clicks add cells to the selection.
            if (e.KeyCode == Keys.ControlKey) this.SelectStatusPositions.MultiSelect = true;
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Releasing any key, not only Ctrl, turns multi-select off.
            this.SelectStatusPositions.MultiSelect = false;
            base.OnKeyUp(e);
        }
        private void MultiDisplayPictureBox_Load(object sender, EventArgs e)
        {
            this.AllowDrop = true;
        }
        private void SetEventHandlerToGroup()
        {
            // Removing first means rebinding the same group never leaves a handler attached twice.
            RemoveEventHandlerToGroup();
            if (Group == null) return;
            this.SizeChanged += GroupChanged;
            this.Group.Monitors.SizeChanged += GroupChanged;
            this.Group.Monitors.MountingAngleChanged += GroupChanged;
            this.Group.Monitors.InnerTagChanged += GroupChanged;
        }
        private void RemoveEventHandlerToGroup()
        {
            if (Group == null) return;
            this.SizeChanged -= GroupChanged;
            this.Group.Monitors.SizeChanged -= GroupChanged;
            this.Group.Monitors.MountingAngleChanged -= GroupChanged;
            this.Group.Monitors.InnerTagChanged -= GroupChanged;
        }
        /// <summary>
        /// Only the size and the split counts are recomputed. The helpers keep the same group
        /// object, so they are not rebound.
        /// </summary>
        private void GroupChanged(object sender, EventArgs e)
        {
            ChangeSize();
            this.SplitLineGenerator.DivisionNumber = new DivisionNumber(this.Group.Horizontal, this.Group.Vertical);
            this.Refresh();
        }
        private void DrawingBaseImage(Graphics graphics)
        {
            // Without an Image, the base fill is skipped and so is the selection tint.
            if (this.Image == null)
                return;
            using (var brush = new SolidBrush(Color.FromArgb(255, Color.Black)))
            {
                // The black fill covers the Image's size from the origin, not the control's
                // bounds.
                graphics.FillRectangle(brush, new Rectangle(Point.Empty, this.Image.Size));
            }
        }
        private void DrawingLinkedPictures(Graphics graphics)
        {
            foreach (var p in this.DisplayMonitorPictures)
                DrawingLinkedPicture(graphics, p);
        }
        private void ColoringInSelectedStatusPictures(Graphics graphics)
        {
            if (this.Image == null)
                return;
            foreach (var p in this.SelectStatusPositions)
                ColoringInSelectedStatusPicture(graphics, p);
        }
        private void DrawingLinkedPicture(Graphics graphics, DisplayMonitorPicture displayMonitorPicture)
        {
            if (displayMonitorPicture.Image == null)
                return;
            var position = displayMonitorPicture.Position;
            var rect = GetRectangle(position.Horizontal, position.Vertical);
            // The picture is drawn at its own pixel size and clipped to the cell. A larger picture
            // is cropped and a smaller one leaves part of the cell uncovered.
            graphics.DrawImageUnscaledAndClipped(displayMonitorPicture.Image, rect);
        }
        private void ColoringInSelectedStatusPicture(Graphics graphics, VideoWallPictureBoxPosition selectStatusPicture)
        {
            if (this.Image == null)
                return;
            if (selectStatusPicture.IsSelected == false) return;

            var position = selectStatusPicture.Position;
            var rect = GetRectangle(position.Horizontal, position.Vertical);
            // Alpha 130 out of 255 lets the linked picture underneath show through the aqua.
            using (var alpha = new SolidBrush(Color.FromArgb(130, Color.Aqua)))
            {
                graphics.FillRectangle(alpha, rect);
            }
        }
        private void DrawingSplitLines(Graphics graphics)
        {
            PointF[] points = this.SplitLineGenerator.GetPointForBezelLines();
            // Points arrive in pairs, and line i runs from points[2i] to points[2i+1].
            for (int i = 0; i <= points.Length / 2 - 1; i++)
            {
                PointF pa = points[i * 2];
                PointF pb = points[i * 2 + 1];
                Pen pen = new Pen(Color.DarkOliveGreen, 2);
                graphics.DrawLine(pen, pa, pb);
            }
        }
        /// <summary>
        /// The larger of the two counts sets the cell length on that side, and the other side
        /// follows maxsize's ratio per cell. Example: maxsize 1600x900 with 4x2 gives w=400,
        /// Width=1600, and Height=(int)(400*0.5625)*2=450. With 2x4, h_=225, Height=900, and
        /// Width=(int)(225*1.777…)*2=800.
        /// </summary>
        private void ChangeSizeInHorizontalMouting()
        {
            int h = Group.Horizontal;
            int v = Group.Vertical;
            var maxsize = GetMaxSize();

            int largeLength = h < v ? v : h;
            if (largeLength == h)
            {
                int w = (int)Math.Floor((double)(maxsize.Width / largeLength));
                Width = w * largeLength;
                double aspectRatio = maxsize.Height / (double)maxsize.Width;
                Height = (int)(w * aspectRatio) * v;
            }
            else
            {
                int h_ = (int)Math.Floor((double)(maxsize.Height / largeLength));
                Height = h_ * largeLength;
                double aspectRatio = maxsize.Width / (double)maxsize.Height;
                Width = (int)(h_ * aspectRatio) * h;
            }
        }
        private void ChangeSize()
        {
            // Vertical mounting uses a fixed-height strip and ignores the parent's size.
            if (Group.VerticalMounting == true)
                ChangeSizeInVerticalMouting();
            else
                ChangeSizeInHorizontalMouting();
            this.Refresh();
        }
        private Rectangle GetRectangle(int horizontal, int vertical) => GetRectangleOfTargetPosition(horizontal, vertical);
        private Rectangle GetRectangleOfTargetPosition(int horizontal, int vertical)
        {
            Size size = GetSizeOfRectangleOfTargetPosition();
            Point point = GetPositionOfRectangleOfTargetPosition(horizontal, vertical);
            return new Rectangle(point.X, point.Y, size.Width, size.Height);
        }
        /// <summary>
        /// Integer division, so a 401-pixel width over 4 columns gives 100-pixel cells and one
        /// unused pixel column on the right.
        /// </summary>
        private Size GetSizeOfRectangleOfTargetPosition() => new Size(Width / Group.Horizontal, Height / Group.Vertical);
        private Point GetPositionOfRectangleOfTargetPosition(int horizontal, int vertical)
        {
            Size size = GetSizeOfRectangleOfTargetPosition();
            // Positions are 1-based, so cell (1,1) starts at the origin.
            return new Point(size.Width * (horizontal - 1), size.Height * (vertical - 1));
        }
        private void ChangeSizeInVerticalMouting()
        {
            var h = Group.Horizontal;
            var maxSize = new Size(540, 48);

            Width = maxSize.Width * h / VideoWallTypeMax;
            Height = maxSize.Height;
        }
        private void RaiseSelectChangedOfResetAction(object sender, VideoWallSelectChangedEventArgs e)
        {
            SelectChanged?.Invoke(this, e);
        }
        private void RaiseIDLinked()
        {
            IDLinked?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Subtracts 51 and 52 from the parent's size, then shrinks one side to a 16:9 box.
        /// Example: parent 1651x1052 gives 1600x1000. Since 1600*9/16=900 is below 1000, the result
        /// is 1600x900. Parent 1651x952 gives 1600x900 directly through the else branch.
        /// </summary>
        private Size GetMaxSize()
        {
            var parentWidth = Parent.Width - 51;
            var parentHeight = Parent.Height - 52;
            int w = parentWidth, h = parentHeight;
            if (parentWidth * 9 / 16 < parentHeight)
                h = parentWidth * 9 / 16;
            else
                w = parentHeight * 16 / 9;
            return new Size(w, h);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiDisplayPictureBox
            // 
            this.Name = "MultiDisplayPictureBox";
            this.ResumeLayout(false);
        }
    }
    public class SplitLineGenerator
    {
        private Control Target { get; set; }
        public DivisionNumber DivisionNumber { get; set; } = DivisionNumber.Empty;
        public SplitLineGenerator(Control target) => this.Target = target;
        /// <summary>
        /// Horizontal lines come first, then vertical ones, each as a start and end pair.
        /// </summary>
        public PointF[] GetPointForBezelLines()
        {
            List<PointF> points = new List<PointF>();
            points.AddRange(GetPointForHorizontalBezelLines());
            points.AddRange(GetPointForVerticalBezelLines());
            return points.ToArray();
        }
        private PointF[] GetPointForHorizontalBezelLines()
        {
            // One line per row, each at that row's lower edge, including the bottom border; there
            // is no line at y=0. Example: Height 450 with Vertical 2 puts lines at y=225 and
            // y=450.
            PointF[] points = new PointF[this.DivisionNumber.Vertical * 2];
            for (int i = 0; i <= points.Length / 2 - 1; i++)
            {
                var index = i + 1;
                // Dividing before multiplying keeps the lines on cell boundaries. Height 451 with
                // Vertical 2 still gives 225 and 450.
                int h = Target.Height / this.DivisionNumber.Vertical * index;
                PointF pa = new PointF(0, h);
                PointF pb = new PointF(Target.Width, h);
                points[i * 2] = pa;
                points[i * 2 + 1] = pb;
            }
            return points;
        }
        private PointF[] GetPointForVerticalBezelLines()
        {
            // One line per column, each at that column's right edge, including the right border.
            PointF[] points = new PointF[this.DivisionNumber.Horizontal * 2];
            for (int i = 0; i <= points.Length / 2 - 1; i++)
            {
                var index = i + 1;
                // Width / Horizontal matches the cell width used by
                // GetSizeOfRectangleOfTargetPosition, so the lines fall exactly on the cell
                // borders.
                int w = Target.Width / this.DivisionNumber.Horizontal * index;
                PointF pa = new PointF(w, 0);
                PointF pb = new PointF(w, Target.Height);
                points[i * 2] = pa;
                points[i * 2 + 1] = pb;
            }
            return points;
        }
    }
}
