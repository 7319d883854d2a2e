/*
 * Builds set and get text for the operation lock (@SLM/@GLM) and the button lock (@SLS/@GLS), and
 * checks and parses their replies. A reply is accepted only if
 * StringFormat.ConvertCommandToParameters reports exactly one parameter and that parameter parses
 * as the integer 0, 1 or 2. Parse runs that check first, then converts the same parameter again.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class OperationLockCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OthersMenu.OperationLock);

            int value = (int)unit.GetValue(path);

            return "@SLM," + value.ToString();
        }

        public static string Create(string path, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return "@SLM," + value.ToString();
        }

        public static string CreateSendCommand(int value)
        {
            return "@SLM," + value.ToString();
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GLM";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            // The array is presized to 256 slots and passed by ref, so the converter can fill it
            // or replace it.
            string[] strs = new string[256];

            // Any count other than 1 is rejected, so a reply with zero or two parameters returns
            // false.
            if (StringFormat.ConvertCommandToParameters(receiveCommand, ref strs) != 1)
            {
                return false;
            }

            int value;
            if (!int.TryParse(strs[0], out value))
            {
                return false;
            }

            // パラメータは0,1,2ですか
            if (!(value == 0 || value == 1 || value == 2))
            {
                return false;
            }

            return true;
        }

        public static int Parse(ProductModel model, string receiveCommand)
        {
            // An invalid reply throws ArgumentException instead of returning a value;
            // IsReceiveCommand is the path that gives a bool.
            if (!OperationLockCommand.IsReceiveCommand(model, receiveCommand))
            {
                throw new ArgumentException();
            }

            string[] strs = new string[256];

            StringFormat.ConvertCommandToParameters(receiveCommand, ref strs);

            int value;
            // The TryParse result isn't checked here because IsReceiveCommand already proved that
            // strs[0] parses; a single parameter "2" returns 2.
            int.TryParse(strs[0], out value);

            return value;
        }
    }

    public static class ButtonLockCommand
    {
        public static string Create(string path, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            // For a stored value of 1 the text is "@SLS,1".
            return "@SLS," + value.ToString();
        }

        public static string CreateSendCommand(int value)
        {
            return "@SLS," + value.ToString();
        }

        public static string CreateGetCommand()
        {
            return "@GLS";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            string[] strs = new string[256];

            if (StringFormat.ConvertCommandToParameters(receiveCommand, ref strs) != 1)
            {
                return false;
            }

            int value;
            if (!int.TryParse(strs[0], out value))
            {
                return false;
            }

            // パラメータは0,1,2ですか
            if (!(value == 0 || value == 1 || value == 2))
            {
                return false;
            }

            return true;
        }

        public static int Parse(ProductModel model, string receiveCommand)
        {
            if (!ButtonLockCommand.IsReceiveCommand(model, receiveCommand))
            {
                throw new ArgumentException();
            }

            string[] strs = new string[256];

            StringFormat.ConvertCommandToParameters(receiveCommand, ref strs);

            int value;
            int.TryParse(strs[0], out value);

            return value;
        }
    }
}
