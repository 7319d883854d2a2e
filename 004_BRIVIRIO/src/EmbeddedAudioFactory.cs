/*
 * Keeps the embedded-audio source for each output of the FDX S-series models and shows it as text.
 * CreateEntity makes one EMBEDDED_AUDIO child per output, each starting at 0 and checked by
 * IsValidValueInFDX2Series. ConvertToString decodes the value by range: 0 is digital, 301 to 304
 * are analog sources 1 to 4, 501 to 532 are Dante sources 1 to 32, and -2 is the "--" placeholder.
 */
using System;

namespace BRIVIRIO
{
    public static class EmbeddedAudioFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;

            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode("EMBEDDED_AUDIO", null);
                    for (int output = 1; output <= ProductModelExtension.Output(model); output++)
                    {
                        var node = new StoreNode(output.ToString(), GetDefaultValue(), IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;
                // Models outside the FDX S-series throw, so callers must check the model family
                // first.
                default: throw new ArgumentException();
            }

            return tree;
        }

        private static bool IsValidValueInFDX2Series(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            // In Emulate mode, only -2, 0, 301–304 and 501–532 pass. In any other mode, any int is accepted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                if(iValue == -2)
                {
                    return true;
                }

                if (iValue == 0 || (301 <= iValue && iValue <= 304) || (501 <= iValue && iValue <= 532))
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model is not used. Subtracting the range base gives the source number, so 303 shows
        /// Analog + "3" and 517 shows Dante + "17". The value 0 returns the literal "Digital"
        /// rather than a resource string, and values outside the listed ranges throw.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == -2)
            {
                return "--";
            }

            if (value == 0)
            {
                return "Digital";
            }

            if (301 <= value && value <= 304)
            {
                return Properties.Resources.Analog + (value - 300).ToString();
            }

            if (501 <= value && value <= 532)
            {
                return Properties.Resources.Dante + (value - 500).ToString(); ;
            }

            throw new ArgumentException();
        }
    }
}
