/*
 * Builds the single-node output-rotate store entry for the LANLAREL models and converts Rotate
 * values to and from cell text. The only child, "1", starts at Rotate.Deg0 and has a validator
 * that accepts only Rotate values.
 */
using System;

using Resources = BRIVIRIO.Properties.Resources;

namespace BRIVIRIO
{
    public class OutputRotate
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    entity = new StoreNode(OutputTimingMenu.OutputRotate.ToID());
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
            // Only the type is checked; any value of type Rotate passes.
            if (!(value is Rotate)) return false;

            return true;
        }

        private static Rotate GetDefaultValue()
        {
            return Rotate.Deg0;
        }

        public static string ConvertToString(ProductModel model, Rotate value)
        {
            return value.ToCellString();
        }

        public static Rotate Parse(string text)
        {
            // Mirrors RotateExtension.ToCellString: "90°" parses to Rotate.Deg90, and Deg90
            // formats back to "90°". The two tables must change together, or values stop
            // round-tripping.
            if (text == "0°") return Rotate.Deg0;
            if (text == "90°") return Rotate.Deg90;
            if (text == "180°") return Rotate.Deg180;
            if (text == "270°") return Rotate.Deg270;

            // Any other text, including a label without the degree sign, throws ArgumentException.
            throw new ArgumentException();
        }
    }
}
