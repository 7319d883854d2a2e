/*
 * Builds the "@GPS" query and validates and parses its reply into a VoltageStatus. A reply is
 * accepted only with exactly two integer fields whose second is 0 or 1. Parse throws
 * ArgumentException for anything else before building the result from both fields.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class PowerVoltageCommand
    {
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GPS";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Any field count other than two is rejected at once, before either field is parsed.
            if (parameterCount != 2) return false;

            if (!int.TryParse(parameters[0], out var internalPowerVoltage))
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var unit))
            {
                return false;
            }

            // The first value may be any integer; only the second is limited to 0 or 1.
            if (unit != 0 && unit != 1)
            {
                return false;
            }

            return true;
        }

        public static VoltageStatus Parse(ProductModel model, string receiveCommand)
        {
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int internalTemperature;
            int.TryParse(parameters[0], out internalTemperature);

            int unit;
            int.TryParse(parameters[1], out unit);

            return new VoltageStatus(internalTemperature, unit);
        }
    }
}
