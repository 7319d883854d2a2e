/*
 * Validates a requested video rectangle for one display unit against fixed bounds, sends it to the
 * unit when the application runs in synchronize mode, and then publishes the new position and size
 * through the dispatcher. Update is the entry point. It rejects out-of-range input with
 * ArgumentException before anything is sent. A failed send throws IOException before any dispatch
 * happens. The dispatcher and client group both come from the configurator object passed to the
 * constructor.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesVideoPositionAndVideoSizeCommand2 : IVideoPositionAndVideoSizeCommand2
    {
        private Dispatcher Dispatcher { get; set; }

        private BRIVIRIO.IO.ProductModelClientGroup Clients { get; set; }

        public VideoPosition MaximumVideoPosition
        {
            get
            {
                // Each getter builds a new value on every call. Positions may range from -20000 to
                // 20000 on both axes, and the validators below accept both ends.
                return new VideoPosition(20000, 20000);
            }
        }

        public VideoSize MaximumVideoSize
        {
            get
            {
                return new VideoSize(20000, 20000);
            }
        }

        public VideoPosition MinimumVideoPosition
        {
            get
            {
                return new VideoPosition(-20000, -20000);
            }
        }

        public VideoSize MinimumVideoSize
        {
            get
            {
                // Sizes have a floor of 200 per axis, so a size of (150, 300) fails
                // ValidateVideoSize on the horizontal check.
                return new VideoSize(200, 200);
            }
        }

        public LANLARELSeriesVideoPositionAndVideoSizeCommand2(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            Dispatcher = videoWallConfiguratorObject.Dispatcher;
            Clients = videoWallConfiguratorObject.Clients;
        }

        public void Update(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            if (!ValidateVideoRectangle(position, size))
            {
                throw new ArgumentException();
            }

            // Sending comes before dispatching, so a failed send throws before the dispatcher
            // hears of the new values.
            SendToUnit(id, size, position);
            Dispatch(id, size, position);
        }

        public void SendToUnit(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            // Outside synchronize mode nothing is sent and no exception is raised. In synchronize
            // mode, a reply whose IsSuccess is false becomes an IOException.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize
                && !Clients.SendToUnit(id.ID, IO.VideoWallZoomAndPositionCommand.CreateSetCommand(size, position)).IsSuccess)
            {
                throw new System.IO.IOException();
            }
        }

        public void SendToUnit(string productID, VideoSize size, VideoPosition position)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize
                && !Clients.SendToUnit(productID, IO.VideoWallZoomAndPositionCommand.CreateSetCommand(size, position)).IsSuccess)
            {
                throw new System.IO.IOException();
            }
        }

        private void Dispatch(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            // Two separate messages are dispatched, position first. Each is addressed by a path
            // built from the unit ID, the video wall menu ID and the item ID.
            DispatchVideoPosition(id, position);
            DispatchVideoSize(id, size);
        }

        private void DispatchVideoPosition(MultiDisplayUnitID id, VideoPosition position)
        {
            var apiData = new APIData(
                BRIVIRIOAsidePath.CreatePath(
                    id.ID,
                    ProductModelMenu.VideoWall.ToID(),
                    VideoWallMenu.VideoPosition.ToID()),
                position);
            Dispatcher.Dispatch(apiData);
        }

        private void DispatchVideoSize(MultiDisplayUnitID id, VideoSize size)
        {
            var apiData = new APIData(
                BRIVIRIOAsidePath.CreatePath(
                    id.ID,
                    ProductModelMenu.VideoWall.ToID(),
                    VideoWallMenu.VideoSize.ToID()),
                size);
            Dispatcher.Dispatch(apiData);
        }

        private bool ValidateVideoRectangle(VideoPosition outputPosition, VideoSize outputSize)
        {
            if(!ValidateVideoPosition(outputPosition))
            {
                return false;
            }

            if(!ValidateVideoSize(outputSize))
            {
                return false;
            }
            return true;
        }

        public bool ValidateVideoPosition(VideoPosition outputPosition)
        {
            // The comparisons are strict, so values exactly at a bound pass. For example, a
            // horizontal position of -20000 is accepted and -20001 is rejected.
            if(outputPosition.Horizontal < MinimumVideoPosition.Horizontal
                || MaximumVideoPosition.Horizontal < outputPosition.Horizontal)
            {
                return false;
            }

            if(outputPosition.Vertical < MinimumVideoPosition.Vertical
                || MaximumVideoPosition.Vertical < outputPosition.Vertical)
            {
                return false;
            }

            return true;
        }

        public bool ValidateVideoSize(VideoSize outputSize)
        {
            if(outputSize.Horizontal < MinimumVideoSize.Horizontal
                || MaximumVideoSize.Horizontal < outputSize.Horizontal)
            {
                return false;
            }

            if(outputSize.Vertical < MinimumVideoSize.Vertical
                || MaximumVideoSize.Vertical < outputSize.Vertical)
            {
                return false;
            }

            return true;
        }
    }
}
