/*
 * Creates the LAN function setting for MSD62 models and maps its integer value to a display
 * string.
 */
using System;

using BRIVIRIO.Properties;

namespace BRIVIRIO.LAN
{
    public class LANFunction
    {
        #region Public Methods

        /// <summary>
        /// Adds two leaves keyed "1" and "2", each starting at 0. Other models throw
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
                        var node = new StoreNode("FUNCTION");
                        for (var index = 1; index <= 2; index++)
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

        /// <summary>
        /// Only 0 and 1 are mapped, to the Receiver and Transmitter resource texts. Any other
        /// value, such as 2, throws ArgumentException, and the default 0 shows as Receiver.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            var text = string.Empty;

            switch (value)
            {
                case 0:
                    text = Resources.Receiver;
                    break;

                case 1:
                    text = Resources.Transmitter;
                    break;

                default:
                    throw new ArgumentException();
            }

            return text;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any boxed int and rejects other types and null.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
                return false;

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        #endregion
    }
}
