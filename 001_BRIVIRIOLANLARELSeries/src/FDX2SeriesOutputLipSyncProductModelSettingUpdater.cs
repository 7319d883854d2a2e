/*
 * Configures the shared updater base for the output audio lip-sync setting, giving it a key under
 * the audio settings menu, that same string as its only menu path, a send-command builder and a
 * default value array.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    class FDX2SeriesOutputLipSyncProductModelSettingUpdater
        : ProductModelSettingUpdater
    {
        public FDX2SeriesOutputLipSyncProductModelSettingUpdater(BRIVIRIOFlux.Dispatcher dispatcher, ProductModelClientGroup clients) 
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }
        static string InitKey { set; get; } = "OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC";
        static List<string> InitMenuPathes { set; get; } = new List<string>() {
            "OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC" };
        /// <summary>
        /// Both elements are unboxed as int.
        /// </summary>
        static Func<object[], string> InitFunc { set; get; } = s => OutputLipSyncCommand.CreateSendCommand((int)s[0], (int)s[1])
                                                ;
        static object[] InitDefaultValues { set; get; } = new object[] { 0 };
    }
}
