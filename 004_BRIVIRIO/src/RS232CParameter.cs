/*
 * Holds the four serial line settings as small integer codes, builds their store node for the
 * FDX_S models and renders them as text. ConvertToString writes four space-separated "label:value"
 * fields in a fixed order. The single-field helpers re-split that text by position, so the field
 * order and the absence of spaces inside labels and values keep them in step.
 */
using System;
using System.Linq;

namespace BRIVIRIO
{
    public class RS232CParameter
    {
        public int Baudrate { get; private set; }

        public int DataBit { get; private set; }

        public int ParityCheck { get; private set; }

        public int StopBit { get; private set; }

        public RS232CParameter(int baudrate, int dataBit, int parityCheck, int stopBit)
        {
            this.Baudrate = baudrate;
            this.DataBit = dataBit;
            this.ParityCheck = parityCheck;
            this.StopBit = stopBit;
        }

        /// <summary>
        /// Each read builds a new instance with codes 1, 1, 0 and 0, which ConvertToString renders
        /// as 9600 baud, 8 data bits, no parity and 1 stop bit.
        /// </summary>
        public static RS232CParameter Empty
        {
            get
            {
                return new RS232CParameter(1, 1, 0, 0);
            }
        }

        /// <summary>
        /// Covers only the eight FDX_S models. The "PARAMETERS" parent holds one child "1" with
        /// separate default and virtual copies of Empty. Other models throw ArgumentException.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S64:
                    node = new StoreNode("PARAMETERS",
                        predicate: null,
                        defaultValue: null,
                        virtualValue: null,
                        toValueFunction: null);

                    node.Nodes.Add(new StoreNode("1",
                        virtualValue: GetDefaultValue(),
                        predicate: IsValidValue,
                        defaultValue: GetDefaultValue(),
                        toValueFunction: null));

                    break;
                default:
                    throw new System.ArgumentException();
            }

            return node;
        }

        /// <summary>
        /// Every field must be in range or ArgumentException is thrown. Baud rate takes 0 to 4
        /// (4800, 9600, 14400, 19200, 38400), data bit 0 to 1 (7 or 8), parity 0 to 2 (none, odd,
        /// even) and stop bit 0 to 1 (1 or 2). The model is not read.
        /// </summary>
        public static string ConvertToString(ProductModel model, RS232CParameter value)
        {
            var text = Properties.Resources.Baudrate + ":";

            switch (value.Baudrate)
            {
                case 0:
                    text += "4800";
                    break;
                case 1:
                    text += "9600";
                    break;
                case 2:
                    text += "14400";
                    break;
                case 3:
                    text += "19200";
                    break;
                case 4:
                    text += "38400";
                    break;
                default:
                    throw new System.ArgumentException();
            }

            text += " " + Properties.Resources.DataBit + ":";
            switch (value.DataBit)
            {
                case 0:
                    text += "7bit";
                    break;
                case 1:
                    text += "8bit";
                    break;
                default:
                    throw new System.ArgumentException();
            }

            text += " " + Properties.Resources.ParityCheck + ":";
            switch (value.ParityCheck)
            {
                case 0:
                    text += Properties.Resources.ParityCheckNone;
                    break;
                case 1:
                    text += Properties.Resources.ParityCheckOdd;
                    break;
                case 2:
                    text += Properties.Resources.ParityCheckEven;
                    break;
                default:
                    throw new System.ArgumentException();
            }

            text += " " + Properties.Resources.StopBit + ":";
            switch (value.StopBit)
            {
                case 0:
                    text += "1bit";
                    break;
                case 1:
                    text += "2bit";
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return text;
        }

        public static string ConvertToBaudrateString(ProductModel model, RS232CParameter value)
        {
            return ConvertToSingleFormatString(model, value, 0);
        }

        public static string ConvertToDatabitString(ProductModel model, RS232CParameter value)
        {
            return ConvertToSingleFormatString(model, value, 1);
        }

        public static string ConvertToParityString(ProductModel model, RS232CParameter value)
        {
            return ConvertToSingleFormatString(model, value, 2);
        }

        public static string ConvertToStopbitString(ProductModel model, RS232CParameter value)
        {
            return ConvertToSingleFormatString(model, value, 3);
        }

        /// <summary>
        /// Splits the full text on spaces and returns the text after the last colon of the piece at
        /// formatIndex: 0 baud rate, 1 data bit, 2 parity, 3 stop bit. With Empty and index 0, the
        /// piece is the baud rate label, a colon and "9600", giving "9600". A space inside any
        /// resource label or value shifts the pieces, so a later index then lands on a different
        /// field.
        /// </summary>
        private static string ConvertToSingleFormatString(ProductModel model, RS232CParameter value, int formatIndex)
        {
            var text = ConvertToString(model, value);
            var lengthFormat = text.Split(' ').Count();
            if (lengthFormat == 1)
            {
                return text.Split(' ').First();
            }
            System.Console.WriteLine(lengthFormat);

            return text.Split(' ')[formatIndex].Split(':').Last();
        }

        /// <summary>
        /// Only the type is checked; out-of-range codes pass here and fail later in
        /// ConvertToString.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is RS232CParameter))
            {
                return false;
            }
            return true;
        }

        private static RS232CParameter GetDefaultValue()
        {
            return RS232CParameter.Empty;
        }
    }
}
