/*
 * Binds the LAN control-port setting: the base updater gets the key, one menu path, the
 * dispatcher, a command builder and a ControlPort default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesControlPortProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesControlPortProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "LAN,PORT_NUMBER";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "LAN,PORT_NUMBER"
        };
        /// <summary>
        /// Uses the command's set builder and reads only element 1, which must be a ControlPort;
        /// element 0 is unused.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             ControlPortCommand.CreateSetCommand((ControlPort)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            ControlPort.Empty
        };
    }
}
