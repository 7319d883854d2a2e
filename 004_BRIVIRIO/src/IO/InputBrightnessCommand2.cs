/*
 * Builds brightness set and query strings that use the "@SBR" and "@GBR" prefixes instead of the
 * ones in InputBrightnessCommand. Create reads an int from the unit at a path the caller chooses
 * and passes it, with the number, to CreateSetCommand. There is no Create that builds its own path
 * from the unit. The set and the query each have an unnumbered and a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputBrightnessCommand2クラス。
    /// </summary>
    public static class InputBrightnessCommand2
    {
        #region 基本関数

        #region InputBrightnessで利用できるコマンド作成関数

        /// <summary>
        /// Input Brightness設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputBrightness = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputBrightness);
        }
        /// <summary>
        /// Brightnessコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputBrightness)
        {
            // No number field is written here, so 50 gives "@SBR,50".
            return "@SBR," + inputBrightness;
        }
        /// <summary>
        /// BrightnessSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputBrightness)
        {
            // Number 2 with brightness 50 gives "@SBR,2,50".
            return string.Join(",",
                               "@SBR",
                               number,
                               inputBrightness);
        }
        /// <summary>
        /// Input BRIGHTNESS取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GBR";
        }
        /// <summary>
        /// Input Brightness取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GBR,2".
            return string.Join(",", "@GBR", number);
        }

        #endregion // InputBrightnessで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
