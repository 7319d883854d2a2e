/*
 * Builds the per-output resolution nodes for each supported product family and supplies their
 * validators. CreateEntity picks a layout by model. The MSD group gets one node per output holding
 * Resolution values, the two LANLAREL models get a single node "1", and the FDX_S group gets one
 * node per output under "RESOLUTION". Other models throw ArgumentException. Each node receives a
 * default value twice and one of three validators, which differ only in the numeric ranges they
 * allow in emulate mode.
 */
using System;
using BRIVIRIO;

namespace BRIVIRIO.OutputTiming
{
    public class OutputResolutionFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD001:
                case ProductModel.MSD002:
                case ProductModel.DVF400:
                case ProductModel.DFJ400:
                    // The parent is named with the OutputResolution menu ID, the same ID the
                    // output-timing callbacks put in their lookup keys.
                    node = new StoreNode(OutputTimingMenu.OutputResolution.ToID());
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        // Each child is named after its output number, from 1 to model.Output(),
                        // and gets GetDefaultValue() as both its second and its fourth argument.
                        var n = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(n);
                    }
                    break;
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(OutputTimingMenu.OutputResolution.ToID());
                    // LANLAREL has one fixed output, so there is no loop. Its value type is
                    // FDXResolution, and its validator checks for that type.
                    var node1 = new StoreNode("1", GetDefaultValueFDX(), IsValidValueInLANLAREL, GetDefaultValueFDX());
                    node.Nodes.Add(node1);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("RESOLUTION");
                    {
                        for (var i = 1; i <= model.Output(); i++)
                        {
                            var n = new StoreNode(i.ToString(), GetDefaultValueFDX(), IsValidValueFDX2, GetDefaultValueFDX());
                            node.Nodes.Add(n);
                        }
                    }
                    break;
                default:
                    throw new ArgumentException();
            }

            return node;
        }
        
        /// <summary>
        /// Outside emulate mode any Resolution passes. In emulate mode Value must be 0 to 33 or 40
        /// to 47: 33 and 40 pass, while 34 through 39, 48 and any negative value fail.
        /// </summary>
        static bool IsValidValue(object value)
        {
            if (!(value is Resolution))
            {
                return false;
            }
            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var resolution = (Resolution) value;
                if (resolution.Value < 0)
                {
                    return false;
                }

                if (33 < resolution.Value && resolution.Value < 40)
                {
                    return false;
                }

                if (47 < resolution.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same shape as IsValidValue but for FDXResolution, with an upper limit of 49, so the
        /// accepted values are 0 to 33 and 40 to 49.
        /// </summary>
        static bool IsValidValueInLANLAREL(object value)
        {
            if (!(value is FDXResolution))
            {
                return false;
            }
            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var resolution = (FDXResolution) value;
                if (resolution.Value < 0)
                {
                    return false;
                }

                if (33 < resolution.Value && resolution.Value < 40)
                {
                    return false;
                }

                if (49 < resolution.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the FDX_S ranges, 0 to 27 and 50 to 66. In emulate mode 28 through 49 and anything
        /// above 66 are refused.
        /// </summary>
        static bool IsValidValueFDX2(object value)
        {
            if (!(value is Resolution))
            {
                return false;
            }
            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var resolution = (Resolution) value;
                if (resolution.Value < 0)
                {
                    return false;
                }

                if (27 < resolution.Value && resolution.Value < 50)
                {
                    return false;
                }

                if (66 < resolution.Value)
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Value 0 with the Auto type.
        /// </summary>
        static Resolution GetDefaultValue()
        {
            return new Resolution(0, ResolutionType.Auto);
        }

        /// <summary>
        /// Same default as GetDefaultValue but as an FDXResolution, used by both the LANLAREL and
        /// the FDX_S nodes.
        /// </summary>
        static FDXResolution GetDefaultValueFDX()
        {
            return new FDXResolution(0, ResolutionType.Auto);
        }
    }
}
