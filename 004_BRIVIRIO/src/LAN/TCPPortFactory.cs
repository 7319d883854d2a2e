/*
 * Creates the TCP port numbers for MSD62 models and limits which port numbers are accepted. The
 * result is eight int leaves under "PORT_NUMBER", each starting at 1100.
 */
using System;


namespace BRIVIRIO.LAN
{
    public class TCPPortFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD6241:
                case ProductModel.MSD6261:
                case ProductModel.MSD6271:
                case ProductModel.MSD6281:
                    {
                        // ControlPortFactory also uses the "PORT_NUMBER" key, but only for FDX2
                        // models, so the two factories serve different models.
                        var node = new StoreNode("PORT_NUMBER");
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
        /// Accepts only boxed ints equal to 23, 80 or 1100, or from 5000 to 6999, since the two
        /// ranges join. For example, 5500 and 6999 pass, while 7000, 4999 and 443 fail. The default
        /// 1100 passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
                return false;

            var valueToBeTested = (int)value;

            if (valueToBeTested == 23)
            {
                return true;
            }
            else if (valueToBeTested == 80)
            {
                return true;
            }
            else if (valueToBeTested == 1100)
            {
                return true;
            }
            else if (5000 <= valueToBeTested && valueToBeTested <= 5999)
            {
                return true;
            }
            else if (6000 <= valueToBeTested && valueToBeTested <= 6999)
            {
                return true;
            }

            return false;
        }

        private static int GetDefaultValue()
        {
            return 1100;
        }

        #endregion
    }
}
