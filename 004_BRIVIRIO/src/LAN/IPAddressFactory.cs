/*
 * Creates the IP address entry of the LAN subtree for all three series and formats addresses as
 * dotted text. MSD62 and FDX2 models get the same shape: an "IP_ADDRESS" parent with a single leaf
 * "1". LANLAREL stores the value on the menu-ID node itself. Every value node starts at
 * IPAddressValueObject.Empty and is checked only by type.
 */
using System;
using System.Linq;
using System.Net;


namespace BRIVIRIO.LAN
{
    public static class IPAddressFactory
    {
        #region Public Methods

        /// <summary>
        /// Unlisted models throw ArgumentException. Each call builds new StoreNode instances, so
        /// trees built for different models share no nodes.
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
                        // The leaf gets the empty address twice, once as its value and once as the
                        // fourth constructor argument.
                        var node = new StoreNode("IP_ADDRESS");
                        node.Nodes.Add(
                            new StoreNode("1", 
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue()));

                        return node;
                    }

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // LANLAREL holds the address directly on the menu-ID node with no children, so
                        // its path has one level fewer.
                        var node = new StoreNode(LANMenu.IPAddress.ToID(), GetDefaultValue(), IsValidValue);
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
                        var node = new StoreNode("IP_ADDRESS");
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

        /// <summary>
        /// Gives dotted-decimal text from the four parts. The model argument does not change the
        /// result.
        /// </summary>
        public static string ConvertToString(ProductModel model, IPAddressValueObject value)
        {
            return String.Join(".", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Type test only: any IPAddressValueObject passes whatever its parts hold, and null fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is IPAddressValueObject))
                return false;

            return true;
        }

        private static IPAddressValueObject GetDefaultValue()
        {
            return IPAddressValueObject.Empty;
        }

        #endregion
    }
}
