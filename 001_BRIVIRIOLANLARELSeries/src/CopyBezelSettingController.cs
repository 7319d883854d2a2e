/*
 * Copies one monitor's physical size, resolution and bezel onto a set of other monitors and then
 * recomputes the layout of the group. The public Paste creates a rectangle updater for the given
 * group and copies the values onto each destination in turn. It calls Update only after all copies
 * are done, so the layout is recalculated once rather than once per monitor.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 枠情報のコピー＆ペーストを行うクラス
    /// </summary>
    public class CopyBezelSettingController
    {
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private VideoWallCreatorRectangleUpdater Updater { get; set; }

        public CopyBezelSettingController(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
        }

        public void Paste(MultiDisplayGroup group, MultiDisplayMonitor source, IEnumerable<MultiDisplayMonitor> destinations)
        {
            // A new updater is made on each public call, bound to this group; Update depends on it
            // having been set here first.
            Updater = new VideoWallCreatorRectangleUpdater(group, this.VideoWallConfiguratorObject);
            this.Paste(source, destinations);
            Update(group);
        }

        private void Paste(MultiDisplayMonitor source, IEnumerable<MultiDisplayMonitor> destinations)
        {
            foreach (var destination in destinations)
            {
                Paste(source, destination);
            }
        }

        private void Paste(MultiDisplayMonitor source, MultiDisplayMonitor destination)
        {
            destination.Height = source.Height;
            destination.Width = source.Width;
            destination.Resolution = source.Resolution;
            var top = source.Bezel.Top;
            var bottom = source.Bezel.Bottom;
            var left = source.Bezel.Left;
            var right = source.Bezel.Right;
            var type = source.Bezel.Type;
            var used = source.Bezel.IsUsed;
            // Each destination gets its own newly built Bezel filled from the source's values, so
            // editing one monitor's bezel later does not change the source or other destinations.
            // IsUsed is not among the constructor arguments, so it is copied separately.
            destination.Bezel = new Bezel(top, bottom, left, right, type);
            destination.Bezel.IsUsed = used;
        }

        private void Update(MultiDisplayGroup group)
        {
            Updater.SetPositionAndSizeKeepSeeming(group.UnitIDs);
        }
    }
}
