/*
 * Stores a numbered preset for the video wall. It sends a save-preset command to each physical
 * unit of every multi-display group, and records how to reach each unit. It then replaces the
 * matching slot in the pattern list and writes the list to the configured file. A failed send
 * throws IOException before the list changes. Units already sent to have still run the command.
 * The helpers dedupe IDs by product ID and build per-model connection targets.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallPatternController
    {
        private MultiDisplayPatternGroup Patterns
        {
            get;
            set;
        }

        private MultiDisplayGroupCollection Groups
        {
            get;
            set;
        }

        private ProductModelClientGroup Clients
        {
            get;
            set;
        }

        private string PatterListName
        {
            get;
            set;
        }

        private VideoWallConfiguratorObject VideoWallConfiguratorObject
        {
            get;
            set;
        }

        /// <summary>
        /// These references are taken once. If the configurator's properties are later reassigned
        /// to new objects, this controller keeps using the old ones.
        /// </summary>
        public VideoWallPatternController(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Clients = videoWallConfiguratorObject.Clients;
            this.Patterns = videoWallConfiguratorObject.VideoWallPatterns;
            this.Groups = videoWallConfiguratorObject.MultiDisplayGroups;
            this.PatterListName = videoWallConfiguratorObject.PatternListName;
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
        }

        /// <summary>
        /// The number is 1-based, so preset 3 goes into slot 2. The same number is also sent as the
        /// command's name argument, while the name parameter is only stored in the pattern.
        /// </summary>
        public void SavePresetMemory(int number, string name = "")
        {
            int index = number - 1;
            var presets = new List<SavePresetMemoryTarget>();

            foreach (var group in this.Groups)
            {
                //グループの中身はMultiDisplayUnitIDのリストだが、物理的な一つのモニターにデータを設定するため、ProductIDでソートして1つのIDのみとなるようにしておく。
                foreach (var id in group.UnitIDs.DistinctProperty(s => s.ProductID()).ToList())
                {
                    //機種ごとに送信するコマンドが異なるので、IDのモデルを参照して送信するコマンドを作る
                    string command = SavePresetMemoryCommand.CreateExecutionCommand(id.Model, number, number.ToString());
                    //送信する
                    if (Clients.SendToUnit(id.ProductID(), command).IsSuccess == false)
                    {
                        throw new IOException();
                    }

                    // A target is added only after its unit accepted the command. Each target
                    // records the preset number, model and connection for that unit.
                    var preset = SavePresetMemoryTargetHelper.Create(id, number, this.VideoWallConfiguratorObject);
                    presets.Add(preset);
                }
            }
            //機器への送信が成功したら、リストに登録
            this.Patterns[index] = new MultiDisplayPattern(name, presets);

            //ファイルに保存。
            this.SaveFile();
        }

        private void SaveFile()
        {
            string filePath = string.Empty;
            // If the path lookup fails, FileReadException is thrown. By then the in-memory pattern
            // list has already been updated.
            if (ConfigFileReader.TryGetPatternListFilePath(out filePath) == false)
            {
                throw new FileReadException();
            }

            //ファイルに保存
            PatternListFile file = new PatternListFile(this.PatterListName, this.Patterns);
            // The whole pattern list, under the configurator's list name, is written, not just the
            // changed slot.
            PatternListFileWriter writer = new PatternListFileWriter();
            writer.Write(filePath, file, false);
        }
    }

    /// <summary>
    /// IEnumerableの内容で値が重複しているものを1つにします。
    /// </summary>
    public static class VideoWallConfiguratorIEnumerableHelper
    {
        /// <summary>
        /// 指定したプロパティの値が重複している要素を消します。
        /// </summary>
        /// <typeparam name="TSource">List&lt;TSource&gt;の型</typeparam>
        /// <typeparam name="TResult">判定条件のプロパティの型</typeparam>
        /// <param name="list">対象とするデータに含まれるリスト</param>
        /// <param name="func">任意のプロパティを戻り値にした関数</param>
        public static IEnumerable<TSource> DistinctProperty<TSource, TResult>(this IEnumerable<TSource> list, Func<TSource, TResult> func)
        {
            // The input is copied once, so lazy sources are not re-run per element. Only the
            // Count() call enumerates the original again.
            var source = list.ToList();
            var neo = new List<TSource>();
            var distinctarr = new List<TResult>();
            // Keys are compared with List.Contains, which uses default equality. The first element
            // with each key is kept in input order. For example, IDs with product IDs A, B, A, C
            // yield the first A, B and C. Empty input gives an empty list.
            for (int i = 0; i <= list.Count() - 1; i++)
            {
                var obj = source[i];
                var target = func(obj);
                if (distinctarr.Contains(target) == false)
                {
                    neo.Add(obj);
                    distinctarr.Add(target);
                }
            }

            return neo;
        }
    }

    /// <summary>
    /// SavePresetMemoryTarget型を生成する。
    /// </summary>
    public static class SavePresetMemoryTargetHelper
    {
        /// <summary>
        /// Units of the two LAN models are reached through their own IP address and port. Units of
        /// the FDX models share the configurator's single current connection. Any other model
        /// throws NotImplementedException.
        /// </summary>
        public static SavePresetMemoryTarget Create(MultiDisplayUnitID id, int number, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            switch (id.Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return new SavePresetMemoryTarget(number, id.Model, new ConnectionSettings(ConnectionType.LAN, new LANConnectionSettings(id.IPAddress, id.PortNumber), null),"");
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // This cast throws InvalidCastException unless the configurator is an
                    // FDX2SeriesObject. It is only reached for FDX models.
                    var config = (FDX2SeriesObject)videoWallConfiguratorObject;
                    switch (config.Client.CurrentConnection)
                    {
                        case ConnectionType.RS232C:
                            return new SavePresetMemoryTarget(number, id.Model, new ConnectionSettings(config.Client.CurrentConnection, null, config.Client.RSConnectionSettings), "");
                        case ConnectionType.LAN:
                            return new SavePresetMemoryTarget(number, id.Model, new ConnectionSettings(config.Client.CurrentConnection, config.Client.LANConnectionSettings, null), "");
                        // A USB connection, or any type not listed, cannot be stored in a preset
                        // and throws.
                        case ConnectionType.USB:
                        default:
                            throw new NotImplementedException();
                    }
                default:
                    throw new NotImplementedException();
            }

        }
    }
}
