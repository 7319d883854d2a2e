namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlPresetMemoryClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlPresetMemoryClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the crosspoint held by every preset memory; the preset names are not read here.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            return GetEditCrossPoint();
        }

        public bool GetEditCrossPoint()
        {
            return QueryCreator.GetQuery("PRESET_MEMORY,EDIT_CROSS_POINT")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
