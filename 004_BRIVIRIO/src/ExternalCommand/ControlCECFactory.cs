/*
 * Assembles a ControlCEC for a product model from a port number chosen by model, a no-reply
 * processing value of 0 and the model's CEC output collection. Arguments are evaluated left to
 * right, so a model outside the four MSD540x throws ArgumentException in GetPortNumber before the
 * collection is built.
 */
namespace BRIVIRIO.ExternalCommand
{
    public static class ControlCECFactory
    {
        public static ControlCEC CreateInstance(ProductModel model)
        {
            return new ControlCEC(GetPortNumber(model), 0, CECOutputCollectionFactory.CreateInstance(model));
        }

        private static int GetPortNumber(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    return 0x1000;
                default: throw new System.ArgumentException();
            }
        }
    }
}
