/*
 * Binds the EDID deep-colour setting: the base updater gets its key, one menu path, the
 * dispatcher, a two-int command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesDeepColorInputProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesDeepColorInputProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "EDID,DEEP_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "EDID,DEEP_COLOR"
        };
        /// <summary>
        /// Both elements are unboxed as int, so a boxed long or a null element throws rather than
        /// converting.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             DeepColorInputCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
