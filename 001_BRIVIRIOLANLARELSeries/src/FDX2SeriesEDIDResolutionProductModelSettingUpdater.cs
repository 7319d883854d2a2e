/*
 * Binds the EDID resolution setting: the base updater receives its key, one menu path, the
 * dispatcher, a two-int command builder and a default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesEDIDResolutionProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesEDIDResolutionProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "EDID,RESOLUTION";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "EDID,RESOLUTION"
        };
        /// <summary>
        /// Casts throw InvalidCastException unless both elements are boxed ints.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             EDIDResolutionCommand.CreateSendCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// A single boxed int 5, created once when the type initializes.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            5
        };
    }
}
