/*
 * Creates the fan status subtree. Its leaves are keyed by int, start at FanStatus.Empty and are
 * checked only by type.
 */
using System;


namespace BRIVIRIO.Others
{
    /// <summary>
    /// Builds fan status leaves: one for LANLAREL models, one per fan for FDX2 models.
    /// </summary>
    public static class FanStatusFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // LANLAREL keys the node by menu ID, FDX2 uses the literal "FAN_STATUS", so the
                        // two trees are addressed differently.
                        var node = new StoreNode(OthersMenu.FanStatus.ToID());
                        // The LANLAREL node gets a single leaf keyed by the int 1, not the string
                        // "1" the LAN factories use.
                        node.Nodes.Add(new StoreNode(1, GetDefaultValue(), IsValidValue));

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
                        var node = new StoreNode("FAN_STATUS");
                        // The FDX2 leaf count comes from model.Fan(). If it returned 3, the leaves
                        // would be keyed 1, 2 and 3, and a value of 0 or less would leave
                        // "FAN_STATUS" with no children.
                        for (var index = 1; index <= model.Fan(); index++)
                        {
                            node.Nodes.Add(new StoreNode(index, GetDefaultValue(), IsValidValue));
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
        /// Accepts any FanStatus. Null and other types fail, and Emulate mode does not change the
        /// result.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is FanStatus))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (FanStatus)value;
            }

            return true;
        }

        private static FanStatus GetDefaultValue()
        {
            return FanStatus.Empty;
        }

        #endregion
    }
}
