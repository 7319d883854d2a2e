/*
 * Binds the input-image aspect setting: the base updater gets its key, one menu path, the
 * dispatcher, a set-command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputAspectProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputAspectProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "INPUT_IMAGE,INPUT_ASPECT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "INPUT_IMAGE,INPUT_ASPECT"
        };
        /// <summary>
        /// Both elements are unboxed as int and passed in order to the aspect set command.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             AspectCommand.CreateSetCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
