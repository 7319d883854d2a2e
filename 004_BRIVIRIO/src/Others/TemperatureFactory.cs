/*
 * Creates a single board-temperature leaf, keyed 1 and starting at Temperature.Empty, under the
 * OthersMenu.BoadStatus menu-ID node.
 */
using System;


namespace BRIVIRIO.Others
{
    /// <summary>
    /// Builds the board-temperature status tree for the LANLAREL models only.
    /// </summary>
    public static class TemperatureFactory
    {
        #region Public Methods

        /// <summary>
        /// FDX2 and MSD62 models throw ArgumentException here. FDX2 models are handled by the
        /// input, output and audio board temperature factories.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        var node = new StoreNode(OthersMenu.BoadStatus.ToID());
                        node.Nodes.Add(new StoreNode(1, GetDefaultValue(), IsValidValue));

                        return node;
                    }

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any Temperature. Other types and null fail.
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
