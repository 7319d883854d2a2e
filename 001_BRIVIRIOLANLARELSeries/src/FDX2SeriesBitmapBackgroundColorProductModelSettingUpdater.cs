/*
 * Binds the bitmap background-colour setting; the base updater gets the key, one menu path, the
 * dispatcher, a command builder and a single default holding a list of colours.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesBitmapBackgroundColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesBitmapBackgroundColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "BITMAP,BACKGROUND_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "BITMAP,BACKGROUND_COLOR",
        };
        /// <summary>
        /// Element 1 is cast to BitmapBackgroundColor as a whole, so the builder forwards the full
        /// colour list in one call.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BitmapBackgroundColorCommand.CreateSendCommand((int)s[0], (BitmapBackgroundColor)s[1]);
        /// <summary>
        /// White (255,255,255) for every bitmap of the output.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            new BitmapBackgroundColor(Enumerable.Repeat(new RGBColor(255,255,255), 4).ToList())
        };
    }
}
