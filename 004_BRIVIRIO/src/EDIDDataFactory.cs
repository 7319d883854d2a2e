/*
 * Builds the EDID resolution settings for LANLAREL and FDX models and converts resolution codes to
 * display strings and back. LANLAREL models hold one node under the EDIDMenu.EDIDData ID, and FDX
 * models hold a RESOLUTION group with one node per input; each node is checked by IsValidValue and
 * defaulted through GetDefaultValue. ConvertToString picks one of two code tables by model, while
 * Parse reads text back in the LANLAREL numbering only. CreateDefaultFunc returns a delegate that
 * derives an FDX input's default resolution code from the input board fitted for that channel,
 * reading the board value from the unit each time it runs.
 */
using System;
namespace BRIVIRIO
{
    /// <summary>
    /// EDIDメニュー → EDIDデータ画面ファクトリ
    /// </summary>
    public static class EDIDDataFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            // Both LANLAREL models share the single-node layout, and the eight FDX models share
            // the per-input layout.
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    group = new StoreNode(EDIDMenu.EDIDData.ToID());
                    // GetDefaultValue(model) is called twice, once for the starting value and once
                    // for the default, so both are 2 on LANLAREL_01HD and both are 42 on
                    // LANLAREL_01UHD.
                    var node = new StoreNode("1", GetDefaultValue(model), IsValidValue, GetDefaultValue(model));
                    group.Nodes.Add(node);
                    break;

                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("RESOLUTION");
                    // Node names run from "1" to model.Input(), and each starts at 42 on FDX
                    // models.
                    for (var i = 1; i <= model.Input(); i++)
                    {
                        var node2 = new StoreNode(i.ToString(), GetDefaultValue(model), IsValidValue, GetDefaultValue(model));
                        group.Nodes.Add(node2);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            // In Emulate mode only 0 to 23 and 40 to 45 are accepted. That is the LANLAREL code range,
            // which does not cover FDX codes 24 to 26 or -1.
            var intValue = (int)value;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (0 <= intValue && intValue <= 23) return true;
                if (40 <= intValue && intValue <= 45) return true;

                return false;
            }

