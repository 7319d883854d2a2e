/*
 * Builds the default EDID subtree of the settings store for a product model. The public entry
 * point picks a series from the model, and a private builder assembles the root node, keyed by the
 * EDID menu ID, from child factories. MSD62 models get an empty EDID node. The LANLAREL and FDX2
 * builders fill it with nodes from the EDID data, deep color, speaker and audio format factories,
 * and FDX2 also uses the channel and frame rate factories. Every child factory receives the same
 * model, and the order of the Nodes initializer fixes the child order of the tree.
 */
using System;


namespace BRIVIRIO.EDID
{
    public static class EDIDFactory
    {
        #region Public Methods

        /// <summary>
        /// Groups models by series and builds a new tree on each call. A model outside the three
        /// listed series throws an ArgumentException with no message, so a new model needs a case
        /// here before its EDID tree can be built.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD6241:
                case ProductModel.MSD6261:
                case ProductModel.MSD6271:
                case ProductModel.MSD6281:
                    return CreateDefaultInMSD62Series(model);

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return CreateDefaultInLANLARELSeries(model);

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return CreateDefaultInFDX2Series(model);

                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// MSD62 models get only the EDID root keyed by the menu ID, with no child nodes.
        /// </summary>
        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            var node = new StoreNode(ProductModelMenu.EDID.ToID());

            return node;
        }

        /// <summary>
        /// The LANLAREL children are EDID data, deep color, speaker and audio format, in that order.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            // A collection initializer on Nodes calls Add on the existing collection, so Nodes
            // must already exist once the StoreNode constructor returns. A child factory that
            // throws aborts the whole build.
            var node = new StoreNode(ProductModelMenu.EDID.ToID())
            {
                Nodes =
                {
                    EDIDDataFactory.CreateEntity(model),
                    DeepColorInputFactory.CreateEntity(model),
                    SpeakerFactory.CreateEntity(model),
                    AudioFormatFactory.CreateEntity(model)
                }
            };

            return node;
        }

        /// <summary>
        /// The FDX2 tree adds external-mode channel and frame rate nodes, and puts audio format
        /// before speaker, unlike LANLAREL.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            var node = new StoreNode(ProductModelMenu.EDID.ToID())
            {
                Nodes =
                {
                    EDIDDataFactory.CreateEntity(model),
                    ChannelForExternalMode.CreateEntity(model),
                    FrameRate.CreateEntity(model),
                    DeepColorInputFactory.CreateEntity(model),
                    AudioFormatFactory.CreateEntity(model),
                    SpeakerFactory.CreateEntity(model)
                }
            };

            return node;
        }

        #endregion
    }
}
