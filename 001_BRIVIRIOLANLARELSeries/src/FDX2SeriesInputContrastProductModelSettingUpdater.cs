/*
 * Binds the input contrast adjustment, whose value is a colour triple: the base updater gets its
 * key, one menu path, the dispatcher, a set-command builder and one default.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    internal class FDX2SeriesInputContrastProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesInputContrastProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }

        private static string InitKey { get; set; } = "PICTURE_ADJUSTMENT,INPUT_CONTRAST";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "PICTURE_ADJUSTMENT,INPUT_CONTRAST"
        };
        /// <summary>
        /// Element 0 unboxes as int and element 1 casts to RGBColor, so one call carries all three
        /// channels.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             InputContrastCommand.CreateSetCommand((int)s[0], (RGBColor)s[1]);
        /// <summary>
        /// 100 for each of red, green and blue.
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] {
            new RGBColor(100, 100, 100)
        };
    }
}
