/*
 * Builds the AUDIO_DE-EMBEDDED tree for the FDX S-series and turns its values into In and Out
 * labels. CreateEntity gives 32 children to the S08, S16 and S32 models and 64 to the S64 models.
 * Each child starts at -2 and passes 1 (GetDefaultValue) as its last argument.
 * IsValidValueInFDX2Series checks the values and ConvertToString formats them; no Parse is offered
 * here.
 */
using System;

namespace BRIVIRIO
{
    public static class AudioDeEmbeddedFactory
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
                    tree = new StoreNode("AUDIO_DE-EMBEDDED", null);
                    // The count here is fixed at 32 rather than read from the model's input or
                    // output count.
                    for (int input = 1; input <= 32; input++)
                    {
                        var node = new StoreNode(input.ToString(), -2, IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode("AUDIO_DE-EMBEDDED", null);
                    for (int input = 1; input <= 64; input++)
                    {
                        var node = new StoreNode(input.ToString(), -2, IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// A non-int always fails. In Emulate mode only -2 and 0 to 32 pass; outside Emulate mode
        /// any int passes.
        /// </summary>
        private static bool IsValidValueInFDX2Series(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                if (iValue == -2)
                {
                    return true;
                }

                if (iValue < 0)
                {
                    return false;
                }

                if (32 < iValue)
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 1;
        }

        /// <summary>
        /// The model is not used. Both -2 and 0 show "--". Values 1 to 64 show In plus the number,
        /// and 101 to 164 show Out plus the number minus 100, so 105 gives Out + "5". Any other
        /// value throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == -2)
            {
                return "--";
            }

            if (value == 0)
            {
                return "--";
            }

            if (1 <= value && value <= 64)
            {
                return Properties.Resources.In + (value).ToString();
            }

            if (101 <= value && value <= 164)
            {
                return Properties.Resources.Out + (value - 100).ToString(); ;
            }

            throw new ArgumentException();
        }
    }
}
