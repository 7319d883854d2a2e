using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Uses the same key and menu path as FDX2SeriesOutputPositionProductModelSettingUpdater, but
    /// builds the command with VideoWallZoomAndPositionCommand2.
    /// </summary>
    class FDX2SeriesOutputPosition2ProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputPosition2ProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "OUTPUT_IMAGE,IMAGE_POSITION";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_IMAGE,IMAGE_POSITION" };
        /// <summary>
        /// Expects a VideoSize at index 0 and a VideoPosition at index 1; only the command class
        /// differs from the other position updater.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => VideoWallZoomAndPositionCommand2.CreateSetCommand((VideoSize)s[0], (VideoPosition)s[1])
                                                ;
        /// <summary>
        /// The defaults match InitFunc's order: size 100 by 100, then position 0, 0.
        /// </summary>
        static object[] InitDefaultValues { set; get; } = new object[] { new VideoSize(100, 100) , new VideoPosition(0 , 0) };
    }
}
