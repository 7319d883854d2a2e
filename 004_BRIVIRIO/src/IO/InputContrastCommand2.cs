/*
 * Builds contrast set and query strings that use the "@SCO" and "@GCO" prefixes instead of the
 * ones in InputContrastCommand. Create reads an RGBColor from the unit at a path the caller
 * chooses and passes it, with the number, to CreateSetCommand. CreateGetCommand returns the bare
 * query.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputContrastCommand2クラス。
    /// </summary>
    public static class InputContrastCommand2
    {
        #region 基本関数

        #region InputContrastで利用できるコマンド作成関数

        /// <summary>
        /// Input Contrast設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to RGBColor.
            var inputContrast = (RGBColor)unit.GetValue(path);

            return CreateSetCommand(number, inputContrast);
        }
        /// <summary>
        /// Input CONTRASTコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, RGBColor inputContrast)
        {
            // The parts follow in red, green, blue order, so number 2 with 100, 90, 80 gives
            // "@SCO,2,100,90,80".
            return string.Join(",",
                               "@SCO",
                               number,
                               inputContrast.Red,
                               inputContrast.Green,
                               inputContrast.Blue);
        }

        /// <summary>
        /// Input CONTRAST取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GCO";
        }

        #endregion // InputContrastで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
