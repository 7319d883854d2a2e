/*
 * Copies the output resolution stored on a LANLAREL unit into the group monitor keyed by the same
 * product ID.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesMultiDisplayGroupMonitorUpdater
    {
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        public LANLARELSeriesMultiDisplayGroupMonitorUpdater(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
        }


        /// <summary>
        /// モニターのビデオ出力のデータからUnit側のデータを取得し、Monitor値を書き換えます。
        /// </summary>
        public void ApplyOutputResolutionToMonitor(MultiDisplayGroup group, string productID)
        {
            // Only path index 1 is read, and the monitor is found by product ID alone, whereas the
            // FDX2 variant uses the unit ID with its channel.
            string path = OutputTimingMenu.OutputResolution.ToPath(productID, 1);

            ProductModelUnit productModelUnit = LANLARELSeriesObject.ProductModelUnits[productID];

            Resolution resolution = (Resolution)productModelUnit.GetValue(path);

            // Auto becomes the model's DefaultResolutionByAuto; other types pass through
            // unchanged.
            ResolutionType realResolution = (resolution.Type == ResolutionType.Auto) ? productModelUnit.ProductModel.DefaultResolutionByAuto() : resolution.Type;

            group.Monitors.Search(productID).Resolution = realResolution;
        }

        
    }
}
