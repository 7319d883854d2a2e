/*
 * Copies the resolution an FDX2 unit really outputs on one channel into the matching monitor entry
 * of a multi-display group, so the group shows the unit's stored setting.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesMultiDisplayGroupMonitorUpdater
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }


        public FDX2SeriesMultiDisplayGroupMonitorUpdater(FDX2SeriesObject fdx2SeriesObject)
        {
            FDX2SeriesObject = fdx2SeriesObject;
        }


        /// <summary>
        /// モニターのビデオ出力のデータからUnit側のデータを取得し、Monitor値を書き換えます。
        /// </summary>
        public void ApplyOutputResolutionToMonitor(MultiDisplayGroup group, MultiDisplayUnitID multiDisplayUnitID)
        {
            string productID = multiDisplayUnitID.IDToProductIDInFDX2Series();
            int channel = multiDisplayUnitID.IDTOutputChannelInFDX2Series();
            // The path segments are the product ID, OUTPUT_IMAGE, RESOLUTION and the channel as
            // text; channel 2 gives productID, OUTPUT_IMAGE, RESOLUTION, "2".
            var outputResolutionPath = BRIVIRIOAsidePath.CreatePath(new[] { productID, "OUTPUT_IMAGE", "RESOLUTION", channel.ToString() });

            ProductModelUnit productModelUnit = FDX2SeriesObject.ProductModelUnits[productID];

            Resolution resolution = (Resolution)productModelUnit.GetValue(outputResolutionPath);

            // Auto is replaced by the product model's DefaultResolutionByAuto; any other type is
            // stored unchanged.
            ResolutionType realResolution = (resolution.Type == ResolutionType.Auto) ? productModelUnit.ProductModel.DefaultResolutionByAuto() : resolution.Type;

            // The monitor is found by the full unit ID, not by the product ID.
            group.Monitors.Search(multiDisplayUnitID.ID).Resolution = realResolution;
        }


    }
}
