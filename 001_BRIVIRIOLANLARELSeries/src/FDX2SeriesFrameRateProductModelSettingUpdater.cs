/*
 * Binds the EDID frame-rate setting: the base updater gets its key, one menu path, the dispatcher,
 * a command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesFrameRateProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesFrameRateProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "EDID,FRAME_RATE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "EDID,FRAME_RATE"
        };
        /// <summary>
        /// Forwards element 0 then element 1, both unboxed as int; other types throw
        /// InvalidCastException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             FrameRateCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
