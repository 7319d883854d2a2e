/*
 * Models one screen of a video wall and converts coordinates and sizes between the whole wall and
 * that screen. A screen learns its wall through Subscribe. The position and size methods then read
 * neighbouring screens' bezels from that collection by 1-based column and row, and read the
 * group's output mode through the collection's own parent. Going from wall to screen, bezels are
 * applied first, then rotation by the mounting angle, then an offset for the screens before this
 * one; going from screen to wall, these steps run in reverse order. ToString and Parse share one
 * comma-separated field layout.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// A screen at a 1-based column and row inside a MultiDisplayMonitorCollection, with an
    /// optional unit tag and a mounting angle added to the inherited size, bezel and resolution.
    /// </summary>
    public class MultiDisplayMonitor : DisplayMonitor
    {
        /// <summary>
        /// Set only by Subscribe and null until then; every coordinate and size method reaches it,
        /// since GetOffsetByMonitorPosition always reads Parent.Parent, so before Subscribe they
        /// throw NullReferenceException.
        /// </summary>
        private MultiDisplayMonitorCollection Parent { get; set; }
        #region Tag, MultiDisplayUnitID
        private MultiDisplayUnitID _Tag { get; set; }
        public MultiDisplayUnitID Tag
        {
            get { return _Tag; }
            // Assigning a non-null tag overwrites Resolution with the tag model's automatic
            // default, so callers that want to keep a resolution must write it again after the
            // tag, as Parse and the collection's MatchTarget do. TagChanged fires on every
            // assignment, null included.
            set
            {
                _Tag = value;
                if (Tag != null)
                {
                    Resolution = Tag.Model.DefaultTypeInAuto();
                }
                if (TagChanged != null)
                {
                    TagChanged(this, Tag);
                }
            }
        }
        /// <summary>
        /// Raised by the Tag setter with the new value; the owning collection forwards it as
        /// InnerTagChanged.
        /// </summary>
        public event EventHandler<MultiDisplayUnitID> TagChanged;
        #endregion
        #region Position, VideoWallPosition, Rotate
        public VideoWallPosition Position { get; set; }
        /// <summary>
        /// Selects the rotation applied to positions and the offset formula; the collection's
        /// Rotate sets it on every screen at once.
        /// </summary>
        public Rotate MountingAngle { get; set; }
        public MultiDisplayMonitor(VideoWallPosition position) : base()
        {
            Position = position;
        }
        public MultiDisplayMonitor(int horizontal, int vertical) : base()
        {
            Position = new VideoWallPosition(horizontal, vertical);
        }
        #endregion
        #region String Fomat
        /// <summary>
        /// Field order is width, height, position, bezel, resolution name, tag. An untagged screen
        /// ends with an empty field, which Parse reads back as no tag.
        /// </summary>
        public override string ToString()
        {
            string tagText = (Tag != null) ? Tag.ToString() : string.Empty;
            return $"{Width},{Height},{Position},{Bezel},{Enum.GetName(typeof(ResolutionType), Resolution)},{tagText}";
        }
        #endregion
        #region ID
        /// <summary>
        /// Throws InvalidOperationException on an untagged screen, so collection code checks Tag
        /// for null before reading ID.
        /// </summary>
        public string ID
        {
            get
            {
                if (Tag == null)
                {
                    throw new InvalidOperationException();
                }
                return Tag.ID;
            }
        }
        #endregion
        #region PositionChanged
        /// <summary>
        /// scale is the size of one whole screen in the caller's units. The bezel-adjusted, rotated
        /// point is added to the negative offset from GetOffsetByMonitorPosition, so the result is
        /// relative to this screen's own origin.
        /// </summary>
        public VideoPosition TransformPositionAsVideoWallToActuallyPosition(VideoPosition position, int scale = 1000)
        {
            var offset = GetOffsetByMonitorPosition(scale);
            var transformedAsMonitorPosition = TransformPositionAsVideoWallToPositionInMonitor(position, scale);
            var horizontal = offset.Horizontal + transformedAsMonitorPosition.Horizontal;
            var vertical = offset.Vertical + transformedAsMonitorPosition.Vertical;
            return new VideoPosition(horizontal, vertical);
        }
        private VideoPosition TransformPositionAsVideoWallToPositionInMonitor(VideoPosition position, int scale)
        {
            return AddBezelToPosition(position, scale).Rotation(MountingAngle);
        }
        /// <summary>
        /// Walks each vertical seam from column 1 up to this screen's column within its row,
        /// applying the left screen's bezel (flag false) and then the right screen's (flag true),
        /// and does the same for horizontal seams down its column. A screen in column 3 crosses
        /// seams 1|2 and 2|3, giving four horizontal calls; column or row 1 leaves that coordinate
        /// as given.
        /// </summary>
        private VideoPosition AddBezelToPosition(VideoPosition position, int scale)
        {
            int horizontal = position.Horizontal;
            int vertical = position.Vertical;
            if (Position.Horizontal != 1)
            {
                int i = 2;
                for (; i <= Position.Horizontal; i++)
                {
                    Bezel prevBezel = Parent[i - 1, Position.Vertical].Bezel;
                    Bezel bezel = Parent[i, Position.Vertical].Bezel;
                    horizontal = prevBezel.AddHorizontalPosition(this, horizontal, false, scale);
                    horizontal = bezel.AddHorizontalPosition(this, horizontal, true, scale);
                }
            }
            if (Position.Vertical != 1)
            {
                int i = 2;
                for (; i <= Position.Vertical; i++)
                {
                    Bezel topBezel = Parent[Position.Horizontal, i - 1].Bezel;
                    Bezel bottomBezel = Parent[Position.Horizontal, i].Bezel;
                    vertical = topBezel.AddVerticalPosition(this, vertical, false, scale);
                    vertical = bottomBezel.AddVerticalPosition(this, vertical, true, scale);
                }
            }
            return new VideoPosition(horizontal, vertical);
        }
        /// <summary>
        /// Subtracts the same offset first, then undoes the rotation and the bezels, so the steps
        /// run in the reverse order of TransformPositionAsVideoWallToActuallyPosition.
        /// </summary>
        public VideoPosition TransformActuallyPositionToPositionAsVideoWall(VideoPosition position, int scale = 1000)
        {
            var offset = GetOffsetByMonitorPosition(scale);
            int horizontal = position.Horizontal - offset.Horizontal;
            int vertical = position.Vertical - offset.Vertical;
            var positionAsMonitor = new VideoPosition(horizontal, vertical);
            return TransformPositionInMonitorToPositionAsVideoWall(positionAsMonitor, scale);
        }
        private VideoPosition TransformPositionInMonitorToPositionAsVideoWall(VideoPosition position, int scale)
        {
            var reversedRotatedPositon = position.ReverseRotation(MountingAngle);
            return RemoveBezelToPosition(reversedRotatedPositon, scale);
        }
        /// <summary>
        /// Same seam walk as AddBezelToPosition, calling the Remove counterparts in the same seam
        /// order and the same left-then-right sequence at each seam.
        /// </summary>
        private VideoPosition RemoveBezelToPosition(VideoPosition position, int scale)
        {
            int horizontal = position.Horizontal;
            int vertical = position.Vertical;
            if (Position.Horizontal != 1)
            {
                int i = 2;
                for (; i <= Position.Horizontal; i++)
                {
                    Bezel prevBezel = Parent[i - 1, Position.Vertical].Bezel;
                    Bezel bezel = Parent[i, Position.Vertical].Bezel;
                    horizontal = prevBezel.RemoveHorizontalPosition(this, horizontal, false, scale);
                    horizontal = bezel.RemoveHorizontalPosition(this, horizontal, true, scale);
                }
            }
            if (Position.Vertical != 1)
            {
                int i = 2;
                for (; i <= Position.Vertical; i++)
                {
                    Bezel topBezel = Parent[Position.Horizontal, i - 1].Bezel;
                    Bezel bottomBezel = Parent[Position.Horizontal, i].Bezel;
                    vertical = topBezel.RemoveVerticalPosition(this, vertical, false, scale);
                    vertical = bottomBezel.RemoveVerticalPosition(this, vertical, true, scale);
                }
            }
            return new VideoPosition(horizontal, vertical);
        }
        #endregion
        #region Subscribe
        public void Subscribe(MultiDisplayMonitorCollection parent)
        {
            Parent = parent;
        }
        #endregion
        #region Size
        /// <summary>
        /// Unlike the position methods, these loop over every seam in the whole row and column, not
        /// just those before this screen, so the result covers the full wall. With a 90 or 270
        /// degree mount the input width and height are swapped first. scale is the size of one
        /// whole screen, as in the position methods.
        /// </summary>
        public VideoSize GetBaseSizeAddedBezel(VideoSize size, int scale = 1000)
        {
            int width = VideoWallCreatorRectangleSizeConverter.IsVerticalMounting(MountingAngle) ? size.Vertical : size.Horizontal;
            int height = VideoWallCreatorRectangleSizeConverter.IsVerticalMounting(MountingAngle) ? size.Horizontal : size.Vertical;
            if (Parent.HorizontalCount != 1)
            {
                int i = 2;
                for (; i <= Parent.HorizontalCount; i++)
                {
                    Bezel prevBezel = Parent[i - 1, Position.Vertical].Bezel;
                    Bezel bezel = Parent[i, Position.Vertical].Bezel;
                    width = prevBezel.AddWidth(this, width, false, scale);
                    width = bezel.AddWidth(this, width, true, scale);
                }
            }
            if (Parent.VerticalCount != 1)
            {
                int i = 2;
                for (; i <= Parent.VerticalCount; i++)
                {
                    Bezel topBezel = Parent[Position.Horizontal, i - 1].Bezel;
                    Bezel bottomBezel = Parent[Position.Horizontal, i].Bezel;
                    height = topBezel.AddHeight(this, height, false, scale);
                    height = bottomBezel.AddHeight(this, height, true, scale);
                }
            }
            return new VideoSize(width, height);
        }
        /// <summary>
        /// Counterpart of GetBaseSizeAddedBezel that takes bezel space out instead of adding it,
        /// with the same axis swap for 90 and 270 degree mounts and the same walk over every seam
        /// of the row and column.
        /// </summary>
        public VideoSize GetBaseSizeRemovedBezel(VideoSize size, int scale = 1000)
        {
            int width = VideoWallCreatorRectangleSizeConverter.IsVerticalMounting(MountingAngle) ? size.Vertical : size.Horizontal;
            int height = VideoWallCreatorRectangleSizeConverter.IsVerticalMounting(MountingAngle) ? size.Horizontal : size.Vertical;
            if (Parent.HorizontalCount != 1)
            {
                int i = 2;
                for (; i <= Parent.HorizontalCount; i++)
                {
                    Bezel prevBezel = Parent[i - 1, Position.Vertical].Bezel;
                    Bezel bezel = Parent[i, Position.Vertical].Bezel;
                    width = prevBezel.RemoveWidth(this, width, false, scale);
                    width = bezel.RemoveWidth(this, width, true, scale);
                }
            }
            if (Parent.VerticalCount != 1)
            {
                int i = 2;
                for (; i <= Parent.VerticalCount; i++)
                {
                    Bezel topBezel = Parent[Position.Horizontal, i - 1].Bezel;
                    Bezel bottomBezel = Parent[Position.Horizontal, i].Bezel;
                    height = topBezel.RemoveHeight(this, height, false, scale);
                    height = bottomBezel.RemoveHeight(this, height, true, scale);
                }
            }
            return new VideoSize(width, height);
        }
        #endregion
        #region Parse
        /// <summary>
        /// Reads the layout ToString writes. Field 0 is the width and field 1 the height; a
        /// non-integer in either becomes 0. Field 2 is the position, and fields 3 to 8 are joined
        /// back into the bezel. Field 9 is the resolution name, matched without regard to case; an
        /// unknown name makes Enum.Parse throw. Fields 10 to 13 form the tag, unless field 10 is
        /// missing or empty. Tag is assigned before Resolution because the Tag setter replaces
        /// Resolution with the model default.
        /// </summary>
        public static MultiDisplayMonitor Parse(string text)
        {
            string[] arr = new string[256];
            StringFormat.GetParameterString(text, ref arr, 0);
            //Width,Height
            int.TryParse(arr[0], out int width);
            int.TryParse(arr[1], out int height);
            //Position
            var position = VideoWallPosition.Parse(arr[2]);
            var monitor = new MultiDisplayMonitor(position);
            //size
            monitor.Width = width;
            monitor.Height = height;
            //bezel
            var bezel = Bezel.Parse(string.Join(",", arr.Skip(3).Take(6)));
            monitor.Bezel = bezel;
            //resolution
            var resolution = (ResolutionType)Enum.Parse(typeof(ResolutionType), arr[9], true);
            //tag
            var multiDisplayUnitID = (string.IsNullOrEmpty(arr[10])) ? null : MultiDisplayUnitID.Parse(string.Join(",", arr[10], arr[11], arr[12], arr[13]));
            //Tag
            monitor.Tag = multiDisplayUnitID;
            //Resolution
            monitor.Resolution = resolution;
            return monitor;
        }
        #endregion
        #region Private Function
        /// <summary>
        /// Returns the distance from the wall origin to this screen's origin as a negative pair, in
        /// whole-screen units of scale. It returns (0, 0) when the group's
        /// OneDisplayOneVideoOutputMode is set, or for an angle no case matches. With scale 1000 at
        /// 0 degrees, a screen at column 3, row 2 gets (-2000, -1000). At 180 degrees on a 4 by 3
        /// wall, the same screen counts the screens after it instead and gets (-1000, -1000).
        /// </summary>
        private VideoPosition GetOffsetByMonitorPosition(int scale = 1000)
        {
            int horizontal = 0;
            int vertical = 0;
            if (Parent.Parent.OneDisplayOneVideoOutputMode)
            {
                return new VideoPosition(horizontal, vertical);
            }
            switch (MountingAngle)
            {
                case Rotate.Deg0:
                    horizontal -= (Position.Horizontal - 1) * scale;
                    vertical -= (Position.Vertical - 1) * scale;
                    break;
                // At 90 degrees the row index drives the horizontal offset and the column index
                // the vertical one.
                case Rotate.Deg90:
                    horizontal -= (Position.Vertical - 1) * scale;
                    vertical -= (Position.Horizontal - 1) * scale;
                    break;
                case Rotate.Deg180:
                    horizontal -= (Parent.HorizontalCount - Position.Horizontal) * scale;
                    vertical -= (Parent.VerticalCount - Position.Vertical) * scale;
                    break;
                case Rotate.Deg270:
                    horizontal -= (Parent.VerticalCount - Position.Vertical) * scale;
                    vertical -= (Position.Horizontal - 1) * scale;
                    break;
            }
            return new VideoPosition(horizontal, vertical);
        }
        #endregion
    }
}
