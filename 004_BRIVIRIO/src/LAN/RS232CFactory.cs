using System;

using BRIVIRIO.Model;
using BRIVIRIO.Extension;

namespace BRIVIRIO.LAN
{
    /// <summary>
    /// Builds the COM port node for FDX2 models only; others throw.
    /// </summary>
    public static class RS232CFactory
    {
        #region Public Methods

        public static StoreNode CreateDefault(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.IN8HBTFDX2:
                case ProductModel.IN8HDBTFDX2:
                case ProductModel.IN8SFPFDX2:
                case ProductModel.IN16HBTFDX2:
                case ProductModel.IN16HDBTFDX2:
                case ProductModel.IN16SFPFDX2:
                case ProductModel.IN24HBTFDX2:
                case ProductModel.IN24HDBTFDX2:
                    return CreateDefaultInFDX2Series(model);

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // The node is keyed by the literal "COM_PORT" rather than a menu ID.
            var node = new StoreNode("COM_PORT")
            {
                Nodes =
                {
                    RS232CParameter.CreateEntity(model)
                }
            };

            return node;
        }

        #endregion
    }
}
