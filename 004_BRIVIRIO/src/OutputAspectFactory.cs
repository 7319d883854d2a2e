/*
 * Builds the output-aspect subtree of the store and converts aspect codes to and from display
 * text. CreateEntity gives a root StoreNode with one child per output, numbered from 1 up to
 * model.Output(). Each child starts at, and defaults to, code 0 and is guarded by IsValidValue.
 * ConvertToString and Parse map codes 0 to 6 to the resolution label or ratio strings and back.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    public class OutputAspectFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode root = null;

            switch (model)
            {
                case ProductModel.DST_MD_U2I1:
                case ProductModel.DST_MD_U2I2:
                case ProductModel.DST_MD_U2I3:
                case ProductModel.DST_MD_U2B1:
                    // DST_MD and LANLAREL models name the root with the
                    // OutputTimingMenu.OutputAspect ID and build identical children; the FDX_S
                    // models below use "ASPECT_RATIO" instead.
                    root = new StoreNode(
                        OutputTimingMenuExtension.ToID(OutputTimingMenu.OutputAspect)
                        );
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        // Each child's ID is its output number, so its full path is "<root
                        // ID>,<n>" once Nodes.Add sets the parent. StoreNode.InvokeDispatch throws
                        // for any value this predicate refuses.
                        var node = new StoreNode(
                            i.ToString(),
                            initData: GetDefaultValue(),
                            predicate: IsValidValue,
                            defaultValue: GetDefaultValue()
                            );

                        root.Nodes.Add(node);
                    }
                    break;
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    root = new StoreNode(
                        OutputTimingMenuExtension.ToID(OutputTimingMenu.OutputAspect)
                        );
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var node = new StoreNode(
                            i.ToString(),
                            initData: GetDefaultValue(),
                            predicate: IsValidValue,
                            defaultValue: GetDefaultValue()
                            );

                        root.Nodes.Add(node);
                    }
                    break;
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    root = new StoreNode(
                        "ASPECT_RATIO"
                        );
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var node = new StoreNode(
                             i.ToString(),
                             initData: GetDefaultValue(),
                             predicate: IsValidValue,
                             defaultValue: GetDefaultValue()
                             );

                        root.Nodes.Add(node);
                    }
                    break;
                default:
                    // Unlike BackColorFactory, an unlisted model throws ArgumentException instead
                    // of returning null.
                    throw new ArgumentException();
            }
            return root;
        }

        private static bool IsValidValue(object value)
        {
            // Only a boxed int passes; a long, or a string holding a number, is refused.
            if (!(value is int))
            {
                return false;
            }

            var converted = (int)value;
            // The range -2 to 6, from no-signal through 256:135, is enforced only in Emulate mode;
            // in every other mode any int is accepted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (converted < -2)
                {
                    return false;
                }
                if (6 < converted)
                {
                    return false;
                }
            }
            return true;
        }

        private static int GetDefaultValue()
        {
            // Code 0 is the resolution setting, shown with Resources.Resolution.
            return 0x00;
        }

        public static string ConvertToString(ProductModel model,int value)
        {
            const int Resoluton = 0x00;
            const int Aspect_4_3 = 0x01;
            const int Aspect_5_3 = 0x02;
            const int Aspect_5_4 = 0x03;
            const int Aspect_16_9 = 0x04;
            const int Aspect_16_10 = 0x05;
            const int Aspect_256_135 = 0x06;
            const int NoSignel = -2;
            // For example, 4 gives "16:9" and -2, the no-signal code, gives "--"; any code without
            // a case throws ArgumentException.
            switch (value)
            {
                case Resoluton:
                    return Resources.Resolution;
                case Aspect_4_3:
                    return "4:3";
                case Aspect_5_3:
                    return "5:3";
                case Aspect_5_4:
                    return "5:4";
                case Aspect_16_9:
                    return "16:9";
                case Aspect_16_10:
                    return "16:10";
                case Aspect_256_135:
                    return "256:135";
                case NoSignel:
                    return "--";
                default:
                    throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            // Inverse of ConvertToString using exact string equality, so "16:9" gives 4 but "
            // 16:9" throws. Compared against the same Resources.Resolution property, code 0 stays
            // in step in both directions. There is no case for "--", so the no-signal text throws
            // here.
            if (text == Resources.Resolution)
            {
                return 0x00;
            }
            else if (text == "4:3")
            {
                return 0x01;
            }
            else if (text == "5:3")
            {
                return 0x02;
            }
            else if (text == "5:4")
            {
                return 0x03;
            }
            else if (text == "16:9")
            {
                return 0x04;
            }
            else if (text == "16:10")
            {
                return 0x05;
            }
            else if (text == "256:135")
            {
                return 0x06;
            }
            else
            {
                throw new ArgumentException();
            }
        }

    }
}
