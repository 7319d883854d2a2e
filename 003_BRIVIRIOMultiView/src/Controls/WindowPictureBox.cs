using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.MultiView.Controls
{
    /// <summary>
    /// The box of one window of a multi-window output, shown scaled inside the video area
    /// (CombinationVideoFrontPanel2). Dragging the box moves the window, dragging one of its eight
    /// handle labels resizes it; on release the change goes to the unit.
    /// </summary>
    public class WindowPictureBox : PictureBox
    {
        #region Propertys

        private CombinationVideoFrontPanel2 CombinationVideoFrontPanel { get; set; }
        private IWindowSettingUpdater Updater { get; set; }
        private IMultiViewSettingQuery Query { get; set; }
        private IWindowPictureBoxRuleSet RuleSet { get; set; }
        private WindowAttacher2 WindowAttacher { get; set; }
        private WindowAdjuster WindowAdjuster { get; set; }

        /// <summary>
        /// The eight resize handles, indexed by WindowPictureBoxLabelMode (NW to W).
        /// </summary>
        private WindowPictureBoxLabel[] HandleLabels { get; set; }

        /// <summary>
        /// Column (left, middle, right) and row (top, middle, bottom) of each handle, NW to W.
        /// </summary>
        private static readonly int[] HandleColumns = { 0, 1, 2, 2, 2, 1, 0, 0 };
        private static readonly int[] HandleRows = { 0, 0, 0, 1, 2, 2, 2, 1 };

        /// <summary>
        /// The caption: window number and input channels.
        /// </summary>
        private WindowPictureBoxLabel CenterLabel { get; set; }

        private WindowPictureBoxMode _Mode { get; set; }

        /// <summary>
        /// Set after every press, drag step and release; a resize step is kept inside the video area.
        /// </summary>
        public WindowPictureBoxMode Mode
        {
            get
            {
                return this._Mode;
            }

            set
            {
                this._Mode = value;
                if (value == WindowPictureBoxMode.Resize)
                {
                    this.KeepInVideoArea();
                }
            }
        }

        /// <summary>
        /// Window number - 1. Output n holds the windows n to n + 3.
        /// </summary>
        public int WindowIndex { get; set; }

        public int WindowNumber
        {
            get { return this.WindowIndex + 1; }
        }

        public int CombinationVideoOutputNumber
        {
            get { return this.RuleSet.CombinationVideoOutputNumber(this.WindowNumber); }
        }

        public int ConbinationVideoHorizontalPixel
        {
            get { return this.Query.GetOutputHPixel(this.CombinationVideoOutputNumber); }
        }

        public int ConbinationVideoVerticalPixel
        {
            get { return this.Query.GetOutputVPixel(this.CombinationVideoOutputNumber); }
        }

        /// <summary>
        /// The box in video pixels: read from the unit by UpdateDisplay, taken from the screen on release.
        /// </summary>
        public int LeftInVideoPixel { get; set; }
        public int TopInVideoPixel { get; set; }
        public int WidthInVideoPixel { get; set; }
        public int HeightInVideoPixel { get; set; }

        public int RightInVideoPixel
        {
            get { return this.LeftInVideoPixel + this.WidthInVideoPixel; }
        }

        public int BottomInVideoPixel
        {
            get { return this.TopInVideoPixel + this.HeightInVideoPixel; }
        }

        /// <summary>
        /// Position and size setting of the window as read from the unit by UpdateDisplay.
        /// </summary>
        public XYValueObject PositionInVideoPixel { get; set; }
        public XYValueObject SizeInVideoPixel { get; set; }

        /// <summary>
        /// The box on the screen (form pixels) as UpdateDisplay placed it from the setting.
        /// </summary>
        public tagRect PreviousRectangleSetting { get; set; }

        /// <summary>
        /// Where the mouse was pressed, relative to the pressed control.
        /// </summary>
        public int PreviousPositionX { get; set; }
        public int PreviousPositionY { get; set; }

        /// <summary>
        /// Video and audio input channel of the window.
        /// </summary>
        public int InputNo { get; set; }
        public int InputAudioNo { get; set; }

        /// <summary>
        /// When true, a released window attaches to the division lines within the attach width.
        /// </summary>
        public bool IsAttachToBorder { get; set; }

        /// <summary>
        /// True when the last attach put an edge on a division line.
        /// </summary>
        public bool pAttachiflag { get; set; }

        /// <summary>
        /// Colour of the frame line drawn round the box.
        /// </summary>
        public Color LineColor { get; set; }

        /// <summary>
        /// True while this window's handles are shown (the selected window).
        /// </summary>
        public bool IsSelect { get; private set; }

        #endregion

        #region Event

        /// <summary>
        /// Raised, with the box as sender, when the box or one of its labels is pressed.
        /// </summary>
        public event EventHandler WindowSelected;

        /// <summary>
        /// Raised after a position or size change has been sent to the unit.
        /// </summary>
        public event EventHandler WindowChanged;

        #endregion

        public WindowPictureBox()
            : base()
        {
            this.Mode = WindowPictureBoxMode.Normal;
            var resizer = new WindowPictureBoxResizer(this);
            this.HandleLabels = new WindowPictureBoxLabel[8];
            for (int i = 0; i < this.HandleLabels.Length; i++)
            {
                this.HandleLabels[i] = new WindowPictureBoxLabel();
                this.HandleLabels[i].Mode = (WindowPictureBoxLabelMode)i;
                this.HandleLabels[i].Visible = false;
                this.HandleLabels[i].Subscribe(resizer);
                this.Controls.Add(this.HandleLabels[i]);
            }
            this.CenterLabel = new WindowPictureBoxLabel();
            this.CenterLabel.Mode = WindowPictureBoxLabelMode.Center;
            this.Controls.Add(this.CenterLabel);

            this.SetEventHanlder();
        }

        /// <summary>
        /// 購読
        /// </summary>
        public void Subscribe(CombinationVideoGrid initCombinationVideoGrid, CombinationVideoFrontPanel2 initCombinationVideoFrontPanel, IWindowSettingUpdater initUpdater, IMultiViewSettingQuery initQuery, IWindowPictureBoxRuleSet initRuleSet)
        {
            this.CombinationVideoFrontPanel = initCombinationVideoFrontPanel;
            this.Updater = initUpdater;
            this.Query = initQuery;
            this.RuleSet = initRuleSet;
            this.WindowAttacher = new WindowAttacher2(initCombinationVideoGrid, initCombinationVideoFrontPanel, initUpdater, initQuery);
            this.WindowAdjuster = new WindowAdjuster(initCombinationVideoGrid, initUpdater, initQuery);
        }

        /// <summary>
        /// 表示更新: reads the window's settings and places the box at its scaled position and size.
        /// </summary>
        public void UpdateDisplay()
        {
            int windowNumber = this.WindowNumber;
            this.Visible = this.Query.GetWindowInvisible(windowNumber) != this.RuleSet.WindowInvisibleValue;
            this.BackColor = this.RuleSet.WindowColor(windowNumber);
            this.InputNo = this.Query.GetVideoInputChannel(windowNumber);
            this.InputAudioNo = this.Query.GetAudioInputChannel(windowNumber);

            this.PositionInVideoPixel = new XYValueObject(this.Query.GetWindowHPosition(windowNumber), this.Query.GetWindowVPosition(windowNumber));
            this.SizeInVideoPixel = new XYValueObject(this.Query.GetWindowWidth(windowNumber), this.Query.GetWindowHeight(windowNumber));
            this.LeftInVideoPixel = this.PositionInVideoPixel.X;
            this.TopInVideoPixel = this.PositionInVideoPixel.Y;
            this.WidthInVideoPixel = this.SizeInVideoPixel.X;
            this.HeightInVideoPixel = this.SizeInVideoPixel.Y;

            var converter = this.CreateConverter();
            var minimumSize = converter.ConvertToFormPixel(new XYValueObject(this.Query.GetMinimumWindowWidth(windowNumber), this.Query.GetMinimumWindowHeight(windowNumber)));
            this.MinimumSize = new Size(minimumSize.X, minimumSize.Y);
            var location = converter.ConvertToFormPixel(this.PositionInVideoPixel);
            var size = converter.ConvertToFormPixel(this.SizeInVideoPixel);
            this.SetBounds(location.X, location.Y, size.X, size.Y);
            this.PreviousRectangleSetting = new tagRect(this.Left, this.Top, this.Width, this.Height);

            this.CenterLabel.Text = string.Format("Window {0}\r\nVideo {1} / Audio {2}", windowNumber - this.CombinationVideoOutputNumber + 1, this.InputNo, this.InputAudioNo);
            this.LayoutLabels();
        }

        /// <summary>
        /// Shows or hides the resize handles; the window whose handles show is the selected one.
        /// </summary>
        public void VisibleLabel(bool visible)
        {
            this.IsSelect = visible;
            foreach (var label in this.HandleLabels)
            {
                label.Visible = visible;
            }
        }

        /// <summary>
        /// Width follows height with the window's aspect ratio.
        /// </summary>
        public void ApplyWidthByAspect()
        {
            this.Width = this.Height * this.SizeInVideoPixel.X / this.SizeInVideoPixel.Y;
        }

        /// <summary>
        /// Height follows width with the window's aspect ratio.
        /// </summary>
        public void ApplyHeightByAspect()
        {
            this.Height = this.Width * this.SizeInVideoPixel.Y / this.SizeInVideoPixel.X;
        }

        #region Attach

        // WindowAttacher2 reports the division line an edge attached to; the box is put on that line
        // as CombinationVideoFrontPanel2 draws it.
        public void AttachFromLeftToHorizontalDivisionLine(int index, int gridH)
        {
            this.Left = this.GetDivisionLine(this.CombinationVideoFrontPanel.Width, index, gridH);
            this.pAttachiflag = true;
        }

        public void AttachFromRightToHorizontalDivisionLine(int index, int gridH)
        {
            this.Left = this.GetDivisionLine(this.CombinationVideoFrontPanel.Width, index, gridH) - this.Width;
            this.pAttachiflag = true;
        }

        public void AttachFromTopToVerticalDivisionLine(int index, int gridV)
        {
            this.Top = this.GetDivisionLine(this.CombinationVideoFrontPanel.Height, index, gridV);
            this.pAttachiflag = true;
        }

        public void AttachFromBottomToVerticalDivisionLine(int index, int gridV)
        {
            this.Top = this.GetDivisionLine(this.CombinationVideoFrontPanel.Height, index, gridV) - this.Height;
            this.pAttachiflag = true;
        }

        /// <summary>
        /// Line index of grid lines across length; the last line is the edge itself.
        /// </summary>
        private int GetDivisionLine(int length, int index, int grid)
        {
            return index == grid ? length : length / grid * index;
        }

        #endregion

        #region Size menus

        /// <summary>
        /// Fits the window's position and size to the grid blocks it lies on.
        /// </summary>
        public void AdjustSizeByBorder()
        {
            this.WindowAdjuster.AdjustSizeToBorder(this);
            this.RaiseWindowChanged();
        }

        /// <summary>
        /// The window fills the output.
        /// </summary>
        public void SetFullSizeToWindow()
        {
            int windowNumber = this.WindowNumber;
            this.Updater.UpdateOutputPosition(windowNumber, 0, 0);
            this.Updater.UpdateOutputSize(windowNumber, this.Query.GetMaximumWindowWidth(windowNumber), this.Query.GetMaximumWindowHeight(windowNumber));
            this.UpdateDisplay();
            this.RaiseWindowChanged();
        }

        /// <summary>
        /// The window takes half the output's width and height; it keeps its position unless that
        /// would carry it past the right or bottom edge.
        /// </summary>
        public void SetQuarterSizeToWindow()
        {
            int windowNumber = this.WindowNumber;
            int maximumWidth = this.Query.GetMaximumWindowWidth(windowNumber);
            int maximumHeight = this.Query.GetMaximumWindowHeight(windowNumber);
            this.Updater.UpdateOutputSize(windowNumber, maximumWidth / 2, maximumHeight / 2);
            this.Updater.UpdateOutputPosition(windowNumber, Math.Min(this.LeftInVideoPixel, maximumWidth - maximumWidth / 2), Math.Min(this.TopInVideoPixel, maximumHeight - maximumHeight / 2));
            this.UpdateDisplay();
            this.RaiseWindowChanged();
        }

        #endregion

        #region Private Method

        private ApplicationFormPixelConverter CreateConverter()
        {
            return ApplicationFormPixelConverter.CreateConverter(this.Query, this.CombinationVideoFrontPanel, this.CombinationVideoOutputNumber);
        }

        /// <summary>
        /// Cuts the box at the edges of the video area, keeping the edges that lie inside.
        /// </summary>
        private void KeepInVideoArea()
        {
            if (this.Left < 0)
            {
                this.Width += this.Left;
                this.Left = 0;
            }
            if (this.Top < 0)
            {
                this.Height += this.Top;
                this.Top = 0;
            }
            if (this.CombinationVideoFrontPanel.Width < this.Right)
            {
                this.Width = this.CombinationVideoFrontPanel.Width - this.Left;
            }
            if (this.CombinationVideoFrontPanel.Height < this.Bottom)
            {
                this.Height = this.CombinationVideoFrontPanel.Height - this.Top;
            }
        }

        /// <summary>
        /// Sends what the drag changed. An edge that did not move on the screen keeps its setting, so
        /// the rounding of the conversion does not shift it. Size goes first: attaching places a
        /// right or bottom edge with the size the unit holds.
        /// </summary>
        private void SendWindowToUnit()
        {
            bool isMoved = this.Left != this.PreviousRectangleSetting.Left || this.Top != this.PreviousRectangleSetting.Top;
            bool isResized = this.Width != this.PreviousRectangleSetting.Width || this.Height != this.PreviousRectangleSetting.Height;
            if (!isMoved && !isResized)
            {
                return;
            }

            var converter = this.CreateConverter();
            this.LeftInVideoPixel = this.Left == this.PreviousRectangleSetting.Left ? this.PositionInVideoPixel.X : converter.ConvertToVideoHorizontalPixel(this.Left);
            this.TopInVideoPixel = this.Top == this.PreviousRectangleSetting.Top ? this.PositionInVideoPixel.Y : converter.ConvertToVideoVerticalPixel(this.Top);
            this.WidthInVideoPixel = this.Width == this.PreviousRectangleSetting.Width ? this.SizeInVideoPixel.X : converter.ConvertToVideoHorizontalPixel(this.Width);
            this.HeightInVideoPixel = this.Height == this.PreviousRectangleSetting.Height ? this.SizeInVideoPixel.Y : converter.ConvertToVideoVerticalPixel(this.Height);

            if (isResized)
            {
                this.Updater.UpdateOutputSize(this.WindowNumber, this.WidthInVideoPixel, this.HeightInVideoPixel);
            }
            if (this.IsAttachToBorder)
            {
                this.pAttachiflag = false;
                this.WindowAttacher.AttachPositionToBorder(this);
            }
            else if (isMoved)
            {
                this.Updater.UpdateOutputPosition(this.WindowNumber, this.LeftInVideoPixel, this.TopInVideoPixel);
            }
            this.RaiseWindowChanged();
        }

        private void RaiseWindowChanged()
        {
            if (this.WindowChanged != null)
            {
                this.WindowChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Handles at the corners and edge middles, the caption in the middle.
        /// </summary>
        private void LayoutLabels()
        {
            for (int i = 0; i < this.HandleLabels.Length; i++)
            {
                var label = this.HandleLabels[i];
                label.Location = new Point((this.ClientSize.Width - label.Width) * HandleColumns[i] / 2, (this.ClientSize.Height - label.Height) * HandleRows[i] / 2);
            }
            this.CenterLabel.Location = new Point((this.ClientSize.Width - this.CenterLabel.Width) / 2, (this.ClientSize.Height - this.CenterLabel.Height) / 2);
        }

        /// <summary>
        /// The box and its caption move the window; the handles resize it (WindowPictureBoxLabel).
        /// </summary>
        private void SetEventHanlder()
        {
            this.MouseDown += this.WindowPictureBox_MouseDown;
            this.MouseMove += this.WindowPictureBox_MouseMove;
            this.MouseUp += this.WindowPictureBox_MouseUp;
            this.SizeChanged += this.WindowPictureBox_SizeChanged;
            this.CenterLabel.MouseDown += this.WindowPictureBox_MouseDown;
            this.CenterLabel.MouseMove += this.WindowPictureBox_MouseMove;
            this.CenterLabel.MouseUp += this.WindowPictureBox_MouseUp;
            foreach (var label in this.HandleLabels)
            {
                label.MouseDown += this.WindowPictureBox_MouseDown;
                label.MouseUp += this.WindowPictureBox_MouseUp;
            }
        }

        private void WindowPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.PreviousPositionX = e.X;
                this.PreviousPositionY = e.Y;
                this.Mode = WindowPictureBoxMode.Wait;
            }

            if (this.WindowSelected != null)
            {
                this.WindowSelected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Moves the box with the mouse, inside the video area.
        /// </summary>
        private void WindowPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || (this.Mode != WindowPictureBoxMode.Wait && this.Mode != WindowPictureBoxMode.Move))
            {
                return;
            }

            int left = this.Left + e.X - this.PreviousPositionX;
            int top = this.Top + e.Y - this.PreviousPositionY;
            this.Location = new Point(
                Math.Max(0, Math.Min(left, this.CombinationVideoFrontPanel.Width - this.Width)),
                Math.Max(0, Math.Min(top, this.CombinationVideoFrontPanel.Height - this.Height)));
            this.Mode = WindowPictureBoxMode.Move;
        }

        private void WindowPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            bool isDragged = this.Mode == WindowPictureBoxMode.Move || this.Mode == WindowPictureBoxMode.Resize;
            this.Mode = WindowPictureBoxMode.Normal;
            if (isDragged)
            {
                this.SendWindowToUnit();
            }
        }

        private void WindowPictureBox_SizeChanged(object sender, EventArgs e)
        {
            this.LayoutLabels();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            using (Pen pen = new Pen(this.LineColor))
            {
                pe.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        #endregion
    }
}
