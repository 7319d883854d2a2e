/*
 * Binds the output HDCP-mode setting: the base updater receives its key, one menu path, the
 * dispatcher, a command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesHDCPOutputModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesHDCPOutputModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE"
        };
        /// <summary>
        /// Sends element 0 and element 1 as ints to HDCPOutputCommand; a null element throws when
        /// unboxed.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             HDCPOutputCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
