/*
 * Binds the output-settings deep-colour setting, handing the base updater its key, one menu path,
 * the dispatcher, a command builder and one default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesDeepColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesDeepColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,DEEP_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "OUTPUT_SETTINGS,DEEP_COLOR"
        };
        /// <summary>
        /// Element 0 and element 1 are forwarded in that order as ints; an array shorter than two
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             DeepColorCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
