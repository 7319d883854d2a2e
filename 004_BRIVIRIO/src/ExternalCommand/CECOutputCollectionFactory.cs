/*
 * Produces the CEC output collection for a product model. The four MSD540x models share one layout
 * of outputs numbered 1 to 8, and any other model throws ArgumentException before a collection is
 * built.
 */
using System;
using System.Collections.Generic;

namespace BRIVIRIO.ExternalCommand
{
    public static class CECOutputCollectionFactory
    {
        public static CECOutputCollection CreateInstance(ProductModel model)
        {
            return new CECOutputCollection(GetCECOutputs(model));
        }

        private static List<CECOutput> GetCECOutputs(ProductModel model)
        {
            List<CECOutput> cecOutputs = new List<CECOutput>();

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    // All four MSD540x models take the same eight-output list, built fresh on each
                    // call.
                    cecOutputs = GetCECOutputsInMSD6203Series();
                    break;
                default:
                    throw new ArgumentException();
            }

            return cecOutputs;
        }

        private static List<CECOutput> GetCECOutputsInMSD6203Series()
        {
            List<CECOutput> cecOutputs = new List<CECOutput>();
            for (int number = 1; number <= 8; number++)
            {
                CECOutput cecOutput = null;
                // Odd numbers ask CECOutputFactory for HDMI and even ones for HDBaseT, so outputs
                // 1, 3, 5 and 7 go one way and 2, 4, 6 and 8 the other.
                if (number % 2 != 0)
                {
                    cecOutput = CECOutputFactory.Create(number, ChannelType.HDMI);
                }
                else
                {
                    cecOutput = CECOutputFactory.Create(number, ChannelType.HDBaseT);
                }

                cecOutputs.Add(cecOutput);
            }
            return cecOutputs;
        }
    }
}
