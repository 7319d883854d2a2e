/*
 * Binds the preset-memory cross-point editing setting: the base updater gets its key, one menu
 * path, the dispatcher, a set-command builder and one default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesEditCrossPointProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesEditCrossPointProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "PRESET_MEMORY,EDIT_CROSS_POINT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PRESET_MEMORY,EDIT_CROSS_POINT"
        };
        /// <summary>
        /// Element 1 must be a CrossPointMemory.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             EditCrossPointMemoryCommand.CreateSetCommand((int)s[0], (CrossPointMemory)s[1]);
        /// <summary>
        /// Built once from the fixed ProductModel.FDX_S16 value and read by every instance of this
        /// class.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            CrossPointMemory.GetDefaultValue(ProductModel.FDX_S16)
        };
    }
}
