/*
 * Builds the set and query strings for a window's video switching effect. Create reads the value
 * at the given path, casts it to int and passes it, with the number, to CreateSetCommand. The
 * query exists only in a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// WindowVideoSwitchingEffectCommandクラス。
    /// </summary>
    public static class WindowVideoSwitchingEffectCommand
    {
        #region 基本関数

        #region WindowVideoSwitchingEffectで利用できるコマンド作成関数

        /// <summary>
        /// WindowVideoSwitchingEffectを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var type = unit.GetValue(path);

            // The stored value must allow a cast to int.
            var videoSwitchingEffect = (int)type;

            return CreateSetCommand(number, videoSwitchingEffect);
        }
        /// <summary>
        /// WindowVideoSwitchingEffectコマンドを作成します。
        /// </summary>
        /// <param name="number"></param>
        /// <param name="videoSwitchingEffect"></param>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int videoSwitchingEffect)
        {
            // Number 1 with effect 2 gives "@SSE,1,2".
            return string.Join(",", "@SSE", number, videoSwitchingEffect);
        }
        /// <summary>
        /// WindowVideoSwitchingEffectコマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GSE,1".
            return string.Join(",", "@GSE", number);
        }

        #endregion // WindowVideoSwitchingEffectで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
