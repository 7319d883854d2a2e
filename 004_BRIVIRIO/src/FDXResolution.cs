/*
 * Turns model-specific numeric resolution codes into resolution objects and parses type names back
 * into them. Create switches on the product model and sends the code to one of four tables: the
 * FDX series accepts only 0, the two LANLAREL tables share most codes, and the FDX2 table numbers
 * its higher resolutions differently. Every table throws ArgumentException for a code it lacks.
 * Parse reuses the LANLAREL-01UHD table to find a code for a type name. IsAuto is derived from
 * Type here, and FDX2Resolution overrides it with a stored flag.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// IDKデバイスの解像度を管理する解像度クラス。
    /// </summary>
    public class FDXResolution : Resolution
    {
        #region プロパティ

        /// <summary>
        /// 自動(AUTO)か、判定を行う
        /// </summary>
        public virtual bool IsAuto { get { return this.Type == ResolutionType.Auto; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 解像度情報を初期化するコンストラクタ。
        /// </summary>
        /// <param name="value">解像度情報とコマンドメソッド用値。</param>
        /// <param name="type">プロパティの解像度情報。</param>
        public FDXResolution(int value, ResolutionType type) : base(value, type)
        {
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 自身を複製する。
        /// </summary>
        /// <returns>解像度クラスの複製。</returns>
        public override object Clone()
        {
            // The copy keeps Value and Type; IsAuto needs nothing more, since it is derived from
            // Type.
            return new FDXResolution(this.Value, this.Type);
        }

        /// <summary>
        /// 指定した文字列から、同じResolutionType値の解像度クラスを取得する。
        /// </summary>
        /// <param name="text">解像度文字列。</param>
        /// <returns>文字列と紐づく解像度クラス。</returns>
        /// <exception cref="InvalidCastException">文字列が見つからない。</exception>
        public static FDXResolution Parse(string text)
        {
            // Auto is the fallback. If no enum name equals text, findedType stays Auto and the
            // loop returns code 0, so Parse with an unknown name yields Value 0 and Type Auto
            // without throwing.
            var findedType = ResolutionType.Auto;
            // Matching uses exact, case-sensitive string equality against each enum member name.
            // The loop keeps going after a match, so the last matching member wins.
            foreach (ResolutionType e in Enum.GetValues(typeof(ResolutionType)))
            {
                if (e.ToString() == text) { findedType = e; }
            }
            // Only LANLAREL-01UHD codes are searched, so types that exist only in other tables, such as
            // HD2048_24, end in the exception.
            for (var i = 0; i <= 49; i++)
            {
                // Codes 28 to 39 other than 30 are skipped because the LANLAREL-01UHD table throws
                // for them.
                if (27 < i && i < 40 && i != 30) { continue; }
                // Each code tried is written to the console, so one call prints every code up to
                // the match.
                Console.WriteLine(i);
                // Codes are tried in rising order, and the first one whose type matches is
                // returned as a new instance. For example, the name HD2160p_59 stops at code 42
                // and yields Value 42.
                if (CreateInLANLAREL01UHD(i).Type == findedType) { return CreateInLANLAREL01UHD(i); }
            }

            // This is reached for a type that is absent from the LANLAREL-01UHD codes the loop
            // searches, for example a name that exists only in the FDX2 table.
            throw new InvalidCastException();
        }

        /// <summary>
        /// 指定した機種情報から対応した解像度情報を取得する。
        /// </summary>
        /// <param name="model">機種情報列挙。</param>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度情報</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDXResolution Create(ProductModel model, int value)
        {
            // Every listed case either assigns a table result or throws, and the default throws,
            // so null is never returned.
            FDXResolution result = null;
            // コマンドに存在しない機種値の場合は例外発生
            switch (model)
            {
                // FDX系列
                case ProductModel.FDX_16:
                // The three FDX models go to a table whose only valid code is 0.
                case ProductModel.FDX_32:
                case ProductModel.FDX_64:
                    result = FDXResolution.CreateInFDXSeries(value);
                    break;
                // LANLAREL-01UHD
                case ProductModel.LANLAREL_01UHD:
                    result = FDXResolution.CreateInLANLAREL01UHD(value);
                    break;
                // LANLAREL-01HD
                case ProductModel.LANLAREL_01HD:
                    result = FDXResolution.CreateInLANLAREL01HD(value);
                    break;
                // FDX2シリーズ
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // FDX2 models reach this class's own FDX2 table and get an FDXResolution, not
                    // an FDX2Resolution. Code 0 therefore gives Type Auto here, while
                    // FDX2Resolution.Create rejects 0 and CreateZeroAsAuto maps it to 27.
                    result = FDXResolution.CreateInFDX2Series(value);
                    break;
                default:
                    // Any ProductModel value not listed above throws before a table is consulted.
                    throw new ArgumentException();
            }
            return result;
        }

        /// <summary>
        /// 指定した値からFDXシリーズ用の解像度クラスを取得する。
        /// </summary>
        /// <param name="value">AUTO以外に無効な値を示す。</param>
        /// <returns>解像度クラス。</returns>
        public static FDXResolution CreateInFDXSeries(int value)
        {
            // Only 0 is accepted, and it gives Type Auto; any nonzero code throws
            // ArgumentException.
            if (value == 0) { return new FDXResolution(value, ResolutionType.Auto); }
            else { throw new ArgumentException(); }
        }

        /// <summary>
        /// 指定した値から LANLAREL-01UHD 用の解像度クラスを取得する。
        /// </summary>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度クラス。</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDXResolution CreateInLANLAREL01UHD(int value)
        {
            // The valid codes are 0 to 27, 30 and 40 to 49; the rest, including negatives, hit the
            // default branch.
            switch (value)
            {
                // Code 0 is the only entry in this table whose IsAuto is true.
                case 0: // Auto
                    return new FDXResolution(value, ResolutionType.Auto);

                case 1: // VGA 60
                    return new FDXResolution(value, ResolutionType.VGA_60);

                case 2: // SVGA 60
                    return new FDXResolution(value, ResolutionType.SVGA_60);

                case 3: // XGA 60
                    return new FDXResolution(value, ResolutionType.XGA_60);

                case 4: // WXGA 60 1280×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_768);

                case 5: // WXGA 60 1280×800
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_800);

                case 6: // 4VGA
                    return new FDXResolution(value, ResolutionType.Quad_VGA_60);

                case 7: // SXGA 60
                    return new FDXResolution(value, ResolutionType.SXGA_60);

                case 8: // WXGA 60 1360×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1360_768);

                case 9: // WXGA 60 1366×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1366_768);

                case 10: // SXGA+ 60
                    return new FDXResolution(value, ResolutionType.SXGA_PLUS_60);

                case 11: // WXGA+ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_60);

                case 12: // WXGA++ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_PLUS_60);

                case 13: // UXGA 60
                    return new FDXResolution(value, ResolutionType.UXGA_60);

                case 14: // WSXGA+ 60
                    return new FDXResolution(value, ResolutionType.WSXGA_PLUS_60);

                case 15: // VESAHD 60
                    return new FDXResolution(value, ResolutionType.VESAHD_60);

                case 16: // WUXGA 60
                    return new FDXResolution(value, ResolutionType.WUXGA_60);

                case 17: // QWXGA 60
                    return new FDXResolution(value, ResolutionType.QWXGA_60);

                case 18: // WQHD 60
                    return new FDXResolution(value, ResolutionType.WQHD_60);

                case 19: // WQXGA+ 60
                    return new FDXResolution(value, ResolutionType.WQXGA_60);

                case 20: // HD480p 59
                    return new FDXResolution(value, ResolutionType.HD480p_59);

                case 21: // HD576p 50
                    return new FDXResolution(value, ResolutionType.HD576p_50);

                case 22: // HD720p 50
                    return new FDXResolution(value, ResolutionType.HD720p_50);

                case 23: // HD720p 59
                    return new FDXResolution(value, ResolutionType.HD720p_59);

                case 24: // HD1080i 50
                    return new FDXResolution(value, ResolutionType.HD1080i_50);

                case 25: // HD1080i 59
                    return new FDXResolution(value, ResolutionType.HD1080i_59);

                case 26: // HD1080p 50
                    return new FDXResolution(value, ResolutionType.HD1080p_50);

                case 27: // HD1080p 59
                    return new FDXResolution(value, ResolutionType.HD1080p_59);

                // This table has only one HD2048 code. LANLAREL-01HD maps codes 30 to 34 to five HD2048
                // rates, so code 30 means HD2048_60 here but HD2048_24 on LANLAREL-01HD.
                case 30: // HD2048 60
                    return new FDXResolution(value, ResolutionType.HD2048_60);

                // Codes 40 to 49 mix both 2160p widths. Codes 40 to 42 and 43 to 45 give the 23,
                // 29 and 59 rates, then 46 to 47 and 48 to 49 add the 25 and 50 rates, so code
                // order follows neither rate nor width.
                case 40: // HD2160p 23
                    return new FDXResolution(value, ResolutionType.HD2160p_23);

                case 41: // HD2160p 29
                    return new FDXResolution(value, ResolutionType.HD2160p_29);

                case 42: // HD2160p 59
                    return new FDXResolution(value, ResolutionType.HD2160p_59);

                case 43: // HD2160p_4096 23
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_23);

                case 44: // HD2160p_4096 29
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_29);

                case 45: // HD2160p_4096 59
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_59);

                case 46: // HD2160p 25
                    return new FDXResolution(value, ResolutionType.HD2160p_25);

                case 47: // HD2160p 50
                    return new FDXResolution(value, ResolutionType.HD2160p_50);

                case 48: // HD2160p_4096 25
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_25);

                case 49: // HD2160p_4096 50
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_50);

                // 不明値

                default:
                    // The value is printed before the throw, and the exception itself has no
                    // message.
                    Console.WriteLine("FDXResolutionNotHas:" + value.ToString());
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 指定した値から LANLAREL-01HD 用の解像度クラスを取得する。
        /// </summary>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度クラス。</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDXResolution CreateInLANLAREL01HD(int value)
        {
            // The table matches LANLAREL-01UHD except for codes 30 to 34, which here cover five HD2048
            // rates.
            switch (value)
            {
                case 0: // Auto
                    return new FDXResolution(value, ResolutionType.Auto);

                case 1: // VGA 60
                    return new FDXResolution(value, ResolutionType.VGA_60);

                case 2: // SVGA 60
                    return new FDXResolution(value, ResolutionType.SVGA_60);

                case 3: // XGA 60
                    return new FDXResolution(value, ResolutionType.XGA_60);

                case 4: // WXGA 60 1280×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_768);

                case 5: // WXGA 60 1280×800
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_800);

                case 6: // 4VGA
                    return new FDXResolution(value, ResolutionType.Quad_VGA_60);

                case 7: // SXGA 60
                    return new FDXResolution(value, ResolutionType.SXGA_60);

                case 8: // WXGA 60 1360×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1360_768);

                case 9: // WXGA 60 1366×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1366_768);

                case 10: // SXGA+ 60
                    return new FDXResolution(value, ResolutionType.SXGA_PLUS_60);

                case 11: // WXGA+ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_60);

                case 12: // WXGA++ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_PLUS_60);

                case 13: // UXGA 60
                    return new FDXResolution(value, ResolutionType.UXGA_60);

                case 14: // WSXGA+ 60
                    return new FDXResolution(value, ResolutionType.WSXGA_PLUS_60);

                case 15: // VESAHD 60
                    return new FDXResolution(value, ResolutionType.VESAHD_60);

                case 16: // WUXGA 60
                    return new FDXResolution(value, ResolutionType.WUXGA_60);

                case 17: // QWXGA 60
                    return new FDXResolution(value, ResolutionType.QWXGA_60);

                case 18: // WQHD 60
                    return new FDXResolution(value, ResolutionType.WQHD_60);

                case 19: // WQXGA+ 60
                    return new FDXResolution(value, ResolutionType.WQXGA_60);

                case 20: // HD480p 59
                    return new FDXResolution(value, ResolutionType.HD480p_59);

                case 21: // HD576p 50
                    return new FDXResolution(value, ResolutionType.HD576p_50);

                case 22: // HD720p 50
                    return new FDXResolution(value, ResolutionType.HD720p_50);

                case 23: // HD720p 59
                    return new FDXResolution(value, ResolutionType.HD720p_59);

                case 24: // HD1080i 50
                    return new FDXResolution(value, ResolutionType.HD1080i_50);

                case 25: // HD1080i 59
                    return new FDXResolution(value, ResolutionType.HD1080i_59);

                case 26: // HD1080p 50
                    return new FDXResolution(value, ResolutionType.HD1080p_50);

                case 27: // HD1080p 59
                    return new FDXResolution(value, ResolutionType.HD1080p_59);

                // The same number, 30, maps to HD2048_60 on LANLAREL-01UHD, so a code must always be
                // interpreted together with its model.
                case 30: // HD2048 24
                    return new FDXResolution(value, ResolutionType.HD2048_24);

                case 31: // HD2048 25
                    return new FDXResolution(value, ResolutionType.HD2048_25);

                case 32: // HD2048 30
                    return new FDXResolution(value, ResolutionType.HD2048_30);

                case 33: // HD2048 50
                    return new FDXResolution(value, ResolutionType.HD2048_50);

                case 34: // HD2048 60
                    return new FDXResolution(value, ResolutionType.HD2048_60);

                // Codes 40 to 49 repeat the LANLAREL-01UHD mapping, so the codes Parse returns for
                // 2160p names mean the same on either LANLAREL model.
                case 40: // HD2160p 23
                    return new FDXResolution(value, ResolutionType.HD2160p_23);

                case 41: // HD2160p 29
                    return new FDXResolution(value, ResolutionType.HD2160p_29);

                case 42: // HD2160p 59
                    return new FDXResolution(value, ResolutionType.HD2160p_59);

                case 43: // HD2160p_4096 23
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_23);

                case 44: // HD2160p_4096 29
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_29);

                case 45: // HD2160p_4096 59
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_59);

                case 46: // HD2160p 25
                    return new FDXResolution(value, ResolutionType.HD2160p_25);

                case 47: // HD2160p 50
                    return new FDXResolution(value, ResolutionType.HD2160p_50);

                case 48: // HD2160p_4096 25
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_25);

                case 49: // HD2160p_4096 50
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_50);

                // 不明値

                default:
                    // Unknown codes, including 28, 29 and 35 to 39, are printed and rejected.
                    Console.WriteLine("FDXResolutionNotHas:" + value.ToString());
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 指定した値から FDX2 シリーズ用の解像度クラスを取得する。
        /// </summary>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度クラス。</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDXResolution CreateInFDX2Series(int value)
        {
            // FDX2 numbering differs from the LANLAREL tables. Code 2 is absent, and 2160p uses 50 to
            // 56 and 60 to 66 instead of 40 to 49. For example, HD2160p_59 is 56 here but 42 on
            // LANLAREL-01UHD.
            switch (value)
            {
                // Both -2 and 0 are accepted here, whereas the FDX2 table in FDX2Resolution
                // accepts -2 but not 0.
                case -2: // Invalid
                    return new FDXResolution(value, ResolutionType.Invalid);

                case 0: // Auto
                    return new FDXResolution(value, ResolutionType.Auto);

                case 1: // VGA 60
                    return new FDXResolution(value, ResolutionType.VGA_60);

                case 3: // XGA 60
                    return new FDXResolution(value, ResolutionType.XGA_60);

                case 4: // WXGA 60 1280×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_768);

                case 5: // WXGA 60 1280×800
                    return new FDXResolution(value, ResolutionType.WXGA_60_1280_800);

                case 6: // 4VGA
                    return new FDXResolution(value, ResolutionType.Quad_VGA_60);

                case 7: // SXGA 60
                    return new FDXResolution(value, ResolutionType.SXGA_60);

                case 8: // WXGA 60 1360×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1360_768);

                case 9: // WXGA 60 1366×768
                    return new FDXResolution(value, ResolutionType.WXGA_60_1366_768);

                case 10: // SXGA+ 60
                    return new FDXResolution(value, ResolutionType.SXGA_PLUS_60);

                case 11: // WXGA+ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_60);

                case 12: // WXGA++ 60
                    return new FDXResolution(value, ResolutionType.WXGA_PLUS_PLUS_60);

                case 13: // UXGA 60
                    return new FDXResolution(value, ResolutionType.UXGA_60);

                case 14: // WSXGA+ 60
                    return new FDXResolution(value, ResolutionType.WSXGA_PLUS_60);

                case 15: // VESAHD 60
                    return new FDXResolution(value, ResolutionType.VESAHD_60);

                case 16: // WUXGA 60
                    return new FDXResolution(value, ResolutionType.WUXGA_60);

                case 17: // QWXGA 60
                    return new FDXResolution(value, ResolutionType.QWXGA_60);

                case 18: // WQHD 60
                    return new FDXResolution(value, ResolutionType.WQHD_60);

                case 19: // WQXGA+ 60
                    return new FDXResolution(value, ResolutionType.WQXGA_60);

                case 20: // HD480p 59
                    return new FDXResolution(value, ResolutionType.HD480p_59);

                case 21: // HD576p 50
                    return new FDXResolution(value, ResolutionType.HD576p_50);

                case 22: // HD720p 50
                    return new FDXResolution(value, ResolutionType.HD720p_50);

                case 23: // HD720p 59
                    return new FDXResolution(value, ResolutionType.HD720p_59);

                case 24: // HD1080i 50
                    return new FDXResolution(value, ResolutionType.HD1080i_50);

                case 25: // HD1080i 59
                    return new FDXResolution(value, ResolutionType.HD1080i_59);

                case 26: // HD1080p 50
                    return new FDXResolution(value, ResolutionType.HD1080p_50);

                case 27: // HD1080p 59
                    return new FDXResolution(value, ResolutionType.HD1080p_59);

                // Only the 23, 25, 29, 50 and 59 rates are listed. Codes 51, 54, 57, 61, 64 and 67
                // and the 60 Hz codes 33, 35 and 37, which FDX2Resolution accepts, throw here.
                case 50: // HD2160p 23
                    return new FDXResolution(value, ResolutionType.HD2160p_23);

                case 52: // HD2160p 25
                    return new FDXResolution(value, ResolutionType.HD2160p_25);

                case 53: // HD2160p 29
                    return new FDXResolution(value, ResolutionType.HD2160p_29);

                case 55: // HD2160p 50
                    return new FDXResolution(value, ResolutionType.HD2160p_50);

                case 56: // HD2160p 59
                    return new FDXResolution(value, ResolutionType.HD2160p_59);

                case 60: // HD2160p_4096 23
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_23);

                case 62: // HD2160p_4096 25
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_25);

                case 63: // HD2160p_4096 29
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_29);

                case 65: // HD2160p_4096 50
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_50);

                case 66: // HD2160p_4096 59
                    return new FDXResolution(value, ResolutionType.HD2160p_4096_59);

                // 不明値

                default:
                    // A code missing from this table is printed and rejected, so the same FDX2
                    // code can succeed in FDX2Resolution and fail here.
                    Console.WriteLine("FDXResolutionNotHas:" + value.ToString());
                    throw new ArgumentException();
            }
        }

        #endregion

        #region 演算子

        /// <summary>
        /// 特定の値に対して解像度クラスが等しいかを取得する。
        /// </summary>
        /// <param name="obj">特定の値。</param>
        /// <returns>true：等しい
        /// false：等しくない</returns>
        public override bool Equals(object obj)
        {
            // The exact-type check keeps an FDXResolution from equalling an FDX2Resolution.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            var selectItem = (FDXResolution)obj;
            // For this class IsAuto follows from Type, so Type and Value decide the result. For a
            // subclass that overrides IsAuto, the first test counts on its own.
            return (this.IsAuto == selectItem.IsAuto) && (this.Type == selectItem.Type) && (this.Value == selectItem.Value);
        }
        public override int GetHashCode()
        {
            // XOR of the three compared fields keeps the hashes consistent with Equals.
            return this.IsAuto.GetHashCode() ^ this.Type.GetHashCode() ^ this.Value;
        }

        #endregion
    }
}
