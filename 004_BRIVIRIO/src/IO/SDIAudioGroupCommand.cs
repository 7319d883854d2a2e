/*
 * Builds the set and query strings for the SDI audio group. Create reads an SDIAudioGroup from the
 * unit and writes one number with its primary and secondary values. CreateSendCommand writes
 * several such groups in one command, after checking that the arguments come in threes.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// SDIAudioGroupCommandクラス。
    /// </summary>
    public static class SDIAudioGroupCommand
    {
        #region 基本関数

        #region SDIAudioGroupで利用できるコマンド作成関数

        /// <summary>
        /// SDIAudioGroup設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to SDIAudioGroup.
            var value = (SDIAudioGroup)unit.GetValue(path);

            // Each group has three fields in the order number, PrimaryAudio, SecoundaryAudio, and
            // each is written with its ToString.
            return string.Join(",", "@SAG", number, value.PrimaryAudio, value.SecoundaryAudio);
        }
        /// <summary>
        /// SDIAudioGroup設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(params object[] values)
        {
            // Each group is three values, so a count that is not a multiple of three throws
            // ArgumentException. An empty call passes the check.
            if ((values.Count() % 3) != 0)
            {
                throw new ArgumentException();
            }

            // Each element is unboxed to int, so a boxed long or a string throws
            // InvalidCastException. The values (1, 2, 3, 2, 4, 5) give "@SAG,1,2,3,2,4,5".
            return string.Join(",", "@SAG", string.Join(",", values.Select(s => (int)s)));
        }
        /// <summary>
        /// SDIAudioGroup取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand()
        {
            return "@GAG";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GAG", number);
        }

        #endregion // SDIAudioGroupで利用できるコマンド作成関数

        #endregion 　// 基本関数
    }
}
