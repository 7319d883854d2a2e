/*
 * Builds the front controller that matches a video wall configurator's model series.
 */
using System;
using System.Collections.Generic;
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Chooses the controller from the configurator object's runtime type; the LANLAREL check runs
    /// first.
    /// </summary>
    public class IFrontControllerCreator
    {
        public static IFrontController Create(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, VideoWallCreatorRectangleManager manager)
        {
            // Casting to object makes each is test check only the runtime type and ignore any
            // user-defined conversions.
            if ((object)videoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                return new LANLARELSeriesFrontController(unitIDs, videoWallConfiguratorObject, manager);
            }

            if ((object)videoWallConfiguratorObject is FDX2SeriesObject)
            {
                return new FDX2SeriesFrontController(unitIDs, videoWallConfiguratorObject, manager);
            }

            // Any configurator that is neither type throws NotImplementedException.
            throw new NotImplementedException();
        }
    }
}
