/*
 * Creates the subnet mask entry of the LAN subtree for LANLAREL and FDX2 models and formats masks
 * as dotted text. MSD62 and unlisted models throw ArgumentException.
 */
using System;
using System.Linq;


namespace BRIVIRIO.LAN
{
    /// <summary>
    /// Builds the subnet mask node: a direct value for LANLAREL, and child "1" for FDX2.
    /// </summary>
    public static class SubnetMaskFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // LANLAREL keys by menu ID with no children, so its path has one level fewer
                        // than FDX2.
                        var node = new StoreNode(LANMenu.SubnetMask.ToID(), GetDefaultValue(), IsValidValue);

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
                        // The "SUBNET_MASK" parent holds no value. Its FDX2 leaf "1" starts at
                        // SubnetMaskValueObject.Empty, passed both as the value and as the fourth
                        // argument.
                        var node = new StoreNode("SUBNET_MASK");
                        node.Nodes.Add(
                            new StoreNode("1", 
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue()));

                        return node;
                    }

                default:
                    throw new ArgumentException();
            }
        }

        public static string ConvertToString(ProductModel model, SubnetMaskValueObject value)
        {
            return String.Join(".", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Type test only: any SubnetMaskValueObject passes whatever its parts hold, and null
        /// fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is SubnetMaskValueObject))
                return false;

            return true;
        }

        private static SubnetMaskValueObject GetDefaultValue()
        {
            return SubnetMaskValueObject.Empty;
        }

        #endregion
    }
}
