using System;

namespace BRIVIRIO.Audio
{
    public static class InputAudioFactory
    {
        /// <summary>
        /// Only the listed converter models have input audio settings. All others throw.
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
        /// Holds a single child, the audio stable-wait setting.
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
