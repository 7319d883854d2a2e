/*
 * Builds the numbered slot board query, the only command this class makes.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// SlotBoardCommandクラス。
    /// </summary>
    public static class SlotBoardCommand
    {
        #region 基本関数

        #region Generalで利用できるコマンド作成関数

        /// <summary>
        /// GSSコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 3 gives "@GSS,3".
            return string.Join(",", "@GSS", number);
        }

        #endregion // Generalで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
