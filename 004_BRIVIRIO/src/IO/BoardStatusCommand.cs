/*
 * Builds the "@GBS,slot,number" board status query and checks and parses its reply. A reply is
 * valid only when it has exactly two integer fields and the second is 0 or 1. Parse splits the
 * fields again after that check and returns the two values as a Temperature.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class BoardStatusCommand
    {
        public static string CreateGetCommand(int slot, int number)
        {
            return string.Join(",", "@GBS", slot, number);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Any field count other than two rejects the reply before the fields are read.
            if (parameterCount != 2) return false;

            if (!int.TryParse(parameters[0], out var slot))
            {
                return false;
            }

            if(!int.TryParse(parameters[1], out var units))
            {
                return false;
            }

            // Only 0 and 1 are accepted for the second field; the first field may be any integer.
            if(units != 0 && units != 1)
            {
                return false;
            }

            return true;
        }

        public static Temperature Parse(ProductModel model, string receiveCommand)
        {
            // Parse throws ArgumentException for anything IsReceiveCommand rejects. That is why
            // the TryParse calls below cannot fail and their results are not checked.
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int slot;
            int.TryParse(parameters[0], out slot);

            int units;
            int.TryParse(parameters[1], out units);
            
            return new Temperature(slot, units);
        }
    }
}
