/*
 * Builds the single command that runs a window memory read. It takes a number and a preset, and
 * there is no set or query pair.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// ReadWindowMemoryCommandクラス。
    /// </summary>
    public static class ReadWindowMemoryCommand
    {
        #region 基本関数

        #region ReadWindowMemoryで利用できるコマンド作成関数

        /// <summary>
        /// ReadWindowMemory関数実行コマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="preset"></param>
        /// <returns></returns>
        public static string CreateExecutionCommand(int number, int preset)
        {
            // Number 1 with preset 2 gives "@RWM,1,2".
            return string.Join(",", "@RWM", number, preset);
        }

        #endregion // ReadWindowMemoryで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
