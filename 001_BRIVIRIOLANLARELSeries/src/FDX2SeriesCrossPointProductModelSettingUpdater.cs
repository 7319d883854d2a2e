using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Binds the video crosspoint setting. Update is overridden so that a single change can fan out
    /// to every output of the unit.
    /// </summary>
    internal class FDX2SeriesCrossPointProductModelSettingUpdater : ProductModelSettingUpdater
    {
        public FDX2SeriesCrossPointProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        { }
        private static string InitKey { get; set; } = "CROSS_POINT,VIDEO";
        private static List<string> InitMenuPathes { get; set; } = new List<string> {
            "CROSS_POINT,VIDEO"
        };
        /// <summary>
        /// s holds the input (the number) and then the output; the unit takes the output first.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             CrossPointCommand.CreateSendCommand((int)s[1], (int)s[0]);
        private static object[] InitDefaultValues { get; set; } = new object[] {
            0
        };
        /// <summary>
        /// In Update, values[0] is the output number and number is the input routed to it. An
        /// output of 0 means all outputs. Returns false only when the send to the device fails.
        /// </summary>
        public override bool Update(string productID, int number, params object[] values)
        {
            // In device-edit mode the unit must accept the command first; if it fails, nothing is
            // dispatched, so the application state does not get ahead of the device.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var temp = ConvertToCommandValues(number, values);
                var command = CreateSendCommand(temp.ToArray());
                if (!Clients.SendToUnit(productID, command).IsSuccess) { return false; }
            }
            // This is a direct unbox, so values[0] must be a boxed int; any other type throws
            // before anything is dispatched.
            var output = (int)values[0];
            // Output 0 is sent once to the unit, but in the state it expands into one entry per
            // output. For example, with Output() equal to 4, paths 1 to 4 each receive the same
            // input number.
            if (output == 0)
            {
                // Outputs are numbered from 1, so the loop runs from 1 up to and including the
                // model's output count.
                for (int i = 1; i <= Clients[productID].ProductModel.Output(); i++)
                {
                    for (int j = 0; j <= MenuPathes.Count - 1; j++)
                    {
                        var menuPath = MenuPathes[j];
                        // A path looks like "ID,CROSS_POINT,VIDEO,3": the product ID, the menu
                        // path, then the output number.
                        var path = string.Join(",", productID, menuPath, i);
                        var value = number;
                        Dispatcher.Dispatch(new APIData(path, value));
                    }
                }
            }
            else
            {
                for (int j = 0; j <= MenuPathes.Count - 1; j++)
                {
                    var menuPath = MenuPathes[j];
                    var path = string.Join(",", productID, menuPath, output);
                    var value = number;
                    Dispatcher.Dispatch(new APIData(path, value));
                }
            }
            return true;
        }
    }
}
