/*
 * Builds the set and query strings for the 3G-SDI dual stream setting. Create writes one number
 * and value pair read from a unit. CreateSendCommand writes several pairs in one command after
 * checking that the argument count is even. The query is the bare form only.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// 3GSDIDualStreamCommandクラス。
    /// </summary>
    public static class _3GSDIDualStreamCommand
    {
        #region 基本関数

        #region 3GSDIDualStreamで利用できるコマンド作成関数

        /// <summary>
        /// 3GSDIDualStream設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var value = (int)unit.GetValue(path);

            // The fields have the same layout as one pair of CreateSendCommand, so number 1 with
            // value 1 gives "@SDU,1,1".
            return string.Join(",", "@SDU", number, value);
        }
        /// <summary>
        /// 3GSDIDualStream設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(params object[] values)
        {
            // An odd count throws ArgumentException. An empty call passes the check and yields
            // "@SDU,".
            if ((values.Count() % 2) != 0)
            {
                throw new ArgumentException();
            }

            // Each element is unboxed to int, so an element of another boxed type throws
            // InvalidCastException. The values (1, 0, 2, 1) give "@SDU,1,0,2,1".
            return string.Join(",", "@SDU", string.Join(",", values.Select(s => (int)s)));
        }

        /// <summary>
        /// 3GSDIDualStream取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand()
        {
            return "@GDU";
        }

        #endregion // 3GSDIDualStreamで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
