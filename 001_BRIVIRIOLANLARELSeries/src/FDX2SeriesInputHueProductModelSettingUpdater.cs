/*
 * Binds the input hue adjustment: the base updater gets its key, one menu path, the dispatcher, a
 * set-command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputHueProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputHueProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "PICTURE_ADJUSTMENT,INPUT_HUE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PICTURE_ADJUSTMENT,INPUT_HUE"
        };
        /// <summary>
        /// Passes element 0 and element 1, unboxed as int, straight to the hue set command.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             InputHueCommand.CreateSetCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
