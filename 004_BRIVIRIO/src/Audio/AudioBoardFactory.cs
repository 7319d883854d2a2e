/*
 * Builds the default "AUDIO_BOARD" settings subtree for the eight FDX series models. CreateDefault
 * picks the builder by model and throws ArgumentException for any other model. The builder adds
 * the audio-board lip-sync node and then the de-embedded audio node as children, in that order.
 */
using System;

namespace BRIVIRIO.Audio
{
    public static class AudioBoardFactory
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
                    // All eight FDX variants, with or without the U suffix, share one layout.
                    node = CreateDefaultInFDX2Series(model);
                    break;
                default:
                    throw new ArgumentException();

            }
            return node;
        }

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            StoreNode node = new StoreNode("AUDIO_BOARD")
            {
                Nodes =
                {
                    OutputLipSyncFactory.CreateEntityAudioBoard(model),
                    AudioDeEmbeddedFactory.CreateEntity(model)
                }
            };
            return node;
        }
    }
}
