/*
 * Creates one temperature leaf per input board for FDX2 models. Each leaf holds Temperature.Empty
 * under an "INPUT_BOARD_STATUS" parent and is keyed by an int from 1.
 */
using System;


namespace BRIVIRIO.Others
{
    public static class InputBoardTemperatureFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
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
                    {
                        var node = new StoreNode("INPUT_BOARD_STATUS");
                        // The board count is model.Input() divided by 4 in integer arithmetic. For
                        // example, 16 inputs give leaves 1 to 4, 18 also give 4, and fewer than 4
                        // give none.
                        for (var index = 1; index <= model.Input() / 4; index++)
                        {
                            node.Nodes.Add(new StoreNode(index, GetDefaultValue(), IsValidValue));
                        }

                        return node;
                    }

                default:
                    // LANLAREL and other models throw because they have no per-board input temperatures
                    // here.
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any Temperature and rejects other types and null. The Emulate branch does not
        /// change the result.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is Temperature))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (Temperature)value;
            }

            return true;
        }

        private static Temperature GetDefaultValue()
        {
            return Temperature.Empty;
        }

        #endregion
    }
}
