/*
 * Builds "@GIS" input status queries and checks and parses replies whose layout depends on the
 * product model. LANLAREL models put a position code in field 0, followed by up to four signal
 * fields. FDX_S models put the position code in field 1, which shifts every field up by one.
 * IsReceiveCommand picks the layout by model, and Parse uses the same split to read the four
 * signal strings into an InputSignal.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class InputStatusCommand
    {
        public static string CreateGetCommand(ProductModel model)
        {
            // Both overloads end with a 0 field; the numbered one inserts the number before it, so
            // number 2 gives "@GIS,2,0".
            return "@GIS,0";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GIS", number, 0);

        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            // Models outside the two listed groups are rejected with ArgumentException rather than
            // false, so callers must pass a LANLAREL or FDX_S model.
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                {
                    return IsReceiveCommandLANLARELSeries(receiveCommand);
                }

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                {
                    return IsReceiveCommandFDX2Series(receiveCommand);
                }

                default:
                {
                    throw new ArgumentException();
                }
            }
        }

        public static bool IsReceiveCommandLANLARELSeries(string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);
            
            // The position code decides how many fields the reply must have. Code 0 means all four
            // signal fields follow (five fields in total); codes 1 to 4 mean a single signal field
            // follows (two fields in total).
            if (!int.TryParse(parameters[0], out var position))
            {
                return false;
            }

            // A non-numeric field 0 or any code outside 0 to 4 rejects the reply before the count
            // is looked at.
            if(position != 0 && position != 1 && position != 2 && position != 3 && position != 4)
            {
                return false;
            }

            var digital = parameters[1];
            var component = parameters[2];
            var vga = parameters[3];
            var tmds = parameters[4];

            switch (position)
            {
                case 0:
                {
                    // Position 0 is accepted only with exactly five fields, so "0,a,b,c,d" passes
                    // and "0,a" fails.
                    if (parameterCount != 5)
                    {
                        return false;
                    }

                    new InputSignal(digital, component, vga, tmds);
                    break;
                }

                case 1:
                {
                    // For positions 1 to 4, only the one matching signal may follow. For example,
                    // "3,x" passes, filling the vga slot, while "3,x,y" fails.
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(digital, null, null, null);
                    break;
                }

                case 2:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, component, null, null);
                    break;
                }

                case 3:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, null, vga, null);
                    break;
                }

                case 4:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, null, null, tmds);
                    break;
                }

                default: return false;
            }

            return true;
        }

        public static bool IsReceiveCommandFDX2Series(string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // In this layout the position code is read from index 1, so field 0 is not examined at
            // all.
            if (!int.TryParse(parameters[1], out var position))
            {
                return false;
            }

            if(position != 0 && position != 1 && position != 2 && position != 3 && position != 4)
            {
                return false;
            }

            var digital = parameters[2];
            var component = parameters[3];
            var vga = parameters[4];
            var tmds = parameters[5];

            switch (position)
            {
                case 0:
                {
                    // The accepted counts are six for position 0 and two for positions 1 to 4.
                    if (parameterCount != 6)
                    {
                        return false;
                    }

                    new InputSignal(digital, component, vga, tmds);
                    break;
                }

                case 1:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(digital, null, null, null);
                    break;
                }

                case 2:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, component, null, null);
                    break;
                }

                case 3:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, null, vga, null);
                    break;
                }

                case 4:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    new InputSignal(null, null, null, tmds);
                    break;
                }

                default: return false;
            }

            return true;
        }

        /// <summary>
        /// Parse reads indexes 1 to 4 for the LANLAREL layout and indexes 2 to 5 for the shifted
        /// FDX2 layout.
        /// </summary>
        public static InputSignal Parse(ProductModel model, string receiveCommand)
        {
            // Parse accepts only replies that pass the model's check; otherwise it throws
            // ArgumentException. Unlisted models also throw, through IsReceiveCommand.
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // offset is 0 only for the two LANLAREL models; every other model that got past the
            // check is an FDX_S model and uses 1. For example, an FDX_S reply "x,0,a,b,c,d" gives
            // digital "a" and tmds "d".
            var offset = (model == ProductModel.LANLAREL_01UHD || model == ProductModel.LANLAREL_01HD) ? 0 : 1;

            int position;
            int.TryParse(parameters[offset], out position);

            var digital = parameters[1 + offset];
            var component = parameters[2 + offset];
            var vga = parameters[3 + offset];
            var tmds = parameters[4 + offset];

            return new InputSignal(digital, component, vga, tmds);
        }
    }
}
