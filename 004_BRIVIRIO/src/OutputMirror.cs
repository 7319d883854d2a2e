/*
 * Builds the single-node output-mirror store entry for the LANLAREL models and converts Mirror
 * values to and from cell text. The entry has one child, "1", which starts at Mirror.Off and has a
 * validator that accepts only Mirror values. ConvertToString and Parse are inverses over the Off
 * and On resource strings.
 */
using System;

using Resources = BRIVIRIO.Properties.Resources;

namespace BRIVIRIO
{
    public class OutputMirror
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    entity = new StoreNode(OutputTimingMenu.OutputMirror.ToID());
                    var node = new StoreNode("1", GetDefaultValue(), IsValidValueInLANLAREL, GetDefaultValue());
                    entity.Nodes.Add(node);
                    break;
                default:
                    // Every other model throws ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValueInLANLAREL(object value)
        {
            // Only the type is checked, so any Mirror value passes, including an undefined cast.
            if (!(value is Mirror)) return false;

            return true;
        }

        private static Mirror GetDefaultValue()
        {
            return Mirror.Off;
        }

        public static string ConvertToString(ProductModel model, Mirror value)
        {
            return value.ToCellString();
        }

        public static Mirror Parse(string text)
        {
            if (text == Resources.Off) return Mirror.Off;
            if (text == Resources.On) return Mirror.On;

            // Text that doesn't match either resource string exactly throws ArgumentException; the
            // == comparison is ordinal and case-sensitive.
            throw new ArgumentException();
        }
    }
}
