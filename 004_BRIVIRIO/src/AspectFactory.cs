/*
 * Builds the per-model input aspect settings node, checks candidate aspect codes and converts
 * between those codes and display labels. CreateEntity picks a tree shape from the product model
 * and passes IsValidValue and the default into each child node. ConvertToString and Parse
 * translate codes to text and back. Validation reads the global ApplicationMode.CurrentMode, so
 * the same value can pass in one mode and fail in emulation.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// 入力アスペクト選択肢．
    /// </summary>
    public class AspectFactory
    {
        /// <summary>
        /// Two layouts are built. The player models get a single child "1" under the InputAspect
        /// menu ID, and the LANLAREL series gets INPUT_ASPECT with one child per output. Other models
        /// throw ArgumentException.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        retval = new StoreNode(
                            InputTimingMenuExtension.ToID(InputTimingMenu.InputAspect),
                            null,
                            null,
                            null,
                            null,
                            null);

                        // This child is created with null as its fourth argument, whereas the LANLAREL
                        // branch passes GetDefaultValue() there.
                        var ps = new StoreNode(
                            "1",
                            GetDefaultValue(),
                            IsValidValue,
                            null,
                            null,
                            null);

                        retval.Nodes.Add(ps);

                        break;
                    }

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        retval = new StoreNode(
                            "INPUT_ASPECT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // One child per output, keyed by its 1-based number as text. A model whose
                        // Output() is 8 gets children "1" to "8", and a result of 0 or less leaves
                        // the node empty.
                        for (int i = 1; i <= model.Output(); i++)
                        {
                            var ps = new StoreNode(
                                i.ToString(),
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue(),
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                default:
                    {
                        // Models outside both case lists, the MSD62 models among them, are
                        // rejected here instead of getting an empty node.
                        throw new ArgumentException();
                    }
            }

            return retval;
        }
        private static bool IsValidValue(object value)
        {
            // Non-int values, null and a boxed long included, fail before the mode is checked.
            if (!(value is int)) { return false; }

            // Range checks run only in emulation mode; in any other mode every int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int v = (int)value;
                // -1 and -3 are accepted ahead of the negative check, so they are the only
                // negatives that pass; -2, for example, falls through and is rejected.
                if (v == -1) { return true; }
                if (v == -3) { return true; }

                // After the two special negatives, the accepted range is 0 through 10 inclusive:
                // 10 passes and 11 fails.
                if (v < 0) { return false; }

                // 値の意味は以下とする。
                // 0: AUTO
                // 1: FULL
                // 2: 4:3
                // 3: 5:3
                // 4: 5:4
                // 5: 16:9
                // 6: 16:10
                // 7: LetterBox．
                if (10 < v) { return false; }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model argument is not consulted; the label depends only on the code. -1 and -3 both
        /// show as "--", and any unlisted code, such as 8, throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: { return Resources.Auto; }
                case 1: { return Resources.Full; }
                case 2: { return "4:3"; }
                case 3: { return "5:3"; }
                case 4: { return "5:4"; }
                case 5: { return "16:9"; }
                case 6: { return "16:10"; }
                // Code 7 joins "16:10", a space and the LetterBox resource, and Parse must rebuild
                // exactly the same string to map it back to 7.
                case 7: { return "16:10 " + Resources.LetterBox; }
                case -3:
                case -1:
                    { return "--"; }
                default: { throw new ArgumentException(); }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the labels ConvertToString produces. There is
        /// no branch for "--", so the text shown for -1 or -3 throws here, as do null and any other
        /// text.
        /// </summary>
        public static int Parse(string text)
        {
            if(text == Resources.Auto) { return 0; }
            if(text == Resources.Full) { return 1; }
            if(text == "4:3") { return 2; }
            if(text == "5:3") { return 3; }
            if(text == "5:4") { return 4; }
            if(text == "16:9") { return 5; }
            if(text == "16:10") { return 6; }
            if(text == "16:10 " + Resources.LetterBox) { return 7; }
            throw new ArgumentException();
        }
    }
}
