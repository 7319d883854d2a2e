using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Binds the hot-plug mask setting. Element 0 and element 1 must both be boxed ints, or the
    /// unboxing cast throws.
    /// </summary>
    internal class FDX2SeriesHotPlugOffMaskModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesHotPlugOffMaskModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,HOTPLUG_MASK";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "OUTPUT_SETTINGS,HOTPLUG_MASK"
        };
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             HotPlugOffMaskCommand.CreateSendCommand((int)s[0], (int)s[1]);
        /// <summary>
        /// When no value has been set, the hot-plug mask defaults to the boxed int 1 (mask off), the
        /// unit's own default; the unit takes 1 to 15.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            1
        };
    }
}
