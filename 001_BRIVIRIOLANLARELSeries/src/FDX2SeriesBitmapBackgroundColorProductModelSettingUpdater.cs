using BRIVIRIO.IO;
using BRIVIRIO.MultiAsideFramework.ProductModels;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Binds the bitmap background colour setting. The command casts element 1 to
    /// BitmapBackgroundColor, so the value passed in must be of that type.
    /// </summary>
    internal class FDX2SeriesBitmapBackgroundColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesBitmapBackgroundColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "BITMAP,BACKGROUND_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "BITMAP,BACKGROUND_COLOR",
        };
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             BitmapBackgroundColorCommand.CreateSendCommand((int)s[0], (BitmapBackgroundColor)s[1]);
        /// <summary>
        /// The default is an RGBColor of 255,255,255, a different type from the one the command
        /// cast expects.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            new RGBColor(255,255,255)
        };
    }
}
