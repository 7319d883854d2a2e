/*
 * Binds the input brightness adjustment: the base updater gets its key, one menu path, the
 * dispatcher, a set-command builder and a default of 100.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputBrightnessProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputBrightnessProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS"
        };
        /// <summary>
        /// Elements 0 and 1 are unboxed as int; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             InputBrightnessCommand.CreateSetCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// A boxed int, set once per type.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            100
        };
    }
}
