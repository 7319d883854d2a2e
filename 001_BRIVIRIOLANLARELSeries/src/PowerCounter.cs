/*
 * Counts power entries by sending the model's voltage get command through the object's shared
 * Client.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class PowerCounter
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        public PowerCounter(FDX2SeriesObject fDX2SeriesObject)
        {
            this.FDX2SeriesObject = fDX2SeriesObject;
        }

        public int Count()
        {
            // Unit throws InvalidOperationException if the object has no units loaded yet.
            var voltageResult = this.FDX2SeriesObject.Client.SendToUnitRetry(
                                                               BRIVIRIO.IO.PowerVoltageCommand.CreateGetCommand(this.FDX2SeriesObject.Unit.ProductModel),
                                                               2,
                                                               500);
            if (!voltageResult.IsSuccess)
            {
                return -1;
            }

            // The result is the comma-separated field count minus one, so a reply of a,b,c gives 2
            // and a reply without commas gives 0.
            return voltageResult.Message.Split(',').Count() - 1;
        }
    }
}
