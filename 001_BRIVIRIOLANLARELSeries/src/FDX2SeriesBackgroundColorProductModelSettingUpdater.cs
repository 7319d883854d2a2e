/*
 * Binds the output-image background-colour setting, whose command carries two colours; the base
 * updater receives the key, one menu path, the dispatcher, the builder and a two-element default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesBackgroundColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesBackgroundColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,BACKGROUND_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "OUTPUT_IMAGE,BACKGROUND_COLOR",
        };
        /// <summary>
        /// Reads three elements: an int at 0 and RGBColor values at 1 and 2, so a shorter array
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BlankColorAndBackgroundColorCommand.CreateSendCommand((int)s[0], (RGBColor)s[1], (RGBColor)s[2]);
        /// <summary>
        /// The default blank colour and back colour, one for each colour the command reads.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            RGBColor.CreateDefault(), RGBColor.CreateDefault()
        };
    }
}
