/*
 * Binds the no-input monitoring setting: the base updater gets its key, one menu path, the
 * dispatcher, a command builder and a default of 10.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesNoInputMonitoringProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesNoInputMonitoringProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "INPUT_SETTINGS,NO_INPUT_MONITORING";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "INPUT_SETTINGS,NO_INPUT_MONITORING"
        };
        /// <summary>
        /// Built on DetectTimeCommand; elements 0 and 1 must be boxed ints, or the casts throw.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             DetectTimeCommand.CreateSendCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// A boxed int, as the (int) casts need.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            10
        };
    }
}
