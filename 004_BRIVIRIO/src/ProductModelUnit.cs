/*
 * Holds one device's settings as a tree of StoreNodes under a root named by the product ID, and
 * offers per-path value lookups, default-value hooks and change handlers. Writes go through the
 * Dispatcher: Copy and SpecifiedCopy read values from another unit and dispatch them as APIData
 * for this unit's paths. Subscribe must run before any copy, since it is the only place Dispatcher
 * is set, and it also subscribes the node tree to that dispatcher.
 */
using System;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO
{
    ///<summary>管理ドメインの機器データを扱います。</summary>
    public class ProductModelUnit
    {
        ///<summary>製品IDを取得する。</summary>
        public string ProductID { get; private set; }

        ///<summary>製品モデルを取得する。</summary>
        public ProductModel ProductModel { get; private set; }

        ///<summary>管理対象バージョンを取得、設定する。</summary>
        public string Version { get; private set; } = "1.00.00";

        private Dispatcher Dispatcher { get; set; }

        private StoreNode Store { get; set; }

        ///<summary>指定のモデルで初期化する。</summary>
        public ProductModelUnit(string id, ProductModel productModel, StoreNodeCollection nodes, string version = "1.00.00")
        {
            ProductID = id;
            ProductModel = productModel;
            // The root node carries only the product ID and the given nodes become its children,
            // so full paths start with the ID, as IsDontCopyPath assumes.
            Store = new StoreNode(id, null, null, null, null, null);
            Store.Nodes.AddRange(nodes);
            Version = version;
        }

        ///<summary>指定の機器のデータをコピーする</summary>
        public void Copy(ProductModelUnit unit, IEnumerable<string> dontCopyDataPathes = null)
        {
            foreach (var copyPath in Store.GetPathes())
            {
                Console.WriteLine("CopyPath?:" + copyPath);
                // The root path itself, equal to the product ID, has nothing to copy.
                if (copyPath == ProductID)
                    continue;

                // destinationPath holds the same path rebased onto the source unit's product ID,
                // and the value is read from there.
                var destinationPath = BRIVIRIOAsidePath.CreateAnothrProductPath(copyPath, unit.ProductID);

                if (IsDontCopyPath(dontCopyDataPathes, copyPath))
                    continue;

                Console.WriteLine("CopyPath!!!:" + copyPath + "SourcePath!!!" + destinationPath);
                var value = unit.GetValue(destinationPath);

                // Null values are skipped, so a path with no value in the source leaves this unit
                // unchanged; the dispatched data targets copyPath, this unit's own path.
                if (value != null)
                {
                    var apiData = new APIData(copyPath, value);
                    Dispatcher.Dispatch(apiData);
                }
            }
        }

        ///<summary>指定の機器のデータをコピーする</summary>
        public void SpecifiedCopy(ProductModelUnit unit, IEnumerable<string> copyDataPathes = null)
        {
            // No exclusion check is made here: only the given full paths of this unit are copied,
            // and the list must not be null because it is enumerated directly.
            foreach (var copyPath in copyDataPathes)
            {
                var destinationPath = BRIVIRIOAsidePath.CreateAnothrProductPath(copyPath, unit.ProductID);

                var value = unit.GetValue(destinationPath);

                if (value != null)
                {
                    var apiData = new APIData(copyPath, value);
                    Dispatcher.Dispatch(apiData);
                }
            }
        }

        ///<summary>指定のパスに値変更イベントハンドラーを登録する</summary>
        public void Register(string fullPath, EventHandler callback)
        {
            // Register and Remove both throw KeyNotFoundException for an unknown path rather than
            // ignoring it.
            var node = Store.Nodes.FindNode(fullPath);

            if (node == null)
                throw new System.Collections.Generic.KeyNotFoundException();

            node.ValueChanged += callback;
        }

        ///<summary>指定のパスの値変更イベントハンドラーを解除する</summary>
        public void Remove(string fullPath, EventHandler callback)
        {
            var node = Store.Nodes.FindNode(fullPath);

            if (node == null)
                throw new System.Collections.Generic.KeyNotFoundException();

            node.ValueChanged -= callback;
        }

        ///<summary>BRIVIRIOApplication.Initializerにサブスクライブする</summary>
        public void Subscribe(Dispatcher initDispatcher)
        {
            Dispatcher = initDispatcher;
            Store.Nodes.Subscribe(Dispatcher);
        }

        ///<summary>指定のパスから値を取得する</summary>
        public object GetValue(string fullPath) => Store.Nodes.GetValue(fullPath);

        ///<summary>指定のパスからデフォルト値を取得する</summary>
        public object GetDefaultValue(string fullPath) => Store.Nodes.GetDefaultValue(fullPath);

        ///<summary>指定のパスを初期値にする</summary>
        public void InitializeToValue(string fullPath) => Store.Nodes.InitializeToValue(fullPath);

        ///<summary>指定のパスのデフォルトの計算に使用するメソッドを設定する</summary>
        public virtual void SetDefaultFunc(string fullPath, Func<object> defaultFunc)
        {
            // The node must already exist under the root; the factory relies on this when it sets
            // defaults for numbered paths.
            var node = Store.Nodes.FindNode(fullPath);

            if (node == null)
                throw new System.Collections.Generic.KeyNotFoundException();

            node.SetDefaultFunc(fullPath, defaultFunc);
        }

        ///<summary>指定したパスがコピーの対象外であるか</summary>
        private bool IsDontCopyPath(IEnumerable<string> dontCopyDataPathes, string path)
        {
            // A null exclusion list excludes nothing.
            if (dontCopyDataPathes == null)
                return false;

            foreach (var taregetPath in dontCopyDataPathes)
            {
                Console.WriteLine("DontCopyPathTarget:" + taregetPath);
                // The target is prefixed with this unit's ID and the comparisons add a comma, so
                // for ID P1 and target AUDIO the path P1,AUDIO2 is not excluded.
                var dontCopyPath = $"{ProductID},{taregetPath}";
                // A path is excluded when it is "productID,target", a child of it, or any parent
                // path such as "productID,AUDIO", compared segment by segment.
                if (path == dontCopyPath
                    || path.StartsWith(dontCopyPath + ",", StringComparison.Ordinal)
                    || dontCopyPath.StartsWith(path + ",", StringComparison.Ordinal))
                {
                    Console.WriteLine("DontCopyPath!!!!!!!!!!:" + path);
                    return true;
                }
            }
            return false;
        }
    }
}
