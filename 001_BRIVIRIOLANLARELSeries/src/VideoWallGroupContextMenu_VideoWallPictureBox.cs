/*
 * Defines the selection data passed from the video wall picture box to the context menu. The event
 * args wrap the chosen positions in a read-only collection that reports whether several are
 * selected, whether all are linked to a unit ID, and whether none are selected. Each position
 * holds a grid position, an optional unit ID and a selection flag that raises SelectChanged
 * whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallSelectChangedEventArgs : EventArgs
    {
        public SelectedVideoWallPictureBoxPositionCollection SelectedID { get; private set; }

        public VideoWallSelectChangedEventArgs(IEnumerable<VideoWallPictureBoxPosition> positions)
        {
            // With null positions, SelectedID stays null, which the menu treats as having no
            // selection.
            if (positions == null)
            {
                return;
            }
            // ToList copies the sequence, so later changes to the source do not alter this
            // collection.
            SelectedID = new SelectedVideoWallPictureBoxPositionCollection(positions.ToList());
        }
    }

    public class SelectedVideoWallPictureBoxPositionCollection : ReadOnlyCollection<VideoWallPictureBoxPosition>
    {
        public SelectedVideoWallPictureBoxPositionCollection(IList<VideoWallPictureBoxPosition> list)
            : base(list)
        {

        }

        /// <summary>複数の位置が選択されているかどうかを取得します。</summary>
        public bool MultiSelect
        {
            get { return 1 < this.Select(s => s.IsSelected).Count(); }
        }

        /// <summary>選択されている位置で、MultiDisplayIDが１つ以上ならばTrueを返します。</summary>
        public bool Linked
        {
            // An empty collection also counts as linked, because Any returns false when there are
            // no elements.
            get { return !this.Any(s => s.ID == null); }
        }

        /// <summary>正しく選択されているかどうか取得します。</summary>
        public bool UnSelected
        {
            get { return this.Count() == 0;
            }
        }
    }


    public class VideoWallPictureBoxPosition
    {
        public VideoWallPosition Position { get; private set; }

        public MultiDisplayUnitID ID { get; private set; }

        public bool IsSelected { get; private set; }

        public event EventHandler<bool> SelectChanged;

        public VideoWallPictureBoxPosition(VideoWallPosition position, MultiDisplayUnitID id)
        {
            Position = position;
            ID = id;
        }

        /// <summary>
        /// Select and ClearSelection raise SelectChanged even when the flag already had that value,
        /// while Reverse always flips it.
        /// </summary>
        public void Select()
        {
            IsSelected = true;
            if (SelectChanged != null)
            {
                SelectChanged(this, IsSelected);
            }
        }

        public void ClearSelection()
        {
            IsSelected = false;
            if (SelectChanged != null)
            {
                SelectChanged(this, IsSelected);
            }
        }

        public void Reverse()
        {
            IsSelected = !IsSelected;
            if (SelectChanged != null)
            {
                SelectChanged(this, IsSelected);
            }
        }
    }
}
