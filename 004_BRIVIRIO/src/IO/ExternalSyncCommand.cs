/*
 * Builds "@SES" set and "@GES" get commands for the external sync setting, and validates and
 * parses its one-field reply. Create reads the value from the unit at a path built from the unit's
 * ProductID and VideoWallMenu.ExternalSync. It then formats the value the same way
 * CreateSendCommand does, so a value of 1 gives "@SES,1".
 */
using System;

namespace BRIVIRIO.IO
{
    public static class ExternalSyncCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.ExternalSync);
            // The stored value must be a boxed int; otherwise this cast throws
            // InvalidCastException.
            var externalSync = (int)unit.GetValue(path);

            return "@SES," + externalSync.ToString();

        }
        public static string CreateSendCommand(ProductModel model, int externalSync)
        {
            return "@SES," + externalSync.ToString();
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GES";
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // The reply must carry exactly one field, and that field must be 0 or 1.
            if (parameterCount != 1)
            {
                return false;
            }
            if (!int.TryParse(parameters[0], out var externalSync))
            {
                return false;
            }

            if (externalSync != 0 && externalSync != 1)
            {
                return false;
            }

            return true;
        }

        public static int Parse(ProductModel model, string receiveCommand)
        {
            // Parse relies on this check. After it passes, the field is known to be 0 or 1, so the
            // TryParse result is not inspected.
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int externalSync;
            int.TryParse(parameters[0], out externalSync);

            return externalSync;
        }
    }
}
