/*
 * Represents one unit targeted for saving preset memory and converts it to and from
 * comma-separated text. ToString writes a [SavePresetMemoryTarget] marker, the unit number, the
 * model ID, the LAN or RS-232C connection text and the name. Parse reads the same fields without
 * the leading marker, which the caller removes.
 */
using System;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// プリセットメモリ保存の対象とするマルチディスプレイのユニットを表します。
    /// </summary>
    public class SavePresetMemoryTarget
    {
        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// ユニット番号を取得します。
        /// </summary>
        public int Number { get; private set; }

        /// <summary>
        /// 製品モデルを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }

        /// <summary>
        /// 接続設定を取得します。
        /// </summary>
        public ConnectionSettings ConnectionSettings { get; private set; }

        /// <summary>
        /// 新しいインスタンスを構築します。
        /// </summary>
        /// <param name="number">ユニット番号です。</param>
        /// <param name="model">製品モデルです。</param>
        /// <param name="connectionSettings">接続設定です。</param>
        public SavePresetMemoryTarget(int number, ProductModel model, ConnectionSettings connectionSettings, string name = "")
        {
            Name = name;
            Number = number;
            Model = model;
            ConnectionSettings = connectionSettings;
        }

        /// <summary>
        /// 文字列表現を取得します。
        /// </summary>
        public override string ToString()
        {
            // Only the settings object matching ConnectionType is written; the other one is not
            // read.
            return string.Join(",", new object[] { "[SavePresetMemoryTarget]", Number, Model.ToID(), ConnectionSettings.ConnectionType == ConnectionType.LAN ? ConnectionSettings.LANConnectionSettings.ToString() : ConnectionSettings.RSConnectionSettings.ToString(), Name });
        }

        /// <summary>
        /// 文字列表現から <see cref="SavePresetMemoryTarget"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="text">文字列表現です。</param>
        public static SavePresetMemoryTarget Parse(string text)
        {
            // ユニット番号
            int number;
            // The unit number is the text before the first comma; a non-integer there throws
            // FormatException.
            if (!int.TryParse(text.Substring(0, text.IndexOf(",")), out number))
            {
                // 変換に失敗した
                throw new FormatException();
            }

            // モデルID
            int modelIndexStart = text.IndexOf(",") + 1;
            // The model ID lies between the first and second commas.
            int modelIndexEnd = text.IndexOf(",", modelIndexStart);

            try
            {
                // PtoP : FormatExceptionが返ります
                var model = ProductModelExtension.Parse(text.Substring(modelIndexStart, modelIndexEnd - modelIndexStart));

                var connectTextStart = modelIndexEnd + 1;
                var connectTextEnd = text.LastIndexOf(",");
                // The connection text runs from after the second comma up to the last comma, so it
                // may itself contain commas. Example: for 3,M1,[LAN],a,b,Front the model text is
                // M1, the connection text is [LAN],a,b and the name is Front.
                var connectText = text.Substring(connectTextStart, connectTextEnd - connectTextStart);
                ConnectionSettings connectionSettings = null;
                // The settings type is chosen by which marker appears in the connection text. If
                // neither appears, connectionSettings stays null and is passed to the constructor
                // as is.
                if (connectText.Contains("[LAN]"))
                {
                    var lan = LANConnectionSettings.Parse(connectText);
                    connectionSettings = new ConnectionSettings(ConnectionType.LAN, lan, null);
                }
                else if (connectText.Contains("[RS-232C]"))
                {
                    var rs = RSConnectionSettings.Parse(connectText);
                    connectionSettings = new ConnectionSettings(ConnectionType.RS232C, null, rs);
                }

                string name = string.Empty;
                int nameIndex = text.LastIndexOf(",") + 1;
                // A trailing comma leaves the name empty, which matches ToString output for an
                // empty Name. The name can never contain a comma, because it starts after the last
                // one.
                if (nameIndex < text.Length)
                {
                    name = text.Substring(nameIndex, text.Length - nameIndex);
                }
                // Names longer than 15 characters are rejected with FormatException.
                if (15 < name.Length)
                {
                    throw new FormatException();
                }

                return new SavePresetMemoryTarget(number, model, connectionSettings, name);
            }
            catch (ArgumentException)
            {
                // Any ArgumentException raised inside the try, including substring range errors
                // that derive from it, is reported as FormatException.
                throw new FormatException();
            }
        }
    }
}
