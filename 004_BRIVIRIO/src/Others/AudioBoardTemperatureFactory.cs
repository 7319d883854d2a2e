/*
 * Creates the audio board temperature leaves for FDX2 models and chooses the leaf count by model.
 * The S08, S16 and S32 models, with or without the U suffix, get one leaf, and the S64 models get
 * two. Each leaf is keyed by an int index from 1 and holds Temperature.Empty.
 */
using System;


namespace BRIVIRIO.Others
{
    public static class AudioBoardTemperatureFactory
    {
        #region Public Methods

        public static StoreNode CreateEntity(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        var node = new StoreNode("AUDIO_BOARD_STATUS");
                        // A loop bound of 1 yields exactly one leaf, keyed 1.
                        for (var index = 1; index <= 1; index++)
                        {
                            node.Nodes.Add(new StoreNode(index, GetDefaultValue(), IsValidValue));
                        }

                        return node;
                    }

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        var node = new StoreNode("AUDIO_BOARD_STATUS");
                        // The S64 pair of models gets leaves 1 and 2.
                        for (var index = 1; index <= 2; index++)
                        {
                            node.Nodes.Add(new StoreNode(index, GetDefaultValue(), IsValidValue));
                        }

                        return node;
                    }

                default:
                    // LANLAREL and other models throw, so callers must only build this tree for FDX2
                    // models.
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts any Temperature and rejects other types and null. The Emulate branch only casts
        /// and does not change the result.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is Temperature))
                return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var valueToBeTested = (Temperature)value;
            }

            return true;
        }

        /// <summary>
        /// Every leaf starts from Temperature.Empty.
        /// </summary>
        private static Temperature GetDefaultValue()
        {
            return Temperature.Empty;
        }

        #endregion
    }
}
