/*
 * Builds the set and query strings for the input HDCP enable setting. Create reads the value from
 * the path that BRIVIRIOAsidePath makes for InputSettingMenu.InputHDCPEnable with index 1, and
 * writes it without a number. The two CreateSendCommand overloads write a given value, either
 * without or with a number. No Create takes a path from the caller, so numbered set commands come
 * only from CreateSendCommand(number, value).
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// HDCPEnableCommandクラス。
    /// </summary>
    public static class HDCPEnableCommand
    {
        #region 基本関数

        #region HDCPEnableで利用できるコマンド作成関数

        /// <summary>
        /// HDCPEnable設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputSettingMenu.InputHDCPEnable, 1);
            var disable = (int)unit.GetValue(path);

            // The stored value is written as it was read, so 0 gives "@SHE,0".
            return "@SHE," + disable.ToString();
        }
        /// <summary>
        /// HDCPEnable設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int value)
        {
            return "@SHE," + value.ToString();
        }
        /// <summary>
        /// HDCPEnable設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, int value)
        {
            // Number 1 with value 1 gives "@SHE,1,1".
            return string.Join(",", "@SHE", number, value);
        }
        /// <summary>
        /// HDCPEnable取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GHE";
        }

        #endregion // HDCPEnableで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}
