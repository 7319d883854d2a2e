/*
 * Cuts the image shown in a PictureBox into one bitmap per monitor position of a MultiDisplayGroup
 * and keeps those bitmaps in a list that callers can enumerate. Setting Group detaches the old
 * group's monitor events, rebuilds the list and then attaches to the new group. Size and
 * mounting-angle changes rebuild every tile, while tag changes only add tiles for newly tagged
 * positions and drop tiles whose position lost its tag. Each tile is cut from a copy of the image
 * stretched to the PictureBox's current size, so the tile geometry follows the control size rather
 * than the source image size.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>Groupの各モニタ毎の画像情報を保管します。リストと同様の操作が可能です。</summary>
    public class DisplayMonitorPictureGroup : IEnumerable<DisplayMonitorPicture>
    {
        /// <summary>画像情報の取得先を取得します。</summary>
        PictureBox PictureBox { get; set; }

        /// <summary>
        /// Backing value for Group; assigning it directly skips the event rewiring and list rebuild
        /// that the Group setter performs.
        /// </summary>
        MultiDisplayGroup _Group { get; set; }

        /// <summary>PictureBox上に表示するGroupを取得または設定します。</summary>
        public MultiDisplayGroup Group
        {
            get { return _Group; }
            set
            {
                // Unsubscribing must happen before the assignment, while Group still returns the
                // old group; otherwise the old group's events would keep calling into this
                // instance.
                RemoveEventHandlerToGroup();
                _Group = value;
                // The rebuild throws InvalidOperationException when any position is tagged and the
                // PictureBox has no image, because tile creation needs that image.
                InitDisplayMonitors();

                SetEventHandlerToGroup();
            }
        }

        /// <summary>PictureListのListです。</summary>
        List<DisplayMonitorPicture> DisplayMonitors { get; set; }

        /// <summary>DisplayMonitorPictureのインスタンスを生成します。</summary>
        /// <param name="pictureBox">PictureBoxを指定して下さい。</param>
        public DisplayMonitorPictureGroup(PictureBox pictureBox)
        {
            DisplayMonitors = new List<DisplayMonitorPicture>();
            PictureBox = pictureBox;
        }

        /// <summary>グループのリストを初期化します。</summary>
        void InitDisplayMonitors()
        {
            DisplayMonitors.Clear();
            ChangeDisplayMonitors();
        }

        /// <summary>Groupに付随するイベントハンドラーを設定します。</summary>
        void SetEventHandlerToGroup()
        {
            // Removing first keeps each handler attached at most once, even if this method runs
            // repeatedly for the same group.
            RemoveEventHandlerToGroup();
            if (Group == null)
            {
                return;
            }
            // A new size or mounting angle changes every tile's geometry, so these events clear
            // and recreate the whole list.
            Group.Monitors.SizeChanged += InitDisplayMonitors;
            Group.Monitors.MountingAngleChanged += InitDisplayMonitors;
            // A tag change only alters which positions are occupied, so existing tiles are kept
            // and tiles are only added or removed.
            Group.Monitors.InnerTagChanged += ChangeDisplayMonitors;
        }

        /// <summary>Groupに付随するイベントハンドラーを削除します。</summary>
        void RemoveEventHandlerToGroup()
        {
            if (Group == null)
            {
                return;
            }
            Group.Monitors.SizeChanged -= InitDisplayMonitors;
            Group.Monitors.MountingAngleChanged -= InitDisplayMonitors;
            Group.Monitors.InnerTagChanged -= ChangeDisplayMonitors;
        }

        /// <summary>合計個数が変わったらリストを初期化します。</summary>
        void InitDisplayMonitors(object sender, System.EventArgs e)
        {
            InitDisplayMonitors();
        }

        /// <summary>
        /// ID,オブジェクトが変更されたら追加、削除を行います。
        /// </summary>
        void ChangeDisplayMonitors(object sender, System.EventArgs e)
        {
            ChangeDisplayMonitors();
        }

        /// <summary>
        /// [1,1]から[Horizontal, Vertical]までのポジションを検索し、見つけた際にIDオブジェクトを持っていたら追加し
        /// 　　　　　　　　　　　　　　　　　　　　　　　　　IDオブジェクトに対応した物を持っていなかったらリストから削除を行います
        /// </summary>
        void ChangeDisplayMonitors()
        {
            // Positions are 1-based and cover every cell of a Horizontal × Vertical grid; a 3 × 2
            // group visits six positions, (1,1) through (3,2).
            for (int horizontal = 1; horizontal <= Group.Horizontal; horizontal++)
            {
                for (int vertical = 1; vertical <= Group.Vertical; vertical++)
                {
                    // A null Tag marks an unused position, and its tile is removed if there is
                    // one; any non-null Tag keeps or creates a tile.
                    if (Group.Monitors[horizontal, vertical].Tag == null)
                    {
                        RemoveDisplayMonitors(horizontal, vertical);
                    }
                    else
                    {
                        AddDisplayMonitors(horizontal, vertical);
                    }
                }
            }
        }

        /// <summary>
        /// モニタの位置を受け取り、PictureからBitmapを切り抜いて、リストへ追加します。
        /// </summary>
        /// <param name="horizontal">左からの位置</param>
        /// <param name="vertical">上からの位置</param>
        void AddDisplayMonitors(int horizontal, int vertical)
        {
            // Skipping positions that already have a tile keeps at most one tile per position and
            // leaves existing bitmaps untouched during incremental updates.
            if (DisplayMonitors.Any(s => s.EqualsPosition(horizontal, vertical)))
            {
                return;
            }
            DisplayMonitorPicture monitor = CreateImage(horizontal, vertical);

            DisplayMonitors.Add(monitor);
        }

        /// <summary>
        /// モニタの位置を受け取り、リスト内に存在したら削除します。
        /// </summary>
        /// <param name="horizontal">左からの位置</param>
        /// <param name="vertical">上からの位置</param>
        void RemoveDisplayMonitors(int horizontal, int vertical)
        {
            if (!DisplayMonitors.Any(s => s.EqualsPosition(horizontal, vertical)))
            {
                return;
            }
            // Only the first match is removed, which is enough because AddDisplayMonitors never
            // adds a second tile for the same position.
            DisplayMonitors.Remove(DisplayMonitors.First(s => s.EqualsPosition(horizontal, vertical)));
        }

        /// <summary>
        /// モニタの位置を受け取り、Bitmapを切り抜き、DisplayMonitorPictureオブジェクトを生成して返します。
        /// </summary>
        /// <param name="horizontal">左からの位置</param>
        /// <param name="vertical">上からの位置</param>
        DisplayMonitorPicture CreateImage(int horizontal, int vertical)
        {
            // Tiles cannot be cut without a source image, so this throws instead of producing
            // blank bitmaps.
            if (PictureBox.Image == null)
            {
                throw new System.InvalidOperationException();
            }
            Rectangle positionRectangle = GetRectangleOfTargetPosition(horizontal, vertical);

            // The tile is the size of one grid cell in PictureBox coordinates, not in source image
            // pixels.
            Bitmap destBmp = new Bitmap(positionRectangle.Width, positionRectangle.Height);

            //切り取り、Bitmapオブジェクトとして取得
            using (Graphics g = Graphics.FromImage(destBmp))
            {
                Rectangle displayRectangle = new Rectangle(Point.Empty, destBmp.Size);

                // The fitted copy is rebuilt for every tile and disposed once the tile is drawn.
                using (Image fitImage = GetFitImage())
                {
                    // Source and destination rectangles have the same size, so the cell of the
                    // stretched image is copied onto the tile at 1:1 scale.
                    g.DrawImage(fitImage, displayRectangle, positionRectangle, GraphicsUnit.Pixel);
                }

            }
            return new DisplayMonitorPicture(destBmp, new VideoWallPosition(horizontal, vertical));
        }

        /// <summary>
        /// Returns a new bitmap holding the PictureBox image stretched, without keeping its aspect
        /// ratio, to the control's width and height using bicubic interpolation; the caller owns
        /// the bitmap and disposes it.
        /// </summary>
        Bitmap GetFitImage()
        {
            Bitmap fitImage = new Bitmap(PictureBox.Width, PictureBox.Height);
            using (Graphics gra = Graphics.FromImage(fitImage))
            {
                gra.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gra.DrawImage(PictureBox.Image, 0, 0, PictureBox.Width, PictureBox.Height);
            }
            return fitImage;
        }

        /// <summary>
        /// モニタの位置を受け取り、PictureBoxから見た切り取るべきRectangleを返します。
        /// </summary>
        /// <param name="horizontal">左からの位置</param>
        /// <param name="vertical">上からの位置</param>
        Rectangle GetRectangleOfTargetPosition(int horizontal, int vertical)
        {
            Size sizeOfFragment = GetSizeOfRectangleOfTargetPosition();

            Point pointOfFragment = GetPositionOfRectangleOfTargetPosition(horizontal, vertical);

            return new Rectangle(pointOfFragment.X, pointOfFragment.Y, sizeOfFragment.Width, sizeOfFragment.Height);
        }

        /// <summary>PictureBoxから見た切り取る位置Rectangleのサイズを返します。</summary>
        Size GetSizeOfRectangleOfTargetPosition()
        {
            // Integer division drops the remainder: a 1000 × 600 PictureBox with a 3 × 2 group
            // gives 333 × 300 cells, so the rightmost pixel column (x = 999) falls in no tile.
            return new Size(PictureBox.Width / Group.Horizontal, PictureBox.Height / Group.Vertical);
        }

        /// <summary>
        /// モニタの位置を受け取り、PictureBool上の座標に変換し返します。
        /// </summary>
        /// <param name="horizontal">左からの位置</param>
        /// <param name="vertical">上からの位置</param>
        Point GetPositionOfRectangleOfTargetPosition(int horizontal, int vertical)
        {
            Size sizeOfFragment = GetSizeOfRectangleOfTargetPosition();
            // Converts the 1-based position to the cell's top-left corner; with 333 × 300 cells,
            // position (3,2) starts at (666, 300).
            return new Point(sizeOfFragment.Width * (horizontal - 1), sizeOfFragment.Height * (vertical - 1));
        }

        /// <summary>
        /// Enumerates the live list, so a rebuild triggered by a group event during iteration
        /// invalidates the enumerator.
        /// </summary>
        public IEnumerator<DisplayMonitorPicture> GetEnumerator()
        {
            return DisplayMonitors.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return DisplayMonitors.GetEnumerator();
        }
    }
}
