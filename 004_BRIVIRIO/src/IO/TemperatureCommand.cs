/*
 * Builds the "@GST" query and validates and parses its reply into a Temperature. The check needs
 * exactly two integer fields, with the second being 0 or 1. Parse throws ArgumentException when
 * the check fails, and otherwise passes both numbers to the Temperature constructor.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class TemperatureCommand
    {
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GST";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Replies with fewer or more than two fields are rejected before any parsing.
            if (parameterCount != 2) return false;

            if (!int.TryParse(parameters[0], out var internalTemperature))
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var unit))
            {
                return false;
            }

            if (unit != 0 && unit != 1)
            {
                return false;
            }

            return true;
        }

        public static Temperature Parse(ProductModel model, string receiveCommand)
        {
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int internalTemperature;
            // These TryParse calls always succeed here, because IsReceiveCommand has already
            // accepted both fields.
            int.TryParse(parameters[0], out internalTemperature);

            int unit;
            int.TryParse(parameters[1], out unit);

            return new Temperature(internalTemperature, unit);
        }
    }
}
