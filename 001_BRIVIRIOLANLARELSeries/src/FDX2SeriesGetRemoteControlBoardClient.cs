/*
 * Refreshes the board fitted in each slot of an FDX2 unit from the unit through setting queries.
 * Reads go in a fixed order: input, output, then audio boards. The first failure stops the
 * sequence.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlBoardClient
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// The product ID names the unit for every UpdateValueAllFromUnit call. The queries are
        /// built over the same FDX2 object.
        /// </summary>
        public FDX2SeriesGetRemoteControlBoardClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            FDX2SeriesObject = fDX2SeriesObject;
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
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
            // When the unit uses no audio board there is nothing to read, and this counts as
            // success, so GetStatusFromUnit can still return true.
            if (!FDX2SeriesObject.IsAudioBoardUsed())
                return true;

            return QueryCreator.GetQuery("BOARD,AUDIO_BOARD")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
