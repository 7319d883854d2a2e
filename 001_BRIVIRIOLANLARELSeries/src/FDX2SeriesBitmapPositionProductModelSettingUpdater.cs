using BRIVIRIO.IO;
using BRIVIRIO.MultiAsideFramework.ProductModels;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Binds the bitmap position setting. The command takes two ints, element 0 then element 1, and
    /// both must be boxed ints or the cast throws.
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
             BitmapPositionCommand.CreateSendCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// When no value has been set, the position defaults to the boxed int 0.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
