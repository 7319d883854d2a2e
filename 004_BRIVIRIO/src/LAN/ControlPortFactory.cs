/*
 * Creates the control port entry of the LAN subtree and formats ControlPort values for display.
 * The shape depends on the series. LANLAREL models store one ControlPort directly on the node
 * keyed by the menu ID, while FDX2 models hang a leaf "1" under a "PORT_NUMBER" parent. Both
 * shapes share one type-only validator.
 */
using System;
using System.Linq;

using BRIVIRIO.Properties;

namespace BRIVIRIO.LAN
{
    /// <summary>
    /// Builds the control port node; LANLAREL keeps a single value, FDX2 adds a child leaf.
    /// </summary>
    public static class ControlPortFactory
    {
        #region Public Methods

        /// <summary>
        /// Any model outside LANLAREL and FDX2, including the MSD62 series, throws
        /// ArgumentException, so callers must not ask for a control port on MSD62 models.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // The LANLAREL value sits directly on the menu-ID node, starting as
                        // ControlPort.Empty.
                        var node = new StoreNode(LANMenu.ControlPort.ToID(), GetDefaultValue(), IsValidValue);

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
                        // The parent also carries ControlPort.Empty and the validator, with null
                        // as its fourth argument. The child "1" starts at port 1100 with
                        // EightConnection false and receives an equal ControlPort in the fourth
                        // position.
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

        /// <summary>
        /// Joins the port number and the connection text with a comma. For example, port 1100 with
        /// EightConnection false gives "1100," followed by the ControlPort4Connection resource
        /// text.
        /// </summary>
        public static string ConvertToString(ProductModel model, ControlPort value)
        {
            return String.Join(",", value.PortNumber, value.EightConnection ? Resources.ControlPort8Connection : Resources.ControlPort4Connection);
        }

        /// <summary>
        /// Returns only the number, for example "1100", without the connection text.
        /// </summary>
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
        /// Accepts any ControlPort and rejects every other type, including null, because the is
        /// test fails for null.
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
