/*
 * Builds the output level entity for the two LANLAREL models. It is a parent named by the
 * output-level menu ID with a single child "1", whose initial and default value is 0 and whose
 * values are checked by IsValidValue. Any other model throws ArgumentException.
 */
using System;

namespace BRIVIRIO.Audio
{
    public static class AudioLevelFactory
    {
        /// <summary>
        /// Only LANLAREL540 and LANLAREL740 are supported, with a single output "1" that defaults to 0.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(AudioMenu.OutputLevel.ToID());
                    var childNode = new StoreNode("1",
                          initData: GetDefaultValue(),
                          defaultValue: GetDefaultValue(),
                          predicate: IsValidValue
                          );
                    node.Nodes.Add(childNode);
                    break;
                default:
                    throw new ArgumentException();
            }
            return node;
        }

        /// <summary>
        /// Rejects anything that is not a boxed int. The -60 to 10 inclusive bound applies only in
        /// Emulate mode; in any other mode every int passes, so -61 fails when emulating and is
        /// accepted otherwise.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var audioLevel = (int)value;
                if (audioLevel < -60)
                {
                    return false;
                }

                if (10 < audioLevel)
                {
                    return false;
                }
            }
            return true;
        }
        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
