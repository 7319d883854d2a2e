/*
 * Binds the bitmap-output setting, passing the base updater its key, one menu path, the
 * dispatcher, a two-int command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesBitmapOutputProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// The static properties are initialized before the first constructor call, so the base
        /// gets filled-in values.
        /// </summary>
        public FDX2SeriesBitmapOutputProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "BITMAP,BITMAP_OUTPUT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "BITMAP,BITMAP_OUTPUT",
        };
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BitmapOutputCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
