/*
 * Builds "@GOS" output status queries and checks and parses replies into a MonitorStatus holding
 * horizontal and vertical strings. As in the input status reply, LANLAREL models put the position
 * code at field 0 and FDX_S models at field 1, with the values following it. IsReceiveCommand
 * chooses the layout by model, while Parse applies the same offset on its own.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class OutputStatusCommand
    {
        public static string CreateGetCommand(ProductModel model)
        {
            // Both overloads end with a 0 field; the numbered one puts the number first, so number
            // 1 gives "@GOS,1,0".
            return "@GOS,0";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOS", number, 0);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            // Any model outside the two listed groups throws ArgumentException instead of
            // returning false.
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

            if (!int.TryParse(parameters[0], out var position))
            {
                return false;
            }

            // Only position codes 0 and 1 are accepted; a non-numeric field 0 also rejects the
            // reply.
            if (position != 0 && position != 1)
            {
                return false;
            }

            var horizontal = parameters[1];
            var vertical = parameters[2];

            // Position 0 requires both values, which means three fields such as "0,h,v". Position
            // 1 requires exactly two fields.
            switch (position)
            {
                case 0:
                {
                    if (parameterCount != 3)
                    {
                        return false;
                    }

                    break;
                }

                case 1:
                {
                    if (parameterCount != 2)
                    {
                        return false;
                    }

                    break;
                }

                default: return false;
            }

            return true;
        }

        /// <summary>
        /// The FDX2 layout is shifted by one, so the position code is at index 1 and the values
        /// follow at indexes 2 and 3. Each expected count is one higher than in the LANLAREL layout.
        /// </summary>
        public static bool IsReceiveCommandFDX2Series(string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Field 0 is not examined. Only the code at index 1 and the field count decide the
            // result.
            if (!int.TryParse(parameters[1], out var position))
            {
                return false;
            }

            if (position != 0 && position != 1)
            {
                return false;
            }

            var horizontal = parameters[2];
            var vertical = parameters[3];

            switch (position)
            {
                // Position 0 needs four fields, such as "x,0,h,v"; position 1 needs three.
                case 0:
                {
                    if (parameterCount != 4)
                    {
                        return false;
                    }

                    break;
                }

                case 1:
                {
                    if (parameterCount != 3)
                    {
                        return false;
                    }

                    break;
                }

                default: return false;
            }

            return true;
        }

        /// <summary>
        /// Parse does not validate the reply first. It reads the horizontal and vertical
        /// values from indexes 1 and 2 (LANLAREL layout), or from 2 and 3 for the FDX2 layout.
        /// </summary>
        public static MonitorStatus Parse(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // offset is 0 for the two LANLAREL models and 1 for every other model, so an FDX_S
            // reply "x,0,h,v" yields horizontal "h" and vertical "v". A model outside both groups
            // is also read with offset 1, because no model check runs first.
            var offset = (model == ProductModel.LANLAREL_01UHD || model == ProductModel.LANLAREL_01HD) ? 0 : 1;

            int position;
            int.TryParse(parameters[offset], out position);

            var horizontal = parameters[offset + 1];
            var vertical = parameters[offset + 2];

            // The two values are passed on as the strings taken from the reply, without being
            // converted to numbers.
            return new MonitorStatus(horizontal, vertical);
        }
    }
}
