/*
 * Picks the context menu controller that matches the runtime type of the configurator object,
 * checking the LANLAREL series first and then FDX2. The panel is cast to the matching panel type,
 * so a mismatched panel throws InvalidCastException.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class IVideoWallGroupContextMenuControllerCreator
    {
        public static IVideoWallGroupContextMenuController Create(IVideoWallGroupContextMenuStrip contextMenuStrip, IVideoWallPanel videoWallPanel, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            if (videoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                return new LANLARELSeriesVideoWallGroupContextMenuController(contextMenuStrip, (LANLARELSeriesVideoWallPanel)videoWallPanel, (LANLARELSeriesMultiObject)videoWallConfiguratorObject);
            }
            if (videoWallConfiguratorObject is FDX2SeriesObject)
            {
                return new FDX2SeriesVideoWallGroupContextMenuController(contextMenuStrip, (FDX2SeriesVideoWallPanel)videoWallPanel, (FDX2SeriesObject)videoWallConfiguratorObject);
            }
            // Reached for a null object or any other configurator type.
            throw new NotImplementedException();
        }
    }
}
