/*
 * Configures the shared updater base for output image size and position, using a key and menu path
 * that the Position2 updater also uses, a zoom-and-position set-command builder, and a two-element
 * default array holding a size and a position.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputPositionProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputPositionProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        /// <summary>
        /// The key and the menu path are the same comma-joined, two-segment string.
        /// </summary>
        static string InitKey { set; get; } = "OUTPUT_IMAGE,IMAGE_POSITION";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_IMAGE,IMAGE_POSITION" };
        /// <summary>
        /// Expects the output number at index 0, then a VideoSize and a VideoPosition, in that order;
        /// swapping them throws InvalidCastException.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => VideoWallZoomAndPositionCommand.CreateSetCommand((int)s[0], (VideoSize)s[1], (VideoPosition)s[2])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { new VideoSize(100, 100) , new VideoPosition(0 , 0) };
    }
}
