/*
 * Builds the set and get commands for a numbered unit's video switching effect and checks and
 * parses replies whose layout depends on the product model. Two models send one parameter holding
 * the effect, eight models send two parameters with the effect second. IsReceiveCommand and Parse
 * both switch on the model in the same way, and Parse checks the reply before it reads it, so a
 * bad reply or an unlisted model ends in ArgumentException.
 */
using System;
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class VideoSwitchingEffectCommand  {
        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an int for this cast to succeed.
            int videoSwitchingEffect = (int)unit.GetValue(path);
            // Example: number 1 with effect 2 joins to "@SFA,1,2".
            return string.Join(",",
                "@SFA", number, videoSwitchingEffect);
        }

        public static string CreateSetCommand(int number, int videoSwitchingEffect) {
            return string.Join(",",
                "@SFA", number, videoSwitchingEffect);
        }

        public static string CreateGetCommand() {
            // Get form without a unit number.
            return "@GFA";
        }

        public static string CreateGetCommand(int number) {
            // Get form with a unit number: 5 builds "@GFA,5".
            return string.Join(",", "@GFA", number);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand) {
            // Models outside both groups throw ArgumentException instead of returning false.
            switch(model) {
            case ProductModel.LANLAREL_01UHD:
            case ProductModel.LANLAREL_01HD:
                // These two models answer with a single parameter.
                return IsReceiveCommandLANLARELSeries(receiveCommand);
            case ProductModel.FDX_S16U:
            case ProductModel.FDX_S16:
            case ProductModel.FDX_S32U:
            case ProductModel.FDX_S32:
            case ProductModel.FDX_S08U:
            case ProductModel.FDX_S08:
            case ProductModel.FDX_S64U:
            case ProductModel.FDX_S64:
                // These eight models answer with two parameters.
                return IsReceiveCommandFDX2Series(receiveCommand);
            }

            throw new ArgumentException();
        }

        public static bool IsReceiveCommandLANLARELSeries(string receiveCommand) {
            string[] receiveParameters = new string[256];
            // Exactly one parameter is allowed, and it must parse as an int; no range is checked.
            if(StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters) != 1) {
                return false;
            }

            int value;
            if(!int.TryParse(receiveParameters[0], out value)) {
                return false;
            }

            return true;
        }

        public static bool IsReceiveCommandFDX2Series(string receiveCommand) {
            string[] receiveParameters = new string[256];
            // Exactly two parameters are allowed; only the second must parse as an int.
            if(StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters) != 2) {
                return false;
            }

            int value;
            if(!int.TryParse(receiveParameters[1], out value)) {
                return false;
            }

            return true;
        }

        public static int Parse(ProductModel model, string receiveCommand) {
            // The model and reply are checked first, so the readers below see only replies that
            // passed.
            if(!IsReceiveCommand(model, receiveCommand)) {
                throw new ArgumentException();
            }

            switch(model) {
            case ProductModel.LANLAREL_01UHD:
            case ProductModel.LANLAREL_01HD:
                return ParseLANLARELSeries(receiveCommand);
            case ProductModel.FDX_S16U:
            case ProductModel.FDX_S16:
            case ProductModel.FDX_S32U:
            case ProductModel.FDX_S32:
            case ProductModel.FDX_S08U:
            case ProductModel.FDX_S08:
            case ProductModel.FDX_S64U:
            case ProductModel.FDX_S64:
                return ParseFDX2Series(receiveCommand);
            }
            throw new ArgumentException();
        }
        public static int ParseLANLARELSeries(string receiveCommand) {
            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters);
            // The TryParse result can be ignored because the check has already parsed this value.
            int.TryParse(receiveParameters[0], out int value);
            return value;
        }

        public static int ParseFDX2Series(string receiveCommand) {
            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters);
            // Reads the second parameter: a reply of "1,3" gives 3.
            int.TryParse(receiveParameters[1], out int value);
            return value;
        }
    }
}
