/*
 * Builds the single command that saves a window memory preset, optionally under a name.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SaveWindowMemoryCommandクラス。
    /// </summary>
    public static class SaveWindowMemoryCommand
    {
        #region 基本関数

        #region SaveWindowMemoryで利用できるコマンド作成関数
        /// <summary>
        /// SaveWindowMemory関数実行コマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="preset"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string CreateExecutionCommand(int number, int preset, string name = "")
        {
            // The name is always joined as the last field, so the default empty name gives
            // "@SWM,1,3," for number 1 and preset 3. A null name is also joined as an empty field.
            return string.Join(",", "@SWM", number, preset, name);
        }

        #endregion // SaveWindowMemoryで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
