/*
 * Keeps one selectable position per monitor cell of a display group and reports selection changes.
 * Setting Group moves the size and tag change subscriptions to the new group and rebuilds the
 * positions. Each rebuild, selection or subscribed change raises SelectChanged with the selected
 * positions. Select toggles one cell and, when MultiSelect is off, first drops the other
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallPictureBoxPositionGroup : IEnumerable<VideoWallPictureBoxPosition>
    {
        MultiDisplayGroup _Group { get; set; }
        public MultiDisplayGroup Group
        {
            get { return _Group; }
            set
            {
                // Handlers must come off while _Group still holds the old group, because the
                // removal reads Group; reordering would leave the old group's events calling
                // InitPictures here.
                RemoveEventHandlerToGroup();
                _Group = value;
                InitPictures();
                RaiseSelectChangedOfResetAction();
                SetEventHandlerToGroup();
            }
        }

        public List<VideoWallPictureBoxPosition> Positions { get; set; }
        public bool MultiSelect { get; set; }

        public ReadOnlyCollection<VideoWallPictureBoxPosition> SelectedCollection
        {
            get
            {
                // Returns null rather than an empty collection when nothing is selected, so
                // SelectChanged listeners must check for null.
                if (!Positions.Any(s => s.IsSelected))
                    return null;

                return new ReadOnlyCollection<VideoWallPictureBoxPosition>(
                    Positions.Where(s => s.IsSelected).ToList());
            }
        }

        /// <summary>
        /// 選択位置変更イベント
        /// </summary>
        public event EventHandler<VideoWallSelectChangedEventArgs> SelectChanged;

        public VideoWallPictureBoxPositionGroup()
        {
            Positions = new List<VideoWallPictureBoxPosition>();
        }

        void SetEventHandlerToGroup()
        {
            // Removing first keeps a repeated call from subscribing the same handlers twice.
            RemoveEventHandlerToGroup();
            if (Group == null) return;

            Group.Monitors.SizeChanged += InitPictures;
            Group.Monitors.InnerTagChanged += InitPictures;
        }

        void RemoveEventHandlerToGroup()
        {
            if (Group == null) return;

            Group.Monitors.SizeChanged -= InitPictures;
            Group.Monitors.InnerTagChanged -= InitPictures;
        }

        void InitPictures(object sender, EventArgs e)
        {
            InitPictures();
            RaiseSelectChangedOfResetAction();
        }

        void InitPictures()
        {
            // With no group, Positions is left as it was rather than cleared.
            if (Group == null) return;
            Positions.Clear();

            // Cells are added column by column with 1-based indices: a 2 by 2 group yields (1,1),
            // (1,2), (2,1), (2,2), each carrying its monitor's Tag.
            for (int hi = 1; hi <= Group.Horizontal; hi++)
            {
                for (int vi = 1; vi <= Group.Vertical; vi++)
                {
                    Positions.Add(new VideoWallPictureBoxPosition(new VideoWallPosition(hi, vi), Group.Monitors[hi, vi].Tag));
                }
            }
        }

        public void Select(VideoWallPosition position)
        {
            // Single-select example: with A selected, selecting B clears A then toggles B on;
            // selecting A again toggles only A off, since clearing is skipped for an already
            // selected cell.
            IfNeedClearSelectionAll(position);
            Reverse(position);

            RaiseSelectChangedOfResetAction();
        }

        public void SelectAll()
        {
            foreach (var item in Positions)
            {
                item.Select();
            }

            RaiseSelectChangedOfResetAction();
        }

        void Reverse(VideoWallPosition position)
        {
            foreach (var item in Positions)
            {
                if (item.Position.Equals(position))
                    item.Reverse();
            }
        }

        private void IfNeedClearSelectionAll(VideoWallPosition position)
        {
            // Search throws KeyNotFoundException for a position not in Positions, so Select on an
            // unknown cell fails before any selection changes.
            if (Search(position).IsSelected)
                return;

            if (!MultiSelect)
                ClearSelectionAll();
        }

        void ClearSelectionAll()
        {
            foreach (var item in Positions)
            {
                item.ClearSelection();
            }
        }

        public IEnumerator<VideoWallPictureBoxPosition> GetEnumerator()
        {
            return Positions.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Positions.GetEnumerator();
        }

        VideoWallPictureBoxPosition Search(VideoWallPosition position)
        {
            if (!Positions.Any(s => s.Position.Equals(position)))
                throw new KeyNotFoundException();
            return Positions.Where(s => s.Position.Equals(position)).First();
        }

        /// <summary>
        /// Both overloads discard their arguments and only raise SelectChanged.
        /// </summary>
        void RaiseSelectChanged(object sender, MultiDisplayUnitID id)
        {
            RaiseSelectChangedOfResetAction();
        }

        void RaiseSelectChanged(object sender, bool isSelect)
        {
            RaiseSelectChangedOfResetAction();
        }

        void RaiseSelectChangedOfResetAction()
        {
            if (SelectChanged != null)
                SelectChanged(this, new VideoWallSelectChangedEventArgs(SelectedCollection));
        }
    }
}
