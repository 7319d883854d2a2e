using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlBoardClient
    {
        private string ProductID { get; set; }
        private string Version { get; set; } = "1.00";
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlBoardClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);

            if (fDX2SeriesObject.ProductModelUnits.Count() < 1)
                return;

            Version = fDX2SeriesObject.ProductModelUnits.First().Version;
        }

        /// <summary>
        /// Reads the board fitted in each input, output and audio slot, in that order, and returns
        /// false at the first failed read.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetInputBoard())
                return false;

            if (!GetOutputBoard())
                return false;

            if (!GetAudioBoard())
                return false;

            return true;
        }

        /// <summary>
        /// Each getter refreshes every value of one setting from the unit identified by ProductID
        /// and reports whether that succeeded.
        /// </summary>
        public bool GetInputBoard()
        {
            return QueryCreator.GetQuery("BOARD,INPUT_BOARD")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOutputBoard()
        {
            return QueryCreator.GetQuery("BOARD,OUTPUT_BOARD")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetAudioBoard()
        {
            if (!IsAudioBoardUsed())
                return true;

            return QueryCreator.GetQuery("BOARD,AUDIO_BOARD")
                               .UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// The audio slot is read only above version 1.02, as the audio board settings are.
        /// </summary>
        private bool IsAudioBoardUsed()
            => VersionHelper.ConvertValue(Version) > 1.02;
    }
}
