/*
 * Provides a string extension that upper-cases a setting name only when the current UI culture is
 * exactly ja or ja-JP.
 */
using System;
using System.Globalization;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// multi専用的なstring型の拡張メソッド
    /// </summary>
    public static class IDKUICultureHelper
    {
        /// <summary>
        /// ローカライズされた設定名を生成する。
        /// </summary>
        /// <param name="settingsName">The settings name.</param>
        /// <returns>現在のスレッドが日本語だった場合は、大文字変換した文字列<br/>その他の言語だった場合は、オリジナルの文字列。</returns>
        public static string ToLocalizeSettigsName(this string settingsName)
        {
            // The culture names are compared as exact strings, so every other culture returns the
            // input unchanged. ToUpper follows the current culture's casing rules.
            if (CultureInfo.CurrentUICulture.ToString() == "ja" || CultureInfo.CurrentUICulture.ToString() == "ja-JP")
            {
                return settingsName.ToUpper();
            }
            return settingsName;
        }
    }
}
