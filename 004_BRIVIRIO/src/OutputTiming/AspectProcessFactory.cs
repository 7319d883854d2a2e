/*
 * Builds the aspect process entity for MSD62 series models and maps its two values to and from
 * display strings. CreateEntity adds one child per output, numbered from 1, holding only a default
 * of 0, and returns null for other models. ConvertToString and Parse map between 0 and 1 and two
 * resource strings, each undoing the other.
 */
using System;

namespace BRIVIRIO.OutputTiming
{
    public static class AspectProcessFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD620:
                case ProductModel.MSD622:
                case ProductModel.MSD640:
                case ProductModel.MSD642:
                    node = new StoreNode(OutputTimingMenu.AspectProcess.ToID());
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var childNode = new StoreNode(i.ToString(),
                                defaultValue: 0
                                );
                        node.Nodes.Add(childNode);
                    }
                    break;
                default:
                    break;
            }
            return node;
        }

        /// <summary>
        /// Accepts an int, limited to 0 or 1 only in Emulate mode; these are the same two values
        /// ConvertToString handles.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var aspectProcess = (int)value;
                if (aspectProcess < 0)
                {
                    return false;
                }

                if (1 < aspectProcess)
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

        /// <summary>
        /// Any value other than 0 or 1 throws ArgumentException, and the text returned is whatever
        /// the resource strings currently hold.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.LetterBoxSidePanel;
                case 1:
                    return Properties.Resources.SideCutTopBottomCut;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Compares by exact string equality against the same resources, so text from
        /// ConvertToString parses back to its number. Any other text, including a different letter
        /// case, throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.LetterBoxSidePanel)
            {
                return 0;
            }
            else if (text == Properties.Resources.SideCutTopBottomCut)
            {
                return 1;

            }
            else
            {
                throw new ArgumentException();
            }
        }
    }
}
