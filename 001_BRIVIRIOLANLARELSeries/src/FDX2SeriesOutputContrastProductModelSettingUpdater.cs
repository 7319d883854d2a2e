/*
 * Configures the shared updater base for output contrast, where the value is an RGBColor rather
 * than a plain int; the key, menu path, command builder and default array come from static
 * properties.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputContrastProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputContrastProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST" };
        /// <summary>
        /// Index 0 must be a boxed int and index 1 an RGBColor; a wrong type at either index throws
        /// InvalidCastException.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputContrastCommand.CreateSendCommand((int)s[0] , (RGBColor)s[1])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { new RGBColor(100, 100, 100) };
    }
}
