/*
 * Provides two collections of MultiDisplayUnitID. The observable one can build and add an entry
 * from its parts and look entries up by ID or by IP address. The other is a read-only wrapper over
 * an existing list.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// MultiDisplayUnitIDの追加、検索機能を有したコレクションを表します。
    /// </summary>
    public class MultiDisplayUnitIDObservableCollection : ObservableCollection<MultiDisplayUnitID>
    {
        /// <summary>
        /// MultiDisplayUnitIDを追加します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="portNumber">ポート番号</param>
        public void Add(ProductModel model, string id, string ipAddress, int portNumber)
        {
            // Builds the unit from the given parts and adds it through the base Add, so
            // collection-change notifications are raised as they are for any other item.
            MultiDisplayUnitID unitId = new MultiDisplayUnitID(model, id, ipAddress, portNumber);
            this.Add(unitId);
        }

        /// <summary>
        /// IDに対応するMultiDisplayUnitIDを取得します。
        /// </summary>
        /// <param name="id">検索するID</param>
        /// <returns>MultiDisplayUnitID</returns>
        public MultiDisplayUnitID Search(string id)
        {
            // Scans the collection in order; with duplicate IDs, the first match wins.
            foreach (var unitId in this)
            {
                if (unitId.ID == id)
                {
                    return unitId;
                }
            }

            // A missing ID throws KeyNotFoundException rather than returning null.
            throw new KeyNotFoundException();
        }

        /// <summary>
        /// IPアドレスで登録されていないか検索します。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        public bool Contains(string ipAddress)
        {
            // Compares IPAddress by ordinal string equality, so two texts differing in any
            // character count as different addresses. This overload sits beside the base Contains
            // that takes an item.
            foreach (var unit in this)
            {
                if (unit.IPAddress == ipAddress)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// MultiDisplayUnitIDの検索機能を有した読み取り専用コレクションを表します。
    /// </summary>
    public class MultiDisplayUnitIDReadOnlyCollection : ReadOnlyCollection<MultiDisplayUnitID>
    {
        /// <summary>
        /// 指定したリストを使用して、<see cref="MultiDisplayUnitIDReadOnlyCollection"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="list">ラップする<see cref="IList{T}"/>です。</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="list"/> が null です。</exception>
        public MultiDisplayUnitIDReadOnlyCollection(IList<MultiDisplayUnitID> list) : base(list)
        {
        }
    }
}
