/*
 * Builds the default LAN subtree for a product model. It chooses a series builder, which fills a
 * root node keyed by the LAN menu ID from the IP address, subnet mask and control port factories.
 * The child factories decide the shape for each model, for example whether a value sits on the
 * menu-ID node or under a leaf "1".
 */
using System;


namespace BRIVIRIO.LAN
{
    public static class LANFactory
    {
        #region Public Methods

        /// <summary>
        /// Unknown models throw ArgumentException before any node is built.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD6241:
                case ProductModel.MSD6261:
                case ProductModel.MSD6271:
                case ProductModel.MSD6281:
                    return CreateDefaultInMSD62Series(model);

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return CreateDefaultInLANLARELSeries(model);

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return CreateDefaultInFDX2Series(model);

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// MSD62 gets an empty LAN root. SubnetMaskFactory and ControlPortFactory throw for MSD62
        /// models, so adding them here would make this builder throw.
        /// </summary>
        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            var node = new StoreNode(ProductModelMenu.LAN.ToID());

            return node;
        }

        /// <summary>
        /// LANLAREL and FDX2 share the same child order: IP address, subnet mask, control port.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            // Children are added in the listed order through Nodes.Add. If any child factory
            // throws for this model, no LAN node is returned.
            var node = new StoreNode(ProductModelMenu.LAN.ToID())
            {
                Nodes =
                {
                    IPAddressFactory.CreateEntity(model),
                    SubnetMaskFactory.CreateEntity(model),
                    ControlPortFactory.CreateEntity(model)
                }
            };

            return node;
        }

        /// <summary>
        /// The body matches the LANLAREL one; the child factories shape the tree per model.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            var node = new StoreNode(ProductModelMenu.LAN.ToID())
            {
                Nodes =
                {
                    IPAddressFactory.CreateEntity(model),
                    SubnetMaskFactory.CreateEntity(model),
                    ControlPortFactory.CreateEntity(model)
                }
            };

            return node;
        }

        #endregion
    }
}
