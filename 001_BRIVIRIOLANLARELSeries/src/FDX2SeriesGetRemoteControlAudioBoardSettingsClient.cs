/*
 * Refreshes two audio-board settings from the unit named by ProductID, using queries that
 * ProductModelSettingQueryCreator looks up by key. These fetches run only when the first
 * product-model unit's version passes a threshold. Otherwise each fetch reports success without
 * contacting the unit.
 */
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlAudioBoardSettingsClient
    {
        private string ProductID { get; set; }
        /// <summary>
        /// Stays at 1.00 when the object has no product-model units, because the constructor
        /// returns before it reads a version.
        /// </summary>
        private string Version { get; set; } = "1.00";
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlAudioBoardSettingsClient (FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);

            if (fDX2SeriesObject.ProductModelUnits.Count() < 1) 
                return;

            Version = fDX2SeriesObject.ProductModelUnits.First().Version;
        }

        public bool GetStatusFromUnit()
        {
            // Stops at the first failed fetch, so after a lip-sync failure de-embedded audio is
            // never requested.
            if (!GetOutputLipSync())
                return false;

            if (!GetAudioDeEmbedded())
                return false;

            return true;
        }

        public bool GetOutputLipSync()
        {
            // Below the version threshold the query is skipped and reported as success, so
            // GetStatusFromUnit can still go on.
            if (!IsAudioBoardUsed())
                return true;

            return QueryCreator.GetQuery("AUDIO_BOARD,OUTPUT_LIP_SYNC")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetAudioDeEmbedded()
        {
            if (!IsAudioBoardUsed())
                return true;

            return QueryCreator.GetQuery("AUDIO_BOARD,AUDIO_DE-EMBEDDED")
                               .UpdateValueAllFromUnit(ProductID);
        }

        private bool IsAudioBoardUsed()
            => VersionHelper.ConvertValue(Version) > 1.02;
    }
}
