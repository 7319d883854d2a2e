/*
 * Binds the input HDCP-mode setting: the base updater receives its key, one menu path, the
 * dispatcher, a command builder and a default of 1.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesHDCPInputModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesHDCPInputModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "INPUT_SETTINGS,HDCP_INPUT_MODE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "INPUT_SETTINGS,HDCP_INPUT_MODE"
        };
        /// <summary>
        /// Built on HDCPEnableCommand; element 0 and element 1 must both be boxed ints, or the
        /// casts throw.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             HDCPEnableCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            1
        };
    }
}
