/*
 * Applies a new image size and position to one output channel of an FDX2-series unit. Update first
 * checks both values against ranges derived from Scale. It then asks the two validators whether
 * the unit model already holds exactly these values. Only if not does it send a set command to the
 * unit and then dispatch the new position and size into the model. The command format depends on
 * whether 12SDI is in use. Sending happens only in synchronize mode, but dispatching does not
 * depend on the mode.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoPositionAndVideoSizeCommand2 : IVideoPositionAndVideoSizeCommand2
    {
        private Dispatcher Dispatcher { get; set; }
        private ProductModelClientGroup Clients { get; set; }
        private FDX2SeriesSetEqualsValueImagePositionValidater ImagePositionValidater { get; set; }
        private FDX2SeriesSetEqualsValueImageSizeValidater ImageSizeValidater { get; set; }
        /// <summary>
        /// These bounds are recomputed from the current Scale on every read and match the checks in
        /// ValidateVideoPosition and ValidateVideoSize.
        /// </summary>
        public VideoPosition MaximumVideoPosition => new VideoPosition(20 * Scale, 20 * Scale);
        public VideoSize MaximumVideoSize => new VideoSize(20 * Scale, 20 * Scale);

        public VideoPosition MinimumVideoPosition => new VideoPosition(-20 * Scale, -20 * Scale);
        public VideoSize MinimumVideoSize => new VideoSize(Scale / 5, Scale / 5);

        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// This starts at 1000, and the constructor always replaces it with the value from
        /// ProductRectangleScale.GetScale.
        /// </summary>
        public int Scale { get; private set; } = 1000;

        public FDX2SeriesVideoPositionAndVideoSizeCommand2(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            Dispatcher = videoWallConfiguratorObject.Dispatcher;
            Clients = videoWallConfiguratorObject.Clients;
            ImagePositionValidater = new FDX2SeriesSetEqualsValueImagePositionValidater(videoWallConfiguratorObject);
            ImageSizeValidater = new FDX2SeriesSetEqualsValueImageSizeValidater(videoWallConfiguratorObject);
            Scale = ProductRectangleScale.GetScale(videoWallConfiguratorObject);
            // This throws InvalidCastException if the configurator is not an FDX2SeriesObject; the
            // validators created above read the same object.
            FDX2SeriesObject = (FDX2SeriesObject)(object)videoWallConfiguratorObject;
        }

        public void Update(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            if (!ValidateVideoRectangle(position, size))
            {
                // Out-of-range input is rejected before anything is sent or dispatched.
                throw new ArgumentException();
            }

            if (IsSetEqualsValue(id, position, size))
            {
                // When both stored values already match, neither the unit nor the model is
                // touched.
                return;
            }

            // Outside synchronize mode this returns without sending, and the dispatch below still
            // runs. A failed send throws IOException, which skips the dispatch.
            SendToUnit(id, size, position);

            Dispatch(id, size, position);
        }

        public void SendToUnit(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            var pgOutCh = FDX2SeriesMultiDisplayIDExtension.IDTOutputChannelInFDX2Series(id);
            var unitName = id.ProductID();
            
            var command = GetSendCommand(pgOutCh, size, position);
            if (!Clients.SendToUnit(unitName, command).IsSuccess)
            {
                throw new IOException();
            }
        }

        private void Dispatch(MultiDisplayUnitID id, VideoSize size, VideoPosition position)
        {
            // Position is dispatched before size. Each goes to its own path under OUTPUT_IMAGE,
            // keyed by unit name and output channel.
            DispatchVideoPosition(id, position);
            DispatchVideoSize(id, size);
        }

        private void DispatchVideoPosition(MultiDisplayUnitID id, VideoPosition position)
        {
            var unitName = id.ProductID();
            var pgOutCh = FDX2SeriesMultiDisplayIDExtension.IDTOutputChannelInFDX2Series(id);
            var imagePositionPath = BRIVIRIOAsidePath.CreatePath(new string[] { unitName, "OUTPUT_IMAGE", "IMAGE_POSITION", (pgOutCh).ToString() });
            var videoPosition = new APIData(imagePositionPath, position);
            Dispatcher.Dispatch(videoPosition);
        }

        private void DispatchVideoSize(MultiDisplayUnitID id, VideoSize size)
        {
            var unitName = id.ProductID();
            var pgOutCh = FDX2SeriesMultiDisplayIDExtension.IDTOutputChannelInFDX2Series(id);
            
            var imageSizePath = BRIVIRIOAsidePath.CreatePath(new string[] { unitName, "OUTPUT_IMAGE", "IMAGE_SIZE", (pgOutCh).ToString() });
            var videoSize = new APIData(imageSizePath, size);
            Dispatcher.Dispatch(videoSize);
        }

        private bool ValidateVideoRectangle(VideoPosition outputPosition, VideoSize outputSize)
        {
            if (!ValidateVideoPosition(outputPosition))
            {
                return false;
            }
            if (!ValidateVideoSize(outputSize))
            {
                return false;
            }
            return true;
        }

        public bool ValidateVideoPosition(VideoPosition outputPosition)
        {
            // With Scale 1000, both axes accept -20000 through 20000 inclusive, and 20001 fails.
            if (outputPosition.Horizontal < -20 * Scale || 20 * Scale < outputPosition.Horizontal)
            {
                return false;
            }
            if (outputPosition.Vertical < -20 * Scale || 20 * Scale < outputPosition.Vertical)
            {
                return false;
            }
            return true;
        }

        /// <remarks>
        /// ズームなので負の値は使用しないはず・・・。
        /// </remarks>
        public bool ValidateVideoSize(VideoSize outputSize)
        {
            // Scale / 5 is integer division. Scale 1000 gives a minimum of 200, so sizes from 200
            // through 20000 pass on both axes.
            if (outputSize.Horizontal < Scale / 5 || 20 * Scale < outputSize.Horizontal)
            {
                return false;
            }
            if (outputSize.Vertical < Scale / 5 || 20 * Scale < outputSize.Vertical)
            {
                return false;
            }
            return true;
        }

        private bool IsSetEqualsValue(MultiDisplayUnitID id, VideoPosition position, VideoSize size)
        {
            var posResult = IsSetEqualsValueImagePosition(id, position);
            // Both validators are called before the results are combined, so both reads happen
            // even when the first value already differs.
            var sizeResult = IsSetEqualsValueImageSize(id, size);

            return posResult && sizeResult;
        }

        private bool IsSetEqualsValueImagePosition(MultiDisplayUnitID id, VideoPosition position)
        {
            return ImagePositionValidater.IsSetEqualsValue(id, position);
        }

        private bool IsSetEqualsValueImageSize(MultiDisplayUnitID id, VideoSize size)
        {
            return ImageSizeValidater.IsSetEqualsValue(id, size);
        }

        private string GetSendCommand(int outputChannel, VideoSize size, VideoPosition position)
        {
            // When 12SDI is in use the second command format is built; otherwise the first one is.
            if (FDX2SeriesObject.Is12SDIUsed())
            {
                return VideoWallZoomAndPositionCommand2.CreateSetCommand(outputChannel, size, position);
            }
            else
            {
                return VideoWallZoomAndPositionCommand.CreateSetCommand(outputChannel, size, position);
            }
        }
    }
}
