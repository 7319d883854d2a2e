/*
 * Configures the shared updater base for output gamma by passing it a key, a matching menu path, a
 * command builder and a default value array held in static properties.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputGammaProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputGammaProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "PICTURE_ADJUSTMENT,OUTPUT_GAMMA";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "PICTURE_ADJUSTMENT,OUTPUT_GAMMA" };
        /// <summary>
        /// Re-packs the two unboxed ints into a new object array, because this command factory is
        /// called with one array rather than separate arguments.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputGammaCommand.CreateSendCommand(new object[] { (int)s[0], (int)s[1] })
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { 10 };
    }
}
