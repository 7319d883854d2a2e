namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads an FDX2 output's picture position, size and resolution from the OUTPUT_IMAGE menu of
    /// the unit that owns the output; the unit ID carries the product ID and the output channel.
    /// </summary>
    public class FDX2SeriesVideoWallMenuQueryService : IVideoWallMenuQueryService
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        public FDX2SeriesVideoWallMenuQueryService(FDX2SeriesObject fdx2SeriesObject)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
        }

        public VideoPosition GetVideoHVPosition(MultiDisplayUnitID unitID)
        {
            return (VideoPosition)GetValue(unitID, "IMAGE_POSITION");
        }

        public VideoSize GetVideoHVSize(MultiDisplayUnitID unitID)
        {
            return (VideoSize)GetValue(unitID, "IMAGE_SIZE");
        }

        public FDXResolution GetOutputResolution(MultiDisplayUnitID unitID)
        {
            return (FDXResolution)GetValue(unitID, "RESOLUTION");
        }

        private object GetValue(MultiDisplayUnitID unitID, string menu)
        {
            string productID = unitID.IDToProductIDInFDX2Series();
            int channel = unitID.IDTOutputChannelInFDX2Series();
            var path = BRIVIRIOAsidePath.CreatePath(productID, "OUTPUT_IMAGE", menu, channel.ToString());
            return this.FDX2SeriesObject.ProductModelUnits[productID].GetValue(path);
        }
    }
}
