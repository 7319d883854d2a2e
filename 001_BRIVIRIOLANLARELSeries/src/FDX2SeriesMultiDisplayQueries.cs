/*
 * Defines ten near-identical queries, each binding one per-output setting to a key, a one-entry
 * menu path and a lambda that builds that setting's get command. Each class passes its three
 * static values, together with the unit and client groups, to the ProductModelSettingQuery base in
 * its constructor. Its UpdateValueAllFromUnit override looks up the unit's model through
 * ProductModelUnits, then calls the base UpdateValueFromUnit once per output, numbered from 1 up
 * to Output(), and stops at the first failure. The classes differ only in key, menu path and
 * command type.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// The key and the single menu path are the same string, so the setting is stored and shown
    /// under one name.
    /// </summary>
    internal class FDX2SeriesBackgroundColorProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// This property is static, so one value is shared by every instance. The constructor reads
        /// it when it calls the base, so a later assignment only affects queries built after that
        /// point.
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,BACKGROUND_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "OUTPUT_IMAGE,BACKGROUND_COLOR" };
        /// <summary>
        /// The lambda unboxes its first argument with (int), so that argument must be a boxed int.
        /// A long or a string there throws InvalidCastException, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => BlankColorAndBackgroundColorCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesBackgroundColorProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Refreshes each output from the device. The model comes from the ProductModelUnits entry
        /// for productID. If the model reports 0 outputs, the loop never runs and the method
        /// returns true.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                // Stops at the first failing output. For 8 outputs where output 3 fails, outputs 1
                // and 2 have already been updated, outputs 4 to 8 are never requested, and the
                // caller only sees false.
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Follows the same pattern as the background colour query, but targets the aspect ratio of the
    /// output image.
    /// </summary>
    internal class FDX2SeriesOutputAspectProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,ASPECT_RATIO";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "OUTPUT_IMAGE,ASPECT_RATIO" };
        /// <summary>
        /// Only the first element of the argument array is read, and it is used as the output index
        /// for the aspect get command.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => OutputAspectCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesOutputAspectProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Output() is called again on each pass of the loop, so the bound follows the model's
        /// current answer rather than a value captured before the first update.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Uses the MULTI_WINDOW key prefix. It differs from the OUTPUT_IMAGE background colour query
    /// only in its key, its menu path and the use of WindowBackgroundColorCommand.
    /// </summary>
    internal class FDX2SeriesWindowBackgroundColorProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,BACKGROUND_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,BACKGROUND_COLOR" };
        private static Func<object[], string> InitFunc { get; set; } = s => WindowBackgroundColorCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesWindowBackgroundColorProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Returns true only when every output from 1 to Output() has updated. A false result does
        /// not say which output failed.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Holds the window priority per output under a single MULTI_WINDOW key.
    /// </summary>
    internal class FDX2SeriesWindowPriorityProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_PRIORITY";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,WINDOW_PRIORITY" };
        /// <summary>
        /// Any extra elements in the argument array are ignored. Only the int in position 0 reaches
        /// CreateGetCommand.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowPriorityCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesWindowPriorityProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                // A failure here returns false immediately. Outputs already refreshed keep their
                // new values, and later outputs keep their earlier ones.
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Queries the video switching effect of the multi-window layout, one value per output.
    /// </summary>
    internal class FDX2SeriesWindowSwitchingEffectProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,VIDEO_SWITCHING_EFFECT";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,VIDEO_SWITCHING_EFFECT" };
        private static Func<object[], string> InitFunc { get; set; } = s => WindowVideoSwitchingEffectCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesWindowSwitchingEffectProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Output indices start at 1, not 0, so index 0 is never sent to UpdateValueFromUnit.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The key is WINDOW_ENABLE, while the get command comes from WindowInvisibleCommand.
    /// </summary>
    internal class FDX2SeriesWindowInvisibleProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_ENABLE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,WINDOW_ENABLE" };
        /// <summary>
        /// The lambda builds a get command only. The base receives it as a Func and calls it with
        /// the argument array.
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowInvisibleCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesWindowInvisibleProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Uses the same loop as the other queries in this file: outputs 1 to Output(), with an
        /// early return on the first false.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Covers the overlay text position under the MULTI_WINDOW key.
    /// </summary>
    internal class FDX2SeriesOverlayTextPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,OVERLAY_TEXT_POSITION";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,OVERLAY_TEXT_POSITION" };
        private static Func<object[], string> InitFunc { get; set; } = s => OverlayTextPositionCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesOverlayTextPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// The unit is found by productID on each call, so the loop bound reflects the model
        /// currently stored under that ID.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Covers the overlay text size. It is paired with the position query above, but the two are
    /// refreshed independently.
    /// </summary>
    internal class FDX2SeriesOverlayTextSizeProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,OVERLAY_TEXT_SIZE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,OVERLAY_TEXT_SIZE" };
        private static Func<object[], string> InitFunc { get; set; } = s => OverlayTextSizeCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesOverlayTextSizeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// If productID has no matching model, this call does not reach UpdateValueFromUnit at all.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }


    /// <summary>
    /// The key is BORDER_SIZE, and the get command is built by WindowFrameSizeCommand.
    /// </summary>
    internal class FDX2SeriesBorderSizeProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,BORDER_SIZE";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,BORDER_SIZE" };
        private static Func<object[], string> InitFunc { get; set; } = s => WindowFrameSizeCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesBorderSizeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Each output is refreshed in ascending order, from 1 up to and including Output().
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The key is BORDER_COLOR, and the get command is built by WindowFrameColorCommand. The border
    /// colour and border size queries are refreshed separately.
    /// </summary>
    internal class FDX2SeriesBorderColorProductModelSettingQuery : ProductModelSettingQuery
    {
        private static string InitKey { get; set; } = "MULTI_WINDOW,BORDER_COLOR";
        private static List<string> InitMenuPathes { get; set; } = new List<string> { "MULTI_WINDOW,BORDER_COLOR" };
        private static Func<object[], string> InitFunc { get; set; } = s => WindowFrameColorCommand.CreateGetCommand((int)s[0]);

        public FDX2SeriesBorderColorProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients) : base(
                  InitKey,
                  InitMenuPathes,
                  InitFunc,
                  productModelUnits,
                  clients)
        {
        }

        /// <summary>
        /// Returns true after every output has refreshed, or immediately when the model reports no
        /// outputs.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            ProductModel model = this.ProductModelUnits[productID].ProductModel;
            for (int i = 1; i <= model.Output(); i++)
            {
                if (!UpdateValueFromUnit(productID, i))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
