/*
 * Builds the set and query strings for the SDI output audio group. Create reads an SDIAudioGroup
 * from the unit and writes one number with its primary and secondary values. CreateSendCommand
 * writes several groups of three values in one command. The class is not static, but all of its
 * members are static.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// SDIOutputAudioGroupCommandクラス。
    /// </summary>
    public class SDIOutputAudioGroupCommand
    {
        #region 基本関数

        #region SDIOutputAudioGroupで利用できるコマンド作成関数

        /// <summary>
        /// SDIOutputAudioGroup設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to SDIAudioGroup.
            var value = (SDIAudioGroup)unit.GetValue(path);

            // Each group has three fields in the order number, PrimaryAudio, SecoundaryAudio, and
            // each is written with its ToString.
            return string.Join(",", "@SGO", number, value.PrimaryAudio, value.SecoundaryAudio);
        }
        /// <summary>
        /// SDIOutputAudioGroup設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSendCommand(params object[] values)
        {
            // A count that is not a multiple of three throws ArgumentException. An empty call
            // passes the check.
            if ((values.Count() % 3) != 0)
            {
                throw new ArgumentException();
            }

            // Each element is unboxed to int, so an element of any other boxed type throws
            // InvalidCastException. The values (2, 1, 3) give "@SGO,2,1,3".
            return string.Join(",", "@SGO", string.Join(",", values.Select(s => (int)s)));
        }
        /// <summary>
        /// SDIOutputAudioGroup取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand()
        {
            return "@GGO";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GGO", number);
        }

        #endregion // SDIOutputAudioGroupで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
