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
        /// Expects the output number at index 0, then a VideoSize and a VideoPosition; only the
        /// command class differs from the other position updater.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => VideoWallZoomAndPositionCommand2.CreateSetCommand((int)s[0], (VideoSize)s[1], (VideoPosition)s[2])
                                                ;
        /// <summary>
        /// The defaults match InitFunc's order: size 100 by 100, then position 0, 0.
        /// </summary>
        static object[] InitDefaultValues { set; get; } = new object[] { new VideoSize(100, 100) , new VideoPosition(0 , 0) };
    }
}
