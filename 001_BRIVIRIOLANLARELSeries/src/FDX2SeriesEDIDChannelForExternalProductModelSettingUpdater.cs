/*
 * Binds the EDID channel setting for external mode: the base updater receives its key, one menu
 * path, the dispatcher, a command builder and one default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesEDIDChannelForExternalProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesEDIDChannelForExternalProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        /// <summary>
        /// The key and the menu path hold the same string.
        /// </summary>
        private static string InitKey { get; set; } = "EDID,CH._FOR_EXTERNAL_MODE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "EDID,CH._FOR_EXTERNAL_MODE"
        };
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             EDIDExternalChannelCommand.CreateSendCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// A boxed int, which the builder's (int) unboxing casts accept.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            1
        };
    }
}
