/*
 * Creates the serial port subtree for FDX2 models only. Any other model throws ArgumentException.
 */
using System;


namespace BRIVIRIO.LAN
{
    public static class RS232CFactory
    {
        #region Public Methods

        public static StoreNode CreateDefault(ProductModel model)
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
                    return CreateDefaultInFDX2Series(model);

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // The "COM_PORT" parent has no value of its own and exactly one child, the node
            // RS232CParameter returns for the same model.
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
