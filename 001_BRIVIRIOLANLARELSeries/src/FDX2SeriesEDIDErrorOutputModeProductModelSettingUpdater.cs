/*
 * Binds the output setting for the mode used on EDID errors, giving the base updater its key, one
 * menu path, the dispatcher, a command builder and one default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesEDIDErrorOutputModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesEDIDErrorOutputModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE"
        };
        /// <summary>
        /// The command comes from HDMIModeCommand, with element 0 and element 1 both unboxed as
        /// int.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             HDMIModeCommand.CreateSendCommand((int)s[0], (int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            1
        };
    }
}
