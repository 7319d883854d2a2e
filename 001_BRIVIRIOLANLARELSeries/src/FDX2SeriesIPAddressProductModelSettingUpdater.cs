/*
 * Binds the LAN IP-address setting: the base updater gets its key, one menu path, the dispatcher,
 * a command builder and IPAddressValueObject.Empty as default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesIPAddressProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesIPAddressProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "LAN,IP_ADDRESS";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "LAN,IP_ADDRESS"
        };
        /// <summary>
        /// Element 0 is never read; element 1 is cast to IPAddressValueObject, the command's only
        /// argument.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             IPAddressCommand.CreateSendCommand((IPAddressValueObject)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            IPAddressValueObject.Empty
        };
    }
}
