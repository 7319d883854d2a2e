/*
 * Binds the EDID audio-format setting: the constructor hands the base updater a key, one menu
 * path, the dispatcher, a command builder and one default value.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesAudioFormatProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesAudioFormatProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "EDID,AUDIO_FORMAT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "EDID,AUDIO_FORMAT",
        };
        /// <summary>
        /// Element 0 must unbox as int and element 1 cast to AudioFormat; an array shorter than two
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             AudioFormatCommand.CreateSendCommand((int)s[0], (AudioFormat)s[1]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            AudioFormat.Empty
        };
    }
}
