using System;

namespace BRIVIRIO.IO
{
    public static class BRIVIRIOClientQueryFactory
    {
        /// <summary>
        /// Only LANLAREL-01 series models are supported, and any other model throws ArgumentException.
        /// </summary>
        public static BRIVIRIOClientQuery Create(ProductModel model,BRIVIRIOClient client)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return new LANLARELSeriesClientQuery(client);
                default:
                    throw new ArgumentException();
            }
        }
    }
}
