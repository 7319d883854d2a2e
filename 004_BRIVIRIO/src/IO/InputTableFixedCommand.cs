/*
 * Builds the set and query strings for the fixed input table entry. Create reads an
 * InputTableFixed object from the unit at the given path and passes it, with the number, to
 * CreateSendCommand, which writes its four parts as separate fields. The query exists only in a
 * numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputTableFixedCommandクラス。
    /// </summary>
    public static class InputTableFixedCommand
    {
        #region 基本関数

        #region InputTableFixedで利用できるコマンド作成関数

        /// <summary>
        /// InputTableFixed設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to InputTableFixed.
            var value = (InputTableFixed)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }
        /// <summary>
        /// InputTableFixed設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(int number, InputTableFixed inputTableFixed)
        {
            // The fields follow the number in the order Type, Aspect, Analog, Audio, and each is
            // written with its ToString, so the command carries five values after the prefix.
            return string.Join(",", "@SFX", number, inputTableFixed.Type, inputTableFixed.Aspect, inputTableFixed.Analog, inputTableFixed.Audio);
        }
        /// <summary>
        /// InputTableFixed取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GFX,1".
            return string.Join(",", "@GFX", number);
        }

        #endregion // InputTableFixedで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}
