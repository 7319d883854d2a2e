/*
 * Creates one temperature leaf per output board for FDX2 models under an "OUTPUT_BOARD_STATUS"
 * parent. Other models throw ArgumentException.
 */
using System;


namespace BRIVIRIO.Others
{
    public static class OutputBoardTemperatureFactory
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
                        var node = new StoreNode("OUTPUT_BOARD_STATUS");
                        // The board count is model.Output() divided by 4 in integer arithmetic.
                        // For example, 32 outputs give leaves 1 to 8, and 6 outputs give only leaf
                        // 1.
                        for (var index = 1; index <= model.Output() / 4; index++)
                        {
                            node.Nodes.Add(new StoreNode(index, GetDefaultValue(), IsValidValue));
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
        /// Accepts any Temperature instance. Null and other types fail.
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
