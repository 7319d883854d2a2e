/*
 * Creates the input status subtree, with all leaves keyed by int. FDX2 models get one InputSignal
 * leaf per input, and LANLAREL models get a single leaf.
 */
using System;


namespace BRIVIRIO.Others
{
    public static class InputStatusFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                // The LANLAREL models report a single input-status leaf under a menu ID, not a
                // per-input list.
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        var node = new StoreNode(OthersMenu.InputStatus.ToID());
                        node.Nodes.Add(new StoreNode(1, GetDefaultValue(), IsValidValue));

                        return node;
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
                        var node = new StoreNode("INPUT_STATUS");
                        // The leaf count follows model.Input(), so 8 inputs give leaves 1 to 8.
                        for (var index = 1; index <= model.Input(); index++)
                        {
                            // FDX2 leaves start from an InputSignal built from the literal texts,
                            // not from GetDefaultValue. Only the LANLAREL leaf uses
                            // GetDefaultValue.
                            node.Nodes.Add(new StoreNode(index, new InputSignal("N", "NO SIGNAL", "NO AUDIO", "NO SIGNAL"), IsValidValue));
                        }

                        return node;
                    }

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Type test only: any InputSignal passes, and null and other types fail.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is InputSignal))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (InputSignal)value;
            }

            return true;
        }

        private static InputSignal GetDefaultValue()
        {
            return InputSignal.Empty;
        }

        #endregion
    }
}
