/*
 * Builds the per-model HDCP input mode settings node, maps mode codes to labels and back, and
 * creates a deferred default that reads an input board state. CreateEntity picks the tree shape
 * and takes a model-dependent default from GetDefaultValue, which rejects the same models
 * CreateEntity does. CreateDefaultFunc captures a unit and a path, so the board state is looked up
 * each time the returned function runs, not when the function is created.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// 入力HDCPモード選択肢．
    /// </summary>
    public static class HDCPEnableFactory
    {
        /// <summary>
        /// The LANLAREL models get a single child "1" under the InputHDCPEnable menu ID, and the FDX2
        /// series gets HDCP_INPUT_MODE with one child per output. The default depends on the model,
        /// and other models throw ArgumentException.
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
                            InputSettingMenuExtension.ToID(InputSettingMenu.InputHDCPEnable),
                            null,
                            null,
                            null,
                            null,
                            null);

                        // The default is computed twice from the same model, once for each
                        // argument position that takes it.
                        var ps = new StoreNode(
                            "1",
                            GetDefaultValue(model),
                            IsValidValue,
                            GetDefaultValue(model),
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
                            "HDCP_INPUT_MODE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // One child per output, keyed "1" to model.Output(); in this branch each
                        // child defaults to 1.
                        for (int i = 1; i <= model.Output(); i++)
                        {
                            var ps = new StoreNode(
                                i.ToString(),
                                GetDefaultValue(model),
                                IsValidValue,
                                GetDefaultValue(model),
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }

            return retval;
        }
        /// <summary>
        /// Outside emulation mode any int passes. In emulation mode only 0, 1 or 2 passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            // Non-int values, null included, fail before the mode is checked.
            if (!(value is int)) { return false; }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int v = (int)value;

                // Together with the next check, emulation accepts exactly 0, 1 and 2, so any
                // negative, -1 included, is rejected.
                if (v == 0) { return true; }
                // Both bounds are inclusive, so 1 and 2 are accepted and 3 is rejected.
                if (1 <= v && v <= 2) { return true; }

                return false;
            }

            return true;
        }

        /// <summary>
        /// LANLAREL_01UHD defaults to 2 and LANLAREL_01HD and the FDX2 Series models to 1.
        /// </summary>
        private static int GetDefaultValue(ProductModel model)
        {
            // Only the two LANLAREL models and the eight FDX2 models have defaults; any other
            // model throws, which is the same set CreateEntity accepts.
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                    {
                        return 1;
                    }
                case ProductModel.LANLAREL_01UHD:
                    {
                        return 2;
                    }

                // FDX2 Series
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        return 1;
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }
        }
        /// <summary>
        /// The model argument is not used. Codes other than 0, 1, 2 and -1 throw ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
 
                case 0: { return Resources.Disable ; }
                case 1: { return Resources.HDCP14 ; }
                case 2: { return Resources.HDCP22 ; }
                case -1: { return "--"; }
                default: { throw new ArgumentException(); }
            }
        }

        /// <summary>
        /// Reverses ConvertToString for the three mode labels only; "--" and any other unmatched
        /// text are written to the console and then throw.
        /// </summary>
        public static int Parse(string text)
        {
            if(text == Resources.Disable) { return 0; }
            if(text == Resources.HDCP14) { return 1; }
            if(text == Resources.HDCP22 ) { return 2; }
            System.Console.WriteLine(text);
            throw new ArgumentException();
        }

        public static Func<object> CreateDefaultFunc(ProductModelUnit unit, int number)
        {
            // The board number comes from BoadMath.GetBoardNumber(number), and the path joins
            // unit.ProductID, "BOARD,INPUT_BOARD" and that board number through
            // BRIVIRIOAsidePath.CreatePath.
            int inputBoardNumber = BoadMath.GetBoardNumber(number);

            string path = BRIVIRIOAsidePath.CreatePath( new string[] {   unit.ProductID, 
                                                                    "BOARD,INPUT_BOARD", 
                                                                    inputBoardNumber.ToString() });

            Func<object> func = () =>
             {
                 var inputBoardState
                     = unit.GetValue(path);

                 // The unboxing cast throws if the stored value is null or is not a boxed int, and
                 // the exception surfaces when the function is invoked, not when CreateDefaultFunc
                 // returns.
                 switch ((int)inputBoardState)
                 {
                     // States 1 and 2 yield 1, states 101 and 102 yield 2, and every other state
                     // falls back to 1; a state of 101, for example, makes the function return 2.
                     case 1:
                         return 1;
                     case 2:
                         return 1;
                     case 101:
                         return 2;
                     case 102:
                         return 2;
                     default:
                         return 1;
                 }
             };

            return func;
        }
    }
}
