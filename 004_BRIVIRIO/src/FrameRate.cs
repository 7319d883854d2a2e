/*
 * Builds the FRAME_RATE group for FDX models, with one integer setting per output, and converts
 * frame rate codes to resource text and back. Code 0 is Resources.FrameRate60 and is the default,
 * 1 is Resources.FrameRate50, and -1 shows as "--".
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    /// <summary>
    /// フレームレート
    /// </summary>
    public class FrameRate
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("FRAME_RATE");
                    // Node names run from "1" to model.Output(), one per output.
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        group.Nodes.Add(node);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            var intValue = (int)value;

            // In Emulate mode only 0 and 1 pass, so -1 is rejected there; outside it any int
            // passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (0 <= intValue && intValue <= 1) return true;

                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model argument is not used, and unknown codes such as 2 leave the switch and throw.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Resources.FrameRate60;

                case 1:
                    return Resources.FrameRate50;

                case -1:
                    return "--";


            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Uses exact equality against the two resource strings. Any other text, including "--", is
        /// written to the console and then throws, so -1 cannot be read back.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Resources.FrameRate60) return 0;
            if (text == Resources.FrameRate50) return 1;

            Console.WriteLine(text);

            throw new ArgumentException();
        }
    }
}
