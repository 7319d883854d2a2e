/*
 * Keeps a list of ProductModelUnits under a group ID and reports additions, removals and resets
 * through CollectionChanged. Units are created by ProductModelUnitFactory and subscribed to the
 * dispatcher stored by Suscribe, so Suscribe has to come before Add. Copy and TryGetMatchValue
 * work across units by product ID. The first copies settings from one unit into others, and the
 * second checks whether several units hold the same value at one parameter path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using BRIVIRIOFlux;

namespace BRIVIRIO
{
    ///<summary>ProductModelUnitのグループ管理を実装します。</summary>

    public class ProductModelUnitGroup : INotifyCollectionChanged, IEnumerable<ProductModelUnit>
    {
        public string ID { get; private set; }

        private List<ProductModelUnit> Units { get; set; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        private Dispatcher Dispatcher { get; set; }

        public ProductModelUnitGroup(string id)
        {
            ID = id;
            Units = new List<ProductModelUnit>();
        }

        ///<summary>指定のidするProductModelUnitを返却する。</summary>
        public ProductModelUnit this[string productID]
        {
            get
            {
                // Returns the first unit with that ID, or null when none matches, rather than
                // throwing.
                ProductModelUnit modelUnit = null;
                foreach (var unit in Units)
                {
                    if (unit.ProductID == productID)
                    {
                        modelUnit = unit;
                        break;
                    }
                }

                return modelUnit;
            }
        }

        ///<summary>ProductModelUnitを追加します。</summary>
        public void Add(string productId, ProductModel model, string version = "1.00.00")
        {
            // Uses whatever dispatcher is stored at this moment; a unit added before Suscribe is
            // subscribed with no dispatcher set.
            var unit = ProductModelUnitFactory.Create(productId, model, version);
            unit.Subscribe(Dispatcher);
            // Duplicate product IDs are not checked. The indexer then finds only the first one,
            // while Remove deletes them all.
            Units.Add(unit);

            this.ItemsAdded(unit);
        }

        ///<summary>指定の製品idのProductModelUnitを削除する。</summary>
        public void Remove(string productId)
        {
            // Matches are collected first and removed afterwards, because removing from Units
            // while enumerating it would throw. One Remove event lists all removed units, even
            // when the list is empty.
            var removeTargets = new List<ProductModelUnit>();

            foreach (var unit in Units)
            {
                if (unit.ProductID == productId)
                {
                    removeTargets.Add(unit);
                }
            }

            foreach (var unit in removeTargets)
                Units.Remove(unit);

            this.ItemsRemoved(removeTargets);
        }

        ///<summary>>指定の製品idのProductModelUnitが存在するか確認する</summary>
        public bool Contains(string productId) => Units.Any(s => s.ProductID == productId);

        ///<summary>全ProductModelUnitを削除する。</summary>
        public void Clear()
        {
            // Raises a Reset CollectionChanged event, so observers are told about the reset.
            Units.Clear();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        ///<summary>Dispacherを購読状態にする。</summary>
        public void Suscribe(Dispatcher dispatcher) => Dispatcher = dispatcher;

        ///<summary>指定の機器から別の機器へコピーする</summary>
        public void Copy(string sourceProductID, IEnumerable<string> destinationProductIDs, IEnumerable<string> dontCopyDataPath = null)
        {
            foreach (var id in destinationProductIDs)
            {
                // Each destination copies from the source unit; an unknown ID on either side
                // yields null from the indexer.
                this[id].Copy(this[sourceProductID], dontCopyDataPath);
            }
        }

        ///<summary>条件にマッチする値を取得する</summary>
        public bool TryGetMatchValue(string solutionPath, out object value)
        {
            string[] strs = new string[256];
            // strs receives up to 256 parameters, and length is how many were found. The first is
            // the product ID part, and the rest form the parameter path, rejoined with commas.
            int length = StringFormat.GetParameterString(solutionPath, ref strs, 0);

            var productIDPart = strs[0];

            var productIDs = ExtractProductIDs(productIDPart);
            if (productIDs.Count() < 1)
                throw new ArgumentException();

            var parameterPart = string.Join(",", strs.Skip(1).Take(length - 1));

            value = null;
            // The first matching unit sets value, and each later one must be equal to it by
            // Equals, or the method returns false with value still holding the first unit's value.
            // If no unit matches, value stays null and the result is true.
            foreach (var unit in Units)
            {
                if (productIDs.Contains(unit.ProductID))
                {
                    // A null from one unit does not count as a value: the next matching unit's
                    // value replaces it.
                    if (value == null)
                    {
                        value = unit.GetValue(unit.ProductID + "," + parameterPart);
                    }
                    else
                    {
                        if (!value.Equals(unit.GetValue(unit.ProductID + "," + parameterPart)))
                            return false;
                    }
                }
            }

            return true;
        }

        public IEnumerator<ProductModelUnit> GetEnumerator() => Units.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => Units.GetEnumerator();

        ///<summary>パス文字列から機器以下のパラメータを抽出する</summary>
        private string ExtractParameterPart(string path)
        {
            string[] strs = new string[256];
            int length = StringFormat.GetParameterString(path, ref strs, 0);

            return string.Join(",", strs.Skip(1).Take(length - 1));
        }

        ///<summary>製品ID文字列を製品IDに分解する</summary>
        private string[] ExtractProductIDs(string productIDPart)
        {
            var idRegex = new Regex("^ProductID:", RegexOptions.Compiled);
            if (!idRegex.IsMatch(productIDPart))
                throw new ArgumentException();

            // Example: "ProductID:A/B" gives ["A", "B"]; a part without the ProductID: prefix
            // throws ArgumentException.
            return productIDPart.Replace("ProductID:", "").Split('/');
        }

        private void ItemsAdded(ProductModelUnit newItems)
        {
            var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItems);
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        private void ItemsRemoved(IList removedItems)
        {
            var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItems);
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }
    }
}
