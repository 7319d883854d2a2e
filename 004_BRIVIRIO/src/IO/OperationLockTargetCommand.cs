/*
 * Builds "@SLM" set and "@GLM" get commands for the operation lock flags, and validates and parses
 * a reply made of any number of 0/1 fields. The set command is "@SLM" followed by the comma-joined
 * OperationLockTarget. Parse turns each reply field into an int and collects them in a list for a
 * new OperationLockTarget.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class OperationLockTargetCommand
    {
        public static string Create(string path, ProductModelUnit unit)
        {
            return CreateSendCommand((OperationLockTarget)unit.GetValue(path));
        }

        public static string CreateSendCommand(OperationLockTarget value)
        {
            var s = string.Join(",", value);

            return string.Join(",", "@SLM", s);
        }

        public static string CreateGetCommand()
        {
            return "@GLM";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // All returns true for an empty sequence, so a reply with no fields passes, and Parse
            // then builds a target from an empty list.
            if (!parameters.Take(parameterCount).All(s =>
            {
                int value;
                if (!int.TryParse(s, out value)) return false;
                if (value != 0 && value != 1) return false;

                return true;
            }))
            {
                return false;
            }

            return true;
        }

        public static OperationLockTarget Parse(ProductModel model, string receiveCommand)
        {
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // int.Parse is used without a guard because every field has already been shown to be 0
            // or 1. A reply "1,0,1" gives the list 1, 0, 1.
            return new OperationLockTarget(parameters.Take(parameterCount).Select(s => int.Parse(s)).ToList());
        }
    }
}
