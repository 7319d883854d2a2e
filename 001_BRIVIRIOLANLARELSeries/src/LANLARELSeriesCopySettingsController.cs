using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesCopySettingsController
    {
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        public LANLARELSeriesCopySettingsController(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.LANLARELSeriesObject = lanlarelSeriesObject;
        }

        /// <summary>
        /// any type DisplayUnit to any type unit = any data type ( logo? pattern? ) copy.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destinations"></param>
        public void Paste(MultiDisplayUnitID source, IEnumerable<MultiDisplayUnitID> destinations)
        {
            // When synchronized with the units, the source unit first gets all its settings
            // loaded, then the copy runs; when editing locally only the copy runs.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The client is looked up by source.ID; a source with no matching client fails
                // here before any copy.
                LANLARELSeriesObject.Clients[source.ID].LoadAllSettingToUnit();
            }

            LANLARELSeriesObject.Copy(source, destinations);
        }
    }
}
