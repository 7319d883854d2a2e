/*
 * Configures the shared updater base for the output aspect-ratio setting by handing its
 * constructor a key, its menu path, a command-building function and a default value array, all
 * read from static properties.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputAspectProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputAspectProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey , InitMenuPathes , dispatcher , InitFunc, clients , InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "OUTPUT_IMAGE,ASPECT_RATIO";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_IMAGE,ASPECT_RATIO" };
        /// <summary>
        /// Unboxes s[0] and s[1] as int, so a value boxed as any other type, such as long, throws
        /// InvalidCastException.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputAspectCommand.CreateSendCommand((int)s[0] ,(int)s[1])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { 0 };
    }
}
