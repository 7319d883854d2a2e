/*
 * Builds the default BOARD settings group for any listed FDX model by nesting the input, output
 * and audio board groups, and throws ArgumentException for other models.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// ボード
    /// </summary>
    public class Board
    {

        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode group = null;

            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // The children are added in the order INPUT_BOARD, OUTPUT_BOARD, AUDIO_BOARD, and
            // EDIDDataFactory.CreateDefaultFunc reads input boards through the path names
            // "BOARD,INPUT_BOARD", so those names must stay in step.
            var group = new StoreNode("BOARD")
            {
                Nodes =
                {
                    InputBoard.CreateEntity(model),
                    OutputBoard.CreateEntity(model),
                    AudioBoard.CreateEntity(model),
                }
            };

            return group;
        }
    }
}
