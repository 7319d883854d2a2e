using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesCopySettingsController
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        public FDX2SeriesCopySettingsController(FDX2SeriesObject fdx2SeriesObject)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
        }

        /// <summary>
        /// any type DisplayUnit to any type unit = any data type ( logo? pattern? ) copy.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destinations"></param>
        public void Paste(MultiDisplayUnitID source, IEnumerable<MultiDisplayUnitID> destinations)
        {
            // In the emulate mode the source unit first gets all its settings loaded, then the copy
            // runs; otherwise only the copy runs (a connection has already read the whole unit).
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                // The client is looked up by source.ProductID(); a source with no matching client
                // fails here before any copy.
                FDX2SeriesObject.Clients[source.ProductID()].LoadAllSettingToUnit();
            }

            FDX2SeriesObject.Copy(source, destinations);
        }
    }
}
