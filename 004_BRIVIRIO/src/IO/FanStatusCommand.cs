/*
 * Builds the "@GFS" fan status query and validates and parses its reply into a FanStatus holding a
 * front and a back value. The check requires exactly two integer fields, and only the second is
 * limited to 0 or 1. Parse throws ArgumentException for any reply the check rejects.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class FanStatusCommand
    {
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GFS";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);


            if (parameterCount != 2) return false;

            // The front value only has to be an integer; its range is not checked.
            if (!int.TryParse(parameters[0], out var frontFan))
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var backFan))
            {
                return false;
            }

            if(backFan != 0 && backFan != 1)
            {
                return false;
            }

            return true;
        }

        public static FanStatus Parse(ProductModel model, string receiveCommand)
        {
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int frontFan;
            int.TryParse(parameters[0], out frontFan);

            int backFan;
            // TryParse cannot fail here because IsReceiveCommand has already accepted both fields.
            int.TryParse(parameters[1], out backFan);

            return new FanStatus(frontFan, backFan);
        }
    }
}
