/*
 * Keeps one static table of status callbacks keyed by name and sends a status text with its colour
 * to every registered callback.
 */
using System.Collections.Generic;
using System.Drawing;
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ディスプレイ出力状態を通知する処理を登録するクラス
    /// </summary>
    public static class DisplayStatusCallbackRegister 
    {
        private static Dictionary<string, Action<string, Color>> Callbacks { get; set; } = new Dictionary<string, Action<string, Color>>();
        public static void RegisterDisplayStatusCallbacks(string key, Action<string, Color> callback)
        {
            // Dictionary.Add throws if the key is already registered, so remove a key before
            // registering it again.
            Callbacks.Add(key, callback);
        }

        public static void RemoveDisplayStatusCallbacks(string key)
        {
            Callbacks.Remove(key);
        }

        public static void Clear()
        {
            Callbacks.Clear();
        }

        public static void NotifyStatus(string text, Color foreColor)
        {
            foreach (var pair in Callbacks)
            {
                pair.Value.Invoke(text, foreColor);
            }
        }
    }
}
