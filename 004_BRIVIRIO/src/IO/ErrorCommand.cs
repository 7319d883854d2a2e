/*
 * Recognises and decodes "@ERR" error replies, and builds the bare "@ERR" query. IsErrorCommand
 * must pass before Parse reads anything. Parse then maps the single numeric code to a
 * BRIVIRIOCommandErrorCode.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class ErrorCommand
    {
        public static string CreateGetCommand()
        {
            return "@ERR";
        }

        public static bool IsErrorCommand(string receiveCommand)
        {
            // The header check uses a plain comma split, so the reply must begin with exactly
            // "@ERR" with nothing before it. A null reply throws here, before any check runs.
            var parameters = receiveCommand.Split(',');

            // 返信コマンドの最初じゃなかったらダメ。
            if (parameters.First() != "@ERR")
            {
                return false;
            }

            parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Exactly one parsed value, the error code, is allowed.
            if (parameterCount != 1)
            {
                return false;
            }

            return true;
        }

        public static BRIVIRIOCommandErrorCode Parse(ProductModel model, string receiveCommand)
        {
            if (!IsErrorCommand(receiveCommand)) throw new ArgumentException();

            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int error;
            // A non-numeric code leaves error at 0, which falls through to the default branch
            // below and throws.
            int.TryParse(parameters[0], out error);

            // Only codes 1 to 4 are mapped; for example, a code of 3 returns UNAVAILABLE_COMMAND.
            // Codes 0, 5 or any other value throw ArgumentException.
            switch (error)
            {
                case 1: return BRIVIRIOCommandErrorCode.PARAMETER_ERROR;
                case 2: return BRIVIRIOCommandErrorCode.UNDEFINED_COMMAND;
                case 3: return BRIVIRIOCommandErrorCode.UNAVAILABLE_COMMAND;
                case 4: return BRIVIRIOCommandErrorCode.FAILED_LOADING_EDID;

                default: throw new ArgumentException();
            }
        }
    }
}
