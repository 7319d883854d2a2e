/*
 * Configures the shared updater base for the output audio mute setting, giving it a key under the
 * audio settings menu, that same string as its only menu path, a send-command builder and a
 * default value array.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputMuteProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputMuteProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE" };
        /// <summary>
        /// Each element is unboxed as int, so a boxed bool or long here throws
        /// InvalidCastException.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputMuteCommand.CreateSendCommand((int)s[0], (int)s[1])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { 0 };
    }
}
