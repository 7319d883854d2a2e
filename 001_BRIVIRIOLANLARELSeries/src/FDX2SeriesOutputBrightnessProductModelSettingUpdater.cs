/*
 * Configures the shared updater base for output brightness by handing it a key, a matching menu
 * path, a set-command builder and a default value array taken from static properties.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputBrightnessProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputBrightnessProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS" };
        /// <summary>
        /// Both elements must be boxed int, and the command comes from CreateSetCommand rather than
        /// a send builder.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputBrightnessCommand.CreateSetCommand((int)s[0] ,(int)s[1]);
        static object[] InitDefaultValues { set; get; } = new object[] { 100 };
    }
}