            // Outside Emulate mode any boxed int is accepted, so FDX codes 24 to 26 and -1 pass
            // there.
            return true;
        }

        /// <summary>
        /// LANLAREL_01HD defaults to 2, which is 1080p in the LANLAREL table. The other listed models default
        /// to 42, which is 2160p60 4:4:4.
        /// </summary>
        private static int GetDefaultValue(ProductModel model)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                    return 2;

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return 42;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// The same code means different things in each series. For example, 5 is
        /// Resources.EDID1080pF24Or25Or30Or50 on LANLAREL models but Resources.EDID1080p on FDX
        /// models, while 40 to 45 name the same resources in both.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return ConvertToStringInLANLARELSeries(value);

                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return ConvertToStringInFDX2Series(value);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// The LANLAREL table runs 0 to 23 and then 40 to 45. Any code outside it is printed to the
        /// console and then throws.
        /// </summary>
        public static string ConvertToStringInLANLARELSeries(int value)
        {
            // Code 1 maps to plain Resources.CopyData with no slot digit, unlike the FDX table,
            // and codes 24 to 39 have no entry.
            switch (value)
            {
                case 0:
                    return Properties.Resources.ExternalEDID;

                case 1:
                    return Properties.Resources.CopyData;

                case 2:
                    return Properties.Resources.EDID1080p;

                case 3:
                    return Properties.Resources.EDID720p;

                case 4:
                    return Properties.Resources.EDID1080i;

                case 5:
                    return Properties.Resources.EDID1080pF24Or25Or30Or50;

                case 6:
                    return Properties.Resources.SVGA800x600;

                case 7:
                    return Properties.Resources.XGA1024x768;

                case 8:
                    return Properties.Resources.VESA7201280x720;

                case 9:
                    return Properties.Resources.WXGA1280x768;

                case 10:
                    return Properties.Resources.WXGA1280x800;

                case 11:
                    return Properties.Resources.QuadVGA1280x960;

                case 12:
                    return Properties.Resources.SXGA1280x1024;

                case 13:
                    return Properties.Resources.WXGA1360x768Or1366x768;

                case 14:
                    return Properties.Resources.SXGAPlus1400x1050;

                case 15:
                    return Properties.Resources.WXGAPlus1440x900;

                case 16:
                    return Properties.Resources.WXGAPlusPlus1600x900;

                case 17:
                    return Properties.Resources.UXGA1600x1200;

                case 18:
                    return Properties.Resources.WSXGAPlus1680x1050;

                case 19:
                    return Properties.Resources.VESA10801920x1080;

                case 20:
                    return Properties.Resources.WUXGA1920x1200;

                case 21:
                    return Properties.Resources.QWXGA2048x1152;

                case 22:
                    return Properties.Resources.WQHD2560x1440;

                case 23:
                    return Properties.Resources.WQXGA2560x1600;

                case 40:
                    return Properties.Resources.EDID2160pF30R3840x2160;

                case 41:
                    return Properties.Resources.EDID2160pF60C420R3840x2160;

                case 42:
                    return Properties.Resources.EDID2160pF60C444R3840x2160;

                case 43:
                    return Properties.Resources.EDID4096x2160F30;

                case 44:
                    return Properties.Resources.EDID4096x2160F60D420;

                case 45:
                    return Properties.Resources.EDID4096x2160F60D444;
            }

            System.Console.WriteLine(value);

            throw new ArgumentException();
        }

        /// <summary>
        /// The FDX table has four numbered copy slots at 1 to 4, which shifts the fixed resolutions
        /// to 5 to 26 (LANLAREL 2 to 23 plus 3). The 4K codes stay at 40 to 45, and -1 shows as "--".
        /// </summary>
        public static string ConvertToStringInFDX2Series(int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.ExternalEDID;

                case 1:
                    // The copy slots append their digit to Resources.CopyData, so code 3 shows as
                    // Resources.CopyData followed by "3".
                    return Properties.Resources.CopyData + "1";

                case 2:
                    return Properties.Resources.CopyData + "2";

                case 3:
                    return Properties.Resources.CopyData + "3";

                case 4:
                    return Properties.Resources.CopyData + "4";

                // Example of the shift: LANLAREL code 2 (Resources.EDID1080p) is FDX code 5 here,
                // and LANLAREL 23 (Resources.WQXGA2560x1600) is FDX code 26.
                case 5:
                    return Properties.Resources.EDID1080p;

                case 6:
                    return Properties.Resources.EDID720p;

                case 7:
                    return Properties.Resources.EDID1080i;

                case 8:
                    return Properties.Resources.EDID1080pF24Or25Or30Or50;

                case 9:
                    return Properties.Resources.SVGA800x600;

                case 10:
                    return Properties.Resources.XGA1024x768;

                case 11:
                    return Properties.Resources.VESA7201280x720;

                case 12:
                    return Properties.Resources.WXGA1280x768;

                case 13:
                    return Properties.Resources.WXGA1280x800;

                case 14:
                    return Properties.Resources.QuadVGA1280x960;

                case 15:
                    return Properties.Resources.SXGA1280x1024;

                case 16:
                    return Properties.Resources.WXGA1360x768Or1366x768;

                case 17:
                    return Properties.Resources.SXGAPlus1400x1050;

                case 18:
                    return Properties.Resources.WXGAPlus1440x900;

                case 19:
                    return Properties.Resources.WXGAPlusPlus1600x900;

                case 20:
                    return Properties.Resources.UXGA1600x1200;

                case 21:
                    return Properties.Resources.WSXGAPlus1680x1050;

                case 22:
                    return Properties.Resources.VESA10801920x1080;

                case 23:
                    return Properties.Resources.WUXGA1920x1200;

                case 24:
                    return Properties.Resources.QWXGA2048x1152;

                case 25:
                    return Properties.Resources.WQHD2560x1440;

                case 26:
                    return Properties.Resources.WQXGA2560x1600;

                case 40:
                    return Properties.Resources.EDID2160pF30R3840x2160;

                case 41:
                    return Properties.Resources.EDID2160pF60C420R3840x2160;

                case 42:
                    return Properties.Resources.EDID2160pF60C444R3840x2160;

                case 43:
                    return Properties.Resources.EDID4096x2160F30;

                case 44:
                    return Properties.Resources.EDID4096x2160F60D420;

                case 45:
                    return Properties.Resources.EDID4096x2160F60D444;

                // -1 is the only negative code with text, and IsValidValue accepts it only outside
                // Emulate mode.
                case -1:
                    return "--";
            }

            // Any code without a case, such as 27 or -2, is written to the console before
            // ArgumentException is thrown.
            System.Console.WriteLine(value);

            throw new ArgumentException();
        }

        /// <summary>
        /// Returns LANLAREL-series codes. Text produced by ConvertToStringInFDX2Series does not give
        /// back the same code, for example "CopyData1" matches no entry and 1080p parses as 2, not
        /// 5. Unmatched text throws.
        /// </summary>
        public static int Parse(string text)
        {
            // Comparisons use exact string equality in table order, so the first resource equal to
            // the text decides the code.
            if (text == Properties.Resources.ExternalEDID) return 0;
            // Plain Resources.CopyData gives 1, matching the LANLAREL table, where code 1 carries
            // no slot digit.
            if (text == Properties.Resources.CopyData) return 1;
            if (text == Properties.Resources.EDID1080p) return 2;
            if (text == Properties.Resources.EDID720p) return 3;
            if (text == Properties.Resources.EDID1080i) return 4;
            if (text == Properties.Resources.EDID1080pF24Or25Or30Or50) return 5;
            if (text == Properties.Resources.SVGA) return 6;
            if (text == Properties.Resources.XGA) return 7;
            if (text == Properties.Resources.VESA720) return 8;
            if (text == Properties.Resources.WXGA1280x768) return 9;
            if (text == Properties.Resources.WXGA1280x800) return 10;
            if (text == Properties.Resources.QuadVGA1280x960) return 11;
            if (text == Properties.Resources.SXGA1280x1024) return 12;
            if (text == Properties.Resources.WXGA1360x768Or1366x768) return 13;
            if (text == Properties.Resources.SXGAPlus1400x1050) return 14;
            if (text == Properties.Resources.WXGAPlus1440x900) return 15;
            if (text == Properties.Resources.WXGAPlusPlus1600x900) return 16;
            if (text == Properties.Resources.UXGA1600x1200) return 17;
            if (text == Properties.Resources.WSXGAPlus1680x1050) return 18;
            if (text == Properties.Resources.VESA10801920x1080) return 19;
            if (text == Properties.Resources.WUXGA1920x1200) return 20;
            if (text == Properties.Resources.QWXGA2048x1152) return 21;
            if (text == Properties.Resources.WQHD2560x1440) return 22;
            if (text == Properties.Resources.WQXGA2560x1600) return 23;
            // The 4K strings return 40 to 45, which are the same codes in both tables, so these
            // entries convert back correctly for FDX models as well.
            if (text == Properties.Resources.EDID2160pF30R3840x2160) return 40;
            if (text == Properties.Resources.EDID2160pF60C420R3840x2160) return 41;
            if (text == Properties.Resources.EDID2160pF60C444R3840x2160) return 42;
            if (text == Properties.Resources.EDID4096x2160F30) return 43;
            if (text == Properties.Resources.EDID4096x2160F60D420) return 44;
            if (text == Properties.Resources.EDID4096x2160F60D444) return 45;

            throw new ArgumentException();
        }

        /// <summary>
        /// デフォルト値を発見するデリゲートを生成する
        /// </summary>
        /// <param name="unit">製品ユニット</param>
        /// <param name="number">Input/Output番号</param>
        /// <returns>デフォルト値を発見するデリゲート</returns>
        public static Func<object> CreateDefaultFunc(ProductModelUnit unit, int number)
        {
            // The number is grouped into boards of four, so inputs 1 to 4 use board 1 and input 6
            // uses board 2.
            var aboardNumber = BoadMath.GetBoardNumber(number);
            // The path combines the unit's product ID, the "BOARD,INPUT_BOARD" group names and the
            // board number. It is built once here, so the delegate always reads the same board
            // slot.
            var aboad = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD,INPUT_BOARD", aboardNumber.ToString());
            // The model is captured once at creation, and only the board value is read again on
            // each call.
            var productModel = unit.ProductModel;

            return (() =>
            {
                // The board value is read when the delegate runs, not when it is created, so a
                // board changed later yields a new default. The cast expects the stored value to
                // be a boxed int.
                var value = (int)unit.GetValue(aboad);
                // The returned codes follow the FDX table of ConvertToStringInFDX2Series. There, 5
                // is Resources.EDID1080p, 41 and 42 are the 3840x2160 60 Hz 4:2:0 and 4:4:4
                // entries, and 1 is the first copy slot.
                switch (value)
                {
                    // In InputBoard, codes 1 and 2 are Resources.FDX_SIV4H and
                    // Resources.FDX_SIV4T, and both give the 1080p code.
                    case 1:
                        return 5;

                    case 2:
                        return 5;

                    // Code 101 (Resources.FDX_SIV4UH) gives 41 on FDX_S64U and 42 on every other
                    // model; for example, an FDX_S16 with this board behind input 3 defaults to
                    // 42.
                    case 101:
                        if (productModel == ProductModel.FDX_S64U) return 41; else return 42;

                    // Code 102 (Resources.FDX_SIV4UT) gives 41 on every model.
                    case 102:
                        return 41;

                    // Every other board code, including 0 for no board as well as 4, 104 and 108,
                    // falls back to code 1.
                    default:
                        return 1;
                }
            });
        }
    }
}
