/*
 * Builds the set and query strings for the cross point switch. Create writes one number and value
 * pair read from a unit. CreateSendCommand writes any number of pairs in one command, after
 * checking that the argument count is even.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// CrossPointCommandクラス。
    /// </summary>
    public static class CrossPointCommand
    {
        #region 基本関数

        #region CrossPointで利用できるコマンド作成関数

        /// <summary>
        /// CrossPoint設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            // The fields have the same layout as one pair of CreateSendCommand, so number 1 with
            // value 3 gives "@SSW,1,3".
            return string.Join(",", "@SSW", number, value);
        }
        /// <summary>
        /// CrossPoint設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(params object[] values)
        {
            // Arguments must come in pairs, so an odd count throws ArgumentException. An empty
            // call passes the check.
            if ((values.Count() % 2) != 0)
            {
                throw new ArgumentException();
            }

            // Each element is written with its ToString, so (1, 3, 2, 4) becomes "1,3,2,4" and the
            // result is "@SSW,1,3,2,4". With no elements the result is "@SSW,".
            var value = string.Join(",", values);

            return string.Join(",", "@SSW", value);

        }
        /// <summary>
        /// CrossPoint取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand()
        {
            return "@GSW";
        }

        #endregion // CrossPointで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
