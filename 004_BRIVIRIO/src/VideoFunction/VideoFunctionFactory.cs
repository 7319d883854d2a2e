/*
 * Builds the default video-function settings tree, which exists only for the MSD001, MSD002,
 * DVF400 and DFJ400 models; any other model throws ArgumentException. The tree holds four
 * children, each built from the same model by its own factory.
 */
using System;
using BRIVIRIO;

namespace BRIVIRIO.VideoFunction
{
    public static class VideoFunctionFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    node = CreateDefaultInMSD62Series(model);
                    break;
                default:
                    throw new ArgumentException();
            }
            return node;
        }
        
        static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            // The collection initializer adds the four children to the existing Nodes collection
            // in the listed order, and the parent is named with the VideoFunction menu ID.
            var node = new StoreNode(ProductModelMenu.VideoFunction.ToID())
            {
                Nodes =
                {
                    VideoFunctionModeFactory.CreateEntity(model),
                    WindowPriorityFactory.CreateEntity(model),
                    WindowFlipHFactory.CreateEntity(model),
                    WindowInvisibleFactory.CreateEntity(model)
                }
            };
            
            return node;
        }
    }
}
