/*
 * Assembles the MULTI_WINDOW settings tree for the FDX2 series from the nodes built by each
 * per-feature factory. Each factory receives the same model and decides its own children, so the
 * tree's shape follows those factories. Two private helpers build callbacks that read a resolution
 * or an output size for a given output from an output timing node.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// マルチウインドウ設定テーブル．
    /// </summary>
    class MultiWindow
    {
        /// <summary>
        /// Returns the MULTI_WINDOW tree for the LANLAREL series. Any other model throws
        /// ArgumentException.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode retval = null;
            
            // Models outside the FDX2 list throw here, before any child factory runs.
            switch (model)
            {
                case ProductModel.FDX_S64U:                 
                case ProductModel.FDX_S64:                 
                case ProductModel.FDX_S16U:                     
                case ProductModel.FDX_S16:                     
                case ProductModel.FDX_S32U:                     
                case ProductModel.FDX_S32:                     
                case ProductModel.FDX_S08U:                     
                case ProductModel.FDX_S08:                 
                    // FDX2 Series
                    retval = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }
            return retval;
        }
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // The collection initializer adds children in the order written; an exception from any
            // factory propagates, and no tree is returned.
            StoreNode retval = new StoreNode(
                                "MULTI_WINDOW",
                                null, null, null, null, null) 
            {
                Nodes =
                {
                    WindowPosition.CreateEntity(model),
                    WindowSize.CreateEntity(model),

                    WindowImagePosition.CreateEntity(model),
                    WindowImageSize.CreateEntity(model),

                    BackColorFactory.CreateEntity(model),
                    WindowPriorityFactory.CreateEntity(model),

                    VideoSwitchingEffect.CreateEntity(model),
                    WindowInvisibleFactory.CreateEntity(model),

                    OverlayTextPosition.CreateEntity(model),
                    OverlayTextSize.CreateEntity(model),

                    BorderSize.CreateEntity(model),
                    BorderColor.CreateEntity(model)
                }
            };
            return retval;
        }

        /// <summary>
        /// 出力解像度を取得するコールバックを生成する．
        /// </summary>
        private static Func<int, object> CreateGetResolutinCallback(StoreNode outputTimingNode)
        {
            return (output) =>
            {
                // The key joins the OutputTiming menu ID, the OutputResolution menu ID and the
                // output number with commas, so output 2 looks up the two IDs followed by ",2".
                string key =
                    ProductModelMenuExtension.ToID(ProductModelMenu.OutputTiming)
                    + "," + OutputTimingMenuExtension.ToID(OutputTimingMenu.OutputResolution)
                    + "," + output.ToString();

                return (Resolution)outputTimingNode.Nodes.GetValue(key);
            };
        }

        /// <summary>
        /// 出力サイズを取得するコールバックを生成する．
        /// </summary>
        private static Func<int, object> CreateGetOutputSizeCallback(StoreNode outputTimingNode)
        {
            return (output) =>
            {
                string key =
                    ProductModelMenuExtension.ToID(ProductModelMenu.OutputTiming)
                    + "," + OutputTimingMenuExtension.ToID(OutputTimingMenu.OutputSize)
                    + "," + output.ToString();

                // Same key scheme as the resolution callback but with the OutputSize menu ID, and
                // the value is cast to VideoSize.
                return (VideoSize)outputTimingNode.Nodes.GetValue(key);
            };
        }
    }
}
