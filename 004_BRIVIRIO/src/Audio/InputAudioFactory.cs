/*
 * Builds the default "INPUT_AUDIO_SETTINGS" subtree for the eight FDX models, holding only the
 * audio stable-wait entity. CreateDefault throws ArgumentException for any other model.
 */
using System;

namespace BRIVIRIO.Audio
{
    public static class InputAudioFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = CreateDefaultInFDX2Series(model);
                    break;
                default:
                    throw new ArgumentException();

            }
            return node;
        }

        /// <summary>
        /// The single child is built by AudioStableWait for the same model, so whatever models that
        /// factory refuses are refused here too.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            StoreNode node = new StoreNode("INPUT_AUDIO_SETTINGS")
            {
                Nodes =
                {
                    AudioStableWait.CreateEntity(model)
                }
            };
            return node;
        }
    }
}
