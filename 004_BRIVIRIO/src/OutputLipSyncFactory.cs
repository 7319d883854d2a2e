/*
 * Describes the output lip-sync delay for the LANLAREL and FDX S-series models and shows it in
 * milliseconds. CreateEntity builds the per-output tree: a single child "1" for LANLAREL, or one
 * OUTPUT_LIP_SYNC child per output for the FDX S-series, all starting at 0. CreateEntityAudioBoard
 * builds a second OUTPUT_LIP_SYNC tree with a fixed 32 or 64 children, each starting at -2. The
 * two validators differ only in their upper bound: 256 for the FDX S-series and none for LANLAREL.
 */
using System;

namespace BRIVIRIO
{
    public static class OutputLipSyncFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    // The LANLAREL root takes its name from AudioMenu.OutputLipSync.ToID(), and
                    // its child gets null as its last argument.
                    tree = new StoreNode(AudioMenu.OutputLipSync.ToID(), null);
                    var defaultNode = new StoreNode("1", GetDefaultValue(), IsValidValue, null);
                    tree.Nodes.Add(defaultNode);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode("OUTPUT_LIP_SYNC", null);
                    for (int output = 1; output <= ProductModelExtension.Output(model); output++)
                    {
                        var node = new StoreNode(output.ToString(), GetDefaultValue(), IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;
                default: throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// The count is fixed, whatever the model's output count: 32 for the S08, S16 and S32
        /// models and 64 for the S64 models. Each child starts at -2 and gets 0 as its last
        /// argument.
        /// </summary>
        public static StoreNode CreateEntityAudioBoard(ProductModel model)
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
                    tree = new StoreNode("OUTPUT_LIP_SYNC", null);
                    for (int output = 1; output <= 32; output++)
                    {
                        var node = new StoreNode(output.ToString(), -2, IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode("OUTPUT_LIP_SYNC", null);
                    for (int output = 1; output <= 64; output++)
                    {
                        var node = new StoreNode(output.ToString(), -2, IsValidValueInFDX2Series, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;
                default: throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// In Emulate mode, -2 and any value from 0 upward pass, with no upper limit; other
        /// negative values fail.
        /// </summary>
        private static bool IsValidValue(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if(ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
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

                return true;
            }

            return true;
        }

        /// <summary>
        /// In Emulate mode, -2 and 0 to 256 pass. So 300 fails here but passes IsValidValue.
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

                if (256 < iValue)
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// -2 shows "--", and any other int is printed followed by "ms", so 40 gives "40ms". The
        /// model is not used, and nothing is range-checked here.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == -2)
            {
                return "--";
            }

            return value.ToString() + "ms";
        }
    }
}
