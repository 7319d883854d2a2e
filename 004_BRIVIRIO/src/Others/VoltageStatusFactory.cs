/*
 * Creates the voltage or power status leaves for LANLAREL and FDX2 models, with a validator
 * matched to each leaf's value type. LANLAREL gets one VoltageStatus leaf under its menu-ID node.
 * FDX2 models get int leaves starting at 0 under "POWER_STATUS": two for S08, S16 and S32, and
 * four for S64.
 */
using System;


namespace BRIVIRIO.Others
{
    /// <summary>
    /// Builds power status leaves; LANLAREL leaves hold VoltageStatus while FDX2 leaves hold plain ints.
    /// </summary>
    public static class VoltageStatusFactory
    {
        #region Public Methods

        /// <summary>
        /// MSD62 and unlisted models throw ArgumentException.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        var node = new StoreNode(OthersMenu.VoltageStatus.ToID());
                        // Only the LANLAREL leaf uses IsValidValue; the FDX2 leaves use the int check
                        // below.
                        node.Nodes.Add(new StoreNode(1, GetDefaultValue(), IsValidValue));

                        return node;
                    }

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        var node = new StoreNode("POWER_STATUS");
                        // The literal 0 is boxed as int, which IsValidValueFDX2Series accepts.
                        // These leaves reject a VoltageStatus value.
                        node.Nodes.Add(new StoreNode(1, 0, IsValidValueFDX2Series));
                        node.Nodes.Add(new StoreNode(2, 0, IsValidValueFDX2Series));

                        return node;
                    }

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        var node = new StoreNode("POWER_STATUS");
                        // S64 models get the same leaves 1 and 2 as the smaller FDX2 models, plus
                        // leaves 3 and 4.
                        node.Nodes.Add(new StoreNode(1, 0, IsValidValueFDX2Series));
                        node.Nodes.Add(new StoreNode(2, 0, IsValidValueFDX2Series));
                        node.Nodes.Add(new StoreNode(3, 0, IsValidValueFDX2Series));
                        node.Nodes.Add(new StoreNode(4, 0, IsValidValueFDX2Series));

                        return node;
                    }

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any VoltageStatus. Null and other types fail.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is VoltageStatus))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (VoltageStatus)value;
            }

            return true;
        }

        /// <summary>
        /// Accepts any boxed int whatever its value, so negative or large numbers pass. Null and
        /// other types fail.
        /// </summary>
        private static bool IsValidValueFDX2Series(object value)
        {
            if (!(value is int))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (int)value;
            }

            return true;
        }

        /// <summary>
        /// Only the LANLAREL leaf starts from VoltageStatus.Empty.
        /// </summary>
        private static VoltageStatus GetDefaultValue()
        {
            return VoltageStatus.Empty;
        }

        #endregion
    }
}
