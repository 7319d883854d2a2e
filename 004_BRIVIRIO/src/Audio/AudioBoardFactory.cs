using System;

namespace BRIVIRIO.Audio
{
    public static class AudioBoardFactory
    {
        /// <summary>
        /// Only the listed converter models have an audio board node. All others throw.
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.SDC1000TXS:
                case ProductModel.SDC1000RXS:
                case ProductModel.HDC1700H:
                case ProductModel.HDC1700HR:
                case ProductModel.AG850PFS:
                case ProductModel.HDU2010:
                case ProductModel.HDU1720T:
                case ProductModel.HDU1720R:
                    node = CreateDefaultInFDX2Series(model);
                    break;
                default:
                    throw new ArgumentException();

            }
            return node;
        }

        /// <summary>
        /// Uses the audio-board variant of the lip sync entity, not the output one.
        /// </summary>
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
