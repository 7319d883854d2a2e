/*
 * Creates the MAC address subtree for MSD62 models: a "MAC_ADDRESS" parent with eight leaves.
 */
using System;


namespace BRIVIRIO.LAN
{
    public class MACAddressFactory
    {
        #region Public Methods

        /// <summary>
        /// Leaves are keyed "1" to "8" from the loop index. Each starts at
        /// MACAddressValueObject.Empty for both its value and its fourth argument. Other models
        /// throw ArgumentException.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD6241:
                case ProductModel.MSD6261:
                case ProductModel.MSD6271:
                case ProductModel.MSD6281:
                    {
                        var node = new StoreNode("MAC_ADDRESS");
                        for (var index = 1; index <= 8; index++)
                        {
                            var leafNode = new StoreNode(index.ToString(),
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue());

                            node.Nodes.Add(leafNode);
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
        /// Checks type only, so any MACAddressValueObject passes and null fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is MACAddressValueObject))
                return false;

            return true;
        }

        private static MACAddressValueObject GetDefaultValue()
        {
            return MACAddressValueObject.Empty;
        }

        #endregion
    }
}
