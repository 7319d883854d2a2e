/*
 * Binds the system button-lock setting; the base updater gets its key, one menu path, the
 * dispatcher, a command builder and a default of 0.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesButtonLockProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesButtonLockProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "SYSTEM_SETTINGS,BUTTON_LOCK";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "SYSTEM_SETTINGS,BUTTON_LOCK"
        };
        /// <summary>
        /// Only element 1 is read, as an int, and element 0 is ignored, since the command builder
        /// takes a single argument.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             ButtonLockCommand.CreateSendCommand((int)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
    }
}
