/*
 * Event arguments that carry an entered value as a string, set once in the constructor and
 * read-only afterward.
 */
using System;

namespace BRIVIRIO.FLUX
{
    /// <summary>
    /// 入力された値を文字列で渡すイベント引数。
    /// </summary>
    public class InputValueEventArgs : EventArgs
    {
        /// <summary>
        /// 入力された値
        /// </summary>
        public string Value { get; private set; }

        public InputValueEventArgs(string value)
        {
            Value = value;
        }
    }
}
