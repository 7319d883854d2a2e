/*
 * Builds the video sync mode store entry for the FDX_S models and maps sync mode numbers to fixed
 * English labels and back. Each output gets a child starting at 0 ("Through"). Values 0 to 5 run
 * Through, Follower, then Leader A to Leader D, and -2 displays as "--".
 */
using System;

namespace BRIVIRIO
{
    public class VideoSyncMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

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
                    entity = new StoreNode("VIDEO_SYNC_MODE");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Children are named "1" to model.Output(). The two GetDefaultValue calls
                        // give both value arguments 0, and IsValidValue is attached to each child.
                        var node = new StoreNode(o.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // Any model other than the eight FDX_S variants throws ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int)) return false;

            // In emulate mode -2 and 0 to 5 pass, so -1 or 6 fail. Outside emulate mode every int
            // passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val == -2) return true;
                if (val < 0) return false;
                if (val > 5) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // The model is ignored. For example, 3 gives "Leader B", while 6 or -1 throw
            // ArgumentException.
            switch (value)
            {
                case 0:
                    return "Through";
                case 1:
                    return "Follower";
                case 2:
                    return "Leader A";
                case 3:
                    return "Leader B";
                case 4:
                    return "Leader C";
                case 5:
                    return "Leader D";
                case -2:
                    return "--";
                default:
                    throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            // The labels are literals rather than resources, compared exactly as ConvertToString
            // writes them, so the two tables must stay in step. "--" is not read back and throws
            // ArgumentException.
            if (text == "Through") return 0;
            if (text == "Follower") return 1;
            if (text == "Leader A") return 2;
            if (text == "Leader B") return 3;
            if (text == "Leader C") return 4;
            if (text == "Leader D") return 5;

            throw new ArgumentException();
        }
    }
}
