/*
 * Reads eight picture adjustment settings of one unit: brightness, gamma and contrast for the
 * output, then sharpness, brightness, contrast, hue and saturation for the inputs. Each getter
 * runs one query keyed by PICTURE_ADJUSTMENT and the item name for the stored product ID, and
 * GetStatusFromUnit chains them. The five input items use the same keys that
 * FDX2SeriesInputPictureAdjustmentCopy copies and the list panel shows.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlPictureAdjustmentClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlPictureAdjustmentClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            // One creator, built here, serves all eight getters.
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the output adjustments, then the input adjustments, and returns false at the first
        /// failed read, leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetOutputBrightness())
                return false;

            if (!GetOutputGamma())
                return false;

            if (!GetOutputContrast())
                return false;

            // Example: a failed output contrast read leaves all five input adjustments unread.
            if (!GetInputSharpness())
                return false;

            if (!GetInputBrightness())
                return false;

            if (!GetInputContrast())
                return false;

            if (!GetInputHue())
                return false;

            if (!GetInputSaturation())
                return false;

            // True only when all eight reads returned true; a false result gives no hint of which
            // read failed.
            return true;
        }

        public bool GetOutputBrightness()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOutputGamma()
        {
            // Gamma is read only for the output; this client has no input gamma item.
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_GAMMA")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOutputContrast()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetInputSharpness()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_SHARPNESS")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetInputBrightness()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetInputContrast()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_CONTRAST")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetInputHue()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_HUE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetInputSaturation()
        {
            return QueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_SATURATION")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
