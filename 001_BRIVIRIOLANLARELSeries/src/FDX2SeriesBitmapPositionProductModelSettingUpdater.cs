using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Binds the bitmap position setting. Element 0 is the output and element 1 a BitmapPosition;
    /// setting all bitmaps of the output sends its first entry.
    /// </summary>
    internal class FDX2SeriesBitmapPositionProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesBitmapPositionProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "BITMAP,POSITION";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "BITMAP,POSITION",
        };
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BitmapPositionCommand.CreateSendCommand((int)s[0], ((BitmapPosition)s[1])[0]);
        /// <summary>
        /// Position 0 (center) for every bitmap of the output.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            BitmapPosition.Empty
        };
    }
}
