/*
 * Binds the input saturation adjustment: the base updater receives its key, one menu path, the
 * dispatcher, a set-command builder and a default of 100.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputSaturationProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputSaturationProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "PICTURE_ADJUSTMENT,INPUT_SATURATION";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PICTURE_ADJUSTMENT,INPUT_SATURATION"
        };
        /// <summary>
        /// Both elements must be boxed ints; a null or other type throws before any command text is
        /// built.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             InputSaturationCommand.CreateSetCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            100
        };
    }
}
