/*
 * Creates the gateway address subtree for MSD62 models only and formats an address as dotted text.
 */
using System;
using System.Linq;


namespace BRIVIRIO.LAN
{
    public static class GatewayAddressFactory
    {
        #region Public Methods

        /// <summary>
        /// Builds a "GATEWAY_ADDRESS" parent with one leaf keyed "1", whose value and fourth
        /// argument both start as GatewayAddressValueObject.Empty. Every other model throws
        /// ArgumentException.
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
                        var node = new StoreNode("GATEWAY_ADDRESS");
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

        public static string ConvertToString(ProductModel model, IPAddressValueObject value)
        {
            return String.Join(".", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The check accepts any IPAddressValueObject, not only the gateway type, and it rejects
        /// null.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is IPAddressValueObject))
                return false;

            return true;
        }

        private static GatewayAddressValueObject GetDefaultValue()
        {
            return GatewayAddressValueObject.Empty;
        }

        #endregion
    }
}
