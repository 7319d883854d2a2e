using System;
using System.Linq;

using BRIVIRIO.Model;
using BRIVIRIO.Properties;

namespace BRIVIRIO.LAN
{
    /// <summary>
    /// Builds the control port node; LANLAREL keeps a single value, FDX2 adds a child leaf.
    /// </summary>
    public static class ControlPortFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL4601:
                case ProductModel.LANLAREL6201:
                    {
                        // The LANLAREL value sits directly on the menu-ID node, starting as
                        // ControlPort.Empty.
                        var node = new StoreNode(LANMenu.ControlPort.ToID(), GetDefaultValue(), IsValidValue);

                        return node;
                    }

                case ProductModel.IN8HBTFDX2:
                case ProductModel.IN8HDBTFDX2:
                case ProductModel.IN8SFPFDX2:
                case ProductModel.IN16HBTFDX2:
                case ProductModel.IN16HDBTFDX2:
                case ProductModel.IN16SFPFDX2:
                case ProductModel.IN24HBTFDX2:
                case ProductModel.IN24HDBTFDX2:
                    {
                        // The FDX2 parent also gets an Empty value and a null last argument; the
                        // real setting is in child "1".
                        var node = new StoreNode("PORT_NUMBER",
                            GetDefaultValue(),
                            IsValidValue,
                            null);

                        node.Nodes.Add(
                            new StoreNode("1",
                                new ControlPort(1100, false),
                                IsValidValue,
                                new ControlPort(1100, false)));

                        return node;
                    }

                default:
                    throw new ArgumentException();
            }
        }

        public static string ConvertToString(ProductModel model, ControlPort value)
        {
            // Gives for example "1100," plus the four-connection text; a false flag always picks
            // the four-connection resource.
            return String.Join(",", value.PortNumber, value.EightConnection ? Resources.ControlPort8Connection : Resources.ControlPort4Connection);
        }

        public static string ConvertToPortNumberString(ProductModel model, ControlPort value)
        {
            return value.PortNumber.ToString();
        }

        public static string ConvertToConnectionToBeUsedString(ProductModel model, ControlPort value)
        {
            if (value.EightConnection == false)
                return Resources.ControlPort4Connection;
            else
                return Resources.ControlPort8Connection;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any ControlPort; the port number is not range checked.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is ControlPort))
                return false;

            return true;
        }

        private static ControlPort GetDefaultValue()
        {
            return ControlPort.Empty;
        }

        #endregion
    }
}
