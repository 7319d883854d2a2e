/*
 * Builds saturation set and query strings that use the "@SST" and "@GST" prefixes instead of the
 * ones in InputSaturationCommand. Create reads an int from the unit at a path the caller chooses
 * and passes it, with the number, to CreateSetCommand. The bare query takes no arguments, and a
 * second overload appends the number.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputSaturationCommand2クラス。
    /// </summary>
    public static class InputSaturationCommand2
    {
        #region 基本関数

        #region InputSaturationで利用できるコマンド作成関数

        /// <summary>
        /// Input Saturation設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputSaturation = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputSaturation);
        }
        /// <summary>
        /// SaturationSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputSaturation)
        {
            // No number field is written here, so 60 gives "@SST,60".
            return "@SST," + inputSaturation;
        }
        /// <summary>
        /// SaturationSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputSaturation)
        {
            // Number 2 with saturation 60 gives "@SST,2,60".
            return string.Join(",", "@SST", number, inputSaturation);
        }
        /// <summary>
        /// Input SATURATION取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand()
        {
            return "@GST";
        }
        /// <summary>
        /// Input Saturation取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int numer)
        {
            // Number 2 gives "@GST,2".
            return string.Join(",", "@GST", numer);
        }

        #endregion // InputSaturationで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
