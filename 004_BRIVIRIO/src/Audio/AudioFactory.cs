/*
 * Builds the default audio settings subtree for a product model. CreateDefault sends each
 * supported model family to its own private builder and throws ArgumentException for any model not
 * listed. Each builder creates a parent node and fills its Nodes collection with child entities
 * from the per-setting factories, passing the same model to each. The MSD62 and LANLAREL families
 * name the parent with the audio menu ID, while the FDX family uses the literal
 * "OUTPUT_AUDIO_SETTINGS".
 */
using System;

namespace BRIVIRIO.Audio
{
    public static class AudioFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD620:
                case ProductModel.MSD622:
                case ProductModel.MSD640:
                case ProductModel.MSD642:
                    node = CreateDefaultInMSD62Series(model);
                    break;
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = CreateDefaultInLANLARELSeries(model);
                    break;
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
        /// Holds ten children, added in the order listed. These include the input offset, input lip
        /// sync, sampling frequency and analog output entries, which the other families lack.
        /// </summary>
        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            StoreNode node = new StoreNode(ProductModelMenu.Audio.ToID())
            {
                Nodes =
                {
                    AudioLevelFactory.CreateEntity(model),
                    AudioMuteFactory.CreateEntity(model),
                    AudioInputSelector.CreateEntity(model),
                    InputOffset.CreateEntity(model),
                    OutputLipSyncFactory.CreateEntity(model),
                    InputLipSync.CreateEntity(model),
                    SamplingFrequency.CreateEntity(model),
                    AnalogOutput.CreateEntity(model),
                    AudioChannelFactory.CreateEntity(model),
                    TestToneFactory.CreateEntity(model)
                }
            };

            return node;
        }

        /// <summary>
        /// LANLAREL models get a five-child subset: level, mute, channel, output lip sync and test
        /// tone.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            StoreNode node = new StoreNode(ProductModelMenu.Audio.ToID())
            {
                Nodes =
                {
                     AudioLevelFactory.CreateEntity(model),
                    AudioMuteFactory.CreateEntity(model),
                    AudioChannelFactory.CreateEntity(model),
                    OutputLipSyncFactory.CreateEntity(model),
                    TestToneFactory.CreateEntity(model)
                }
            };
            return node;
        }

        /// <summary>
        /// FDX models get a differently named node whose five children cover mute, lip sync and the
        /// SDI embedded-audio output options. Unlike the other builders, it has no level or test
        /// tone child.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            StoreNode node = new StoreNode("OUTPUT_AUDIO_SETTINGS")
            {
                Nodes =
                {
                    AudioMuteFactory.CreateEntity(model),
                    OutputLipSyncFactory.CreateEntity(model),
                    EmbeddedAudioFactory.CreateEntity(model),
                    SDIOutputAudioGroup.CreateEntity(model),
                    AudioOutputSelect.CreateEntity(model)
                }
            };
            return node;
        }
    }
}
