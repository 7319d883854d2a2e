/*
 * Builds the test tone entity for the two LANLAREL models. It is a parent named by the test tone
 * menu ID with one child "1", whose initial and default value is TestTone.Empty. Other models
 * throw ArgumentException.
 */
using System;

namespace BRIVIRIO.Audio
{
    public static class TestToneFactory
    {
        /// <summary>
        /// Only LANLAREL540 and LANLAREL740 are supported. Builds one child "1" that defaults to
        /// TestTone.Empty.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(AudioMenu.TestTone.ToID());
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
        /// Accepts any TestTone value and rejects everything else; unlike the level check, the
        /// application mode sets no further limit.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is TestTone))
            {
                return false;
            }

            var mode = ApplicationMode.CurrentMode;
            return true;

        }
        /// <summary>
        /// Each call returns TestTone.Empty, which serves as both the starting value and the reset
        /// value.
        /// </summary>
        private static TestTone GetDefaultValue()
        {
            return TestTone.Empty;
        }
    }
}
