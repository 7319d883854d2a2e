/*
 * Maps FDX2-series resolution codes to resolution objects that carry an auto flag separate from
 * their type. Create checks the product model and hands the code to CreateInFDX2Series, whose
 * switch picks the ResolutionType or throws ArgumentException. CreateZeroAsAuto sits in front of
 * Create and turns code 0 into a concrete code marked auto. The flag is held in _IsAuto and
 * overrides the base rule, so it travels through Clone, Equals and GetHashCode together with Value
 * and Type.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// FDX2解像度クラス。
    /// </summary>
    public class FDX2Resolution : FDXResolution
    {
        #region プロパティ

        /// <summary>
        /// 解像度情報から自動（AUTO）かどうか。
        /// </summary>
        protected bool _IsAuto { get; set; }

        /// <summary>
        /// 解像度情報が自動（AUTO）かどうかを参照する。
        /// </summary>
        public override bool IsAuto { get { return this._IsAuto; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 解像度情報を初期化するコンストラクタ。
        /// </summary>
        /// <param name="value">解像度情報とコマンドメソッド用値。</param>
        /// <param name="type">プロパティの解像度情報。</param>
        /// <param name="isAuto">自動（AUTO）解像度であるか。</param>
        public FDX2Resolution(int value, ResolutionType type, bool isAuto = false) : base(value, type)
        {
            // The flag is kept apart from Type, so an object can report auto while Type names a
            // concrete timing such as HD1080p_59. The base IsAuto is true only for
            // ResolutionType.Auto, and this table never produces that type.
            this._IsAuto = isAuto;
        }

        #endregion

        #region 複製

        /// <summary>
        /// 自身を複製する。
        /// </summary>
        /// <returns>解像度クラスの複製。</returns>
        public override object Clone()
        {
            // Passing IsAuto keeps the flag in the copy; without it a cloned auto resolution would
            // compare unequal to its source.
            return new FDX2Resolution(this.Value, this.Type, this.IsAuto);
        }

        #endregion

        #region 作成

        /// <summary>
        /// 指定した機種情報から対応した解像度情報を取得する。
        /// </summary>
        /// <param name="model">機種情報列挙。</param>
        /// <param name="value">解像度固有値。</param>
        /// <param name="isAuto">自動（AUTO）解像度であるか。</param>
        /// <returns>解像度情報</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDX2Resolution Create(ProductModel model, int value, bool isAuto = false)
        {
            FDX2Resolution result = null;
            // Only the eight FDX_S models are accepted. Any other model, including FDX_16 or the
            // LANLAREL models, throws before the code is looked at.
            if (model == ProductModel.FDX_S16U ||
                model == ProductModel.FDX_S16 ||
                model == ProductModel.FDX_S32U ||
                model == ProductModel.FDX_S32 ||
                model == ProductModel.FDX_S08U ||
                model == ProductModel.FDX_S08 ||
                model == ProductModel.FDX_S64U ||
                model == ProductModel.FDX_S64)
            {
                result = FDX2Resolution.CreateInFDX2Series(value, isAuto);
            }
            else
            {
                throw new ArgumentException();
            }
            return result;
        }

        /// <summary>
        /// 値0の場合は自動（AUTO）解像度の値に変換する。
        /// </summary>
        /// <param name="model">機種情報列挙。</param>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度情報</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDX2Resolution CreateZeroAsAuto(ProductModel model, int value)
        {
            // Code 0 is read as auto. For example, value 0 gives isAuto true and taskValue 27, so
            // the result has Value 27, Type HD1080p_59 and IsAuto true. A direct value of 27 gives
            // the same Value and Type with IsAuto false, and the two are not Equal.
            var isAuto = (value == 0);
            // 27 is substituted because CreateInFDX2Series has no case for 0; passing 0 straight
            // to Create would throw ArgumentException.
            var taskValue = isAuto == true ? 27 : value;
            return FDX2Resolution.Create(model, taskValue, isAuto);
        }

        /// <summary>
        /// 指定した値から FDX2 シリーズ用の解像度クラスを取得する。
        /// </summary>
        /// <param name="value">解像度固有値。</param>
        /// <returns>解像度クラス。</returns>
        /// <exception cref="ArgumentException">指定した解像度固有値がその機種にない。</exception>
        public static FDX2Resolution CreateInFDX2Series(int value, bool isAuto = false)
        {
            // The codes are not contiguous: 0, 2, 28 to 32, 34, 36, 38 to 49, 58 and 59 are
            // absent, and each unlisted value reaches the default branch and throws.
            switch (value)
            {
                // Invalid

                case -2: // Invalid
                    // Invalid ignores the isAuto argument, so it is always created with IsAuto
                    // false.
                    return new FDX2Resolution(value, ResolutionType.Invalid);

                // VGA

                case 1: // VGA 60
                    return new FDX2Resolution(value, ResolutionType.VGA_60, isAuto);

                // XGA

                case 3: // XGA 60
                    return new FDX2Resolution(value, ResolutionType.XGA_60, isAuto);

                // WXGA

                case 4: // WXGA 60 1280×768
                    return new FDX2Resolution(value, ResolutionType.WXGA_60_1280_768, isAuto);

                case 5: // WXGA 60 1280×800
                    return new FDX2Resolution(value, ResolutionType.WXGA_60_1280_800, isAuto);

                // 4VGA

                case 6: // 4VGA
                    return new FDX2Resolution(value, ResolutionType.Quad_VGA_60, isAuto);

                // SXGA

                case 7: // SXGA 60
                    return new FDX2Resolution(value, ResolutionType.SXGA_60, isAuto);

                // WXGA

                case 8: // WXGA 60 1360×768
                    return new FDX2Resolution(value, ResolutionType.WXGA_60_1360_768, isAuto);

                case 9: // WXGA 60 1366×768
                    return new FDX2Resolution(value, ResolutionType.WXGA_60_1366_768, isAuto);

                // SXGA+

                case 10: // SXGA+ 60
                    return new FDX2Resolution(value, ResolutionType.SXGA_PLUS_60, isAuto);

                // WXGA+

                case 11: // WXGA+ 60
                    return new FDX2Resolution(value, ResolutionType.WXGA_PLUS_60, isAuto);

                // WXGA++

                case 12: // WXGA++ 60
                    return new FDX2Resolution(value, ResolutionType.WXGA_PLUS_PLUS_60, isAuto);

                // UXGA

                case 13: // UXGA 60
                    return new FDX2Resolution(value, ResolutionType.UXGA_60, isAuto);

                // WSXGA+

                case 14: // WSXGA+ 60
                    return new FDX2Resolution(value, ResolutionType.WSXGA_PLUS_60, isAuto);

                // VESAHD

                case 15: // VESAHD 60
                    return new FDX2Resolution(value, ResolutionType.VESAHD_60, isAuto);

                // WUXGA

                case 16: // WUXGA 60
                    return new FDX2Resolution(value, ResolutionType.WUXGA_60, isAuto);

                // QWXGA

                case 17: // QWXGA 60
                    return new FDX2Resolution(value, ResolutionType.QWXGA_60, isAuto);

                // WQHD

                case 18: // WQHD 60
                    return new FDX2Resolution(value, ResolutionType.WQHD_60, isAuto);

                // WQXGA+

                case 19: // WQXGA+ 60
                    return new FDX2Resolution(value, ResolutionType.WQXGA_60, isAuto);

                // HD480p

                case 20: // HD480p 59
                    return new FDX2Resolution(value, ResolutionType.HD480p_59, isAuto);

                // HD576p

                case 21: // HD576p 50
                    return new FDX2Resolution(value, ResolutionType.HD576p_50, isAuto);

                // HD720p

                case 22: // HD720p 50
                    return new FDX2Resolution(value, ResolutionType.HD720p_50, isAuto);

                case 23: // HD720p 59
                    return new FDX2Resolution(value, ResolutionType.HD720p_59, isAuto);

                // Code 33 sits out of numeric order. The 60 Hz variants of 720p, 1080i and 1080p
                // use 33, 35 and 37, while their 50 and 59 Hz variants use 22 to 27.
                case 33: // HD720p 60
                    return new FDX2Resolution(value, ResolutionType.HD720p_60, isAuto);

                // HD1080i

                case 24: // HD1080i 50
                    return new FDX2Resolution(value, ResolutionType.HD1080i_50, isAuto);

                case 25: // HD1080i 59
                    return new FDX2Resolution(value, ResolutionType.HD1080i_59, isAuto);

                case 35: // HD1080i 60
                    return new FDX2Resolution(value, ResolutionType.HD1080i_60, isAuto);

                // HD1080p

                case 26: // HD1080p 50
                    return new FDX2Resolution(value, ResolutionType.HD1080p_50, isAuto);

                case 27: // HD1080p 59
                    return new FDX2Resolution(value, ResolutionType.HD1080p_59, isAuto);

                case 37: // HD1080p 60
                    return new FDX2Resolution(value, ResolutionType.HD1080p_60, isAuto);

                // HD2160p

                case 50: // HD2160p 23
                    // The HD2160p block uses 50 to 57 in rising rate order, and the HD2160p_4096
                    // block at 60 to 67 follows the same order, so the two codes for one rate
                    // differ by 10, for example 56 and 66 for the 59 rate.
                    return new FDX2Resolution(value, ResolutionType.HD2160p_23, isAuto);

                case 51: // HD2160p 24
                    return new FDX2Resolution(value, ResolutionType.HD2160p_24, isAuto);

                case 52: // HD2160p 25
                    return new FDX2Resolution(value, ResolutionType.HD2160p_25, isAuto);

                case 53: // HD2160p 29
                    return new FDX2Resolution(value, ResolutionType.HD2160p_29, isAuto);

                case 54: // HD2160p 30
                    return new FDX2Resolution(value, ResolutionType.HD2160p_30, isAuto);

                case 55: // HD2160p 50
                    return new FDX2Resolution(value, ResolutionType.HD2160p_50, isAuto);

                case 56: // HD2160p 59
                    return new FDX2Resolution(value, ResolutionType.HD2160p_59, isAuto);

                case 57: // HD2160p 60
                    return new FDX2Resolution(value, ResolutionType.HD2160p_60, isAuto);

                // HD2160p 4096

                case 60: // HD2160p_4096 23
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_23, isAuto);

                case 61: // HD2160p_4096 24
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_24, isAuto);

                case 62: // HD2160p_4096 25
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_25, isAuto);

                case 63: // HD2160p_4096 29
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_29, isAuto);

                case 64: // HD2160p_4096 30
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_30, isAuto);

                case 65: // HD2160p_4096 50
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_50, isAuto);

                case 66: // HD2160p_4096 59
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_59, isAuto);

                case 67: // HD2160p_4096 60
                    return new FDX2Resolution(value, ResolutionType.HD2160p_4096_60, isAuto);

                // 不明値

                default:
                    // The rejected code is written to the console before the exception. The
                    // exception carries no message, so the console line is the only record of the
                    // value.
                    Console.WriteLine("FDX2ResolutionNotHas:" + value.ToString());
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
            // Exact type comparison means an FDX2Resolution never equals a plain FDXResolution,
            // even with the same Value and Type.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Casting to the base type still reads the overridden IsAuto, because the property is
            // virtual.
            var selectItem = (FDXResolution)obj;
            return (this.IsAuto == selectItem.IsAuto) && (this.Type == selectItem.Type) && (this.Value == selectItem.Value);
        }
        public override int GetHashCode()
        {
            // All three fields that Equals compares feed the hash, so Equal objects hash alike;
            // Value is folded in as its raw int.
            return this.IsAuto.GetHashCode() ^ this.Type.GetHashCode() ^ this.Value;
        }

        #endregion
    }
}
