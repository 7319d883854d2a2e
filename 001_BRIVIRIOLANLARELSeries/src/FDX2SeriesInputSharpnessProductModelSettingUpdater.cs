/*
 * Binds the input sharpness adjustment: the base updater receives its key, one menu path, the
 * dispatcher, a set-command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputSharpnessProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputSharpnessProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "PICTURE_ADJUSTMENT,INPUT_SHARPNESS";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PICTURE_ADJUSTMENT,INPUT_SHARPNESS"
        };
        /// <summary>
        /// Element 0 then element 1, unboxed as int, go to the sharpness set command in that order.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             InputSharpnessCommand.CreateSetCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
