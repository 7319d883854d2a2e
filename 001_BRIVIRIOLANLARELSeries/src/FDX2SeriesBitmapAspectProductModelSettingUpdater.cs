/*
 * Binds the bitmap aspect setting by giving the base updater its key, one menu path, the
 * dispatcher, a builder for the aspect command and one default value.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesBitmapAspectProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesBitmapAspectProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "BITMAP,ASPECT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "BITMAP,ASPECT",
        };
        /// <summary>
        /// The builder passes element 0 as an int and element 1 as a BitmapAspect; any other
        /// runtime type throws InvalidCastException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BitmapAspectCommand.CreateSendCommand((int)s[0], (BitmapAspect)s[1]);
        /// <summary>
        /// Aspect 0 (auto) for every bitmap of the output.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            BitmapAspect.Empty
        };
    }
}
