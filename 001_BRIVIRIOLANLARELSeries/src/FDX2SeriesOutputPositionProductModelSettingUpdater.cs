using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Updater for image zoom and position. It shares its key with
    /// FDX2SeriesOutputPosition2ProductModelSettingUpdater.
    /// </summary>
    class FDX2SeriesOutputPositionProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputPositionProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "OUTPUT_IMAGE,IMAGE_POSITION";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_IMAGE,IMAGE_POSITION" };
        /// <summary>
        /// Expects a VideoSize at index 0 and a VideoPosition at index 1, in that order; swapping
        /// them throws InvalidCastException.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => VideoWallZoomAndPositionCommand.CreateSetCommand((VideoSize)s[0], (VideoPosition)s[1])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { new VideoSize(100, 100) , new VideoPosition(0 , 0) };
    }
}
