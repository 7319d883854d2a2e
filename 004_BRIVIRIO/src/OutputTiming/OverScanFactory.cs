/*
 * Builds the overscan setting, one integer node per output, for the MSD group only. Other models
 * fall through the default branch and get null, not an exception.
 */
using BRIVIRIO;

namespace BRIVIRIO.OutputTiming
{
    public static class OverScanFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    node = new StoreNode(OutputTimingMenu.OverScan.ToID());
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        // Each node starts at default(int), which is 0, and no validator is
                        // passed.
                        var n = new StoreNode(i.ToString(), default(int));
                        node.Nodes.Add(n);
                    }
                    break;
                default:
                    break;
            }

            return node;
        }
        
        /// <summary>
        /// Any int passes outside emulate mode. In emulate mode only 100 to 105 inclusive pass, so
        /// 99 and 106 fail.
        /// </summary>
        static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }
            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var overScan = (int) value;
                if (overScan < 100)
                {
                    return false;
                }

                if (105 < overScan)
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Returns 100, the lower end of the range IsValidValue allows.
        /// </summary>
        static int GetDefaultValue()
        {
            return 100;
        }
    }
}
