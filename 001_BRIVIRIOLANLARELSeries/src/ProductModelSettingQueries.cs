/*
 * Seven FDX2-series query classes pass a fixed key, a list of menu paths and a get-command factory
 * to the ProductModelSettingQuery base constructor. Apart from those strings and the command type,
 * the classes are the same. Their UpdateValueAllFromUnit overrides read the unit's output count
 * and ask the base to refresh the setting for output numbers 1 through that count, stopping at the
 * first failure. Five of the classes also look up cached values for a group of display units under
 * two menu paths, and the second path is read only when the first one matched. InitKey always
 * equals the first menu path, and every factory casts the first element of its argument array to
 * int.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2系製品の出力映像の位置とサイズの情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesOutputPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesOutputPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDの列挙から値を取得します。
        /// </summary>
        /// <param name="unitIDs">表示器に属していた製品IDの列挙の値</param>
        /// <param name="number">取得する番号</param>
        /// <param name="value">取得された値</param>
        /// <returns>値を取得し設定できた場合は真、そうでない場合は偽</returns>
        public virtual bool TryGeTValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
        {
            // The key joins the product-ID part built from the whole unit group, a comma, and the
            // first menu path extended by the output number. For number 3 the path part is
            // CreatePath("OUTPUT_IMAGE,IMAGE_POSITION", "3"), so one display group yields a
            // separate key for each output number.
            var key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
            var result = ProductModelUnits.TryGetMatchValue(key, out value);
            // A miss on the first path ends the lookup at once and the second path is never
            // consulted; value then keeps whatever TryGetMatchValue assigned to the out argument.
            if (result == false)
                return false;

            // The key is rebuilt from scratch, calling ToProductIDsPartInFDX2Series again, so
            // unitIDs is enumerated a second time and must yield the same items on each pass for
            // both keys to name the same group.
            key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[1], number.ToString());
            // This out argument replaces the value stored by the first lookup. On success the
            // caller receives the IMAGE_SIZE entry, and the IMAGE_POSITION lookup only serves as a
            // presence check.
            result = ProductModelUnits.TryGetMatchValue(key, out value);
            return result;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // Output() on the product model gives the number of outputs the unit has; it is called
            // again on every loop pass rather than cached.
            var unit = ProductModelUnits[productID].ProductModel;
            // Output numbers start at 1 and the bound is inclusive. When Output() returns 4 the
            // loop updates outputs 1, 2, 3 and 4. When it returns 0 or less the body never runs
            // and the method reports true.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // The first failing output aborts the walk. If output 2 of 4 fails, output 1 stays
                // refreshed, outputs 3 and 4 are skipped, and false comes back, so false can mean
                // a partial update.
                if (result == false)
                    return false;
            }

            // Reached only when every output from 1 to the count succeeded, or when there were no
            // outputs at all.
            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,IMAGE_POSITION";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "OUTPUT_IMAGE,IMAGE_POSITION",
            "OUTPUT_IMAGE,IMAGE_SIZE",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => VideoWallZoomAndPositionCommand.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品の出力映像の位置とサイズの2の情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesOutputPosition2ProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesOutputPosition2ProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDの列挙から値を取得します。
        /// </summary>
        /// <param name="unitIDs">表示器に属していた製品IDの列挙の値</param>
        /// <param name="number">取得する番号</param>
        /// <param name="value">取得された値</param>
        /// <returns>値を取得し設定できた場合は真、そうでない場合は偽</returns>
        public virtual bool TryGeTValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
        {
            // InitKey and both menu paths are identical to
            // FDX2SeriesOutputPositionProductModelSettingQuery, so this method builds the same
            // keys as that class; only the command factory, VideoWallZoomAndPositionCommand2, sets
            // the two classes apart.
            var key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
            var result = ProductModelUnits.TryGetMatchValue(key, out value);
            // Without a match on the IMAGE_POSITION path the method returns false before any size
            // lookup.
            if (result == false)
                return false;

            key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[1], number.ToString());
            // The value fetched for IMAGE_POSITION is overwritten here, so on success value holds
            // the IMAGE_SIZE entry for the given number.
            result = ProductModelUnits.TryGetMatchValue(key, out value);
            return result;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var unit = ProductModelUnits[productID].ProductModel;
            // Outputs are walked from 1 up to and including Output(). A model reporting 2 outputs
            // yields exactly two UpdateValueFromUnit calls, with 1 and then 2.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // Returning on the first false leaves earlier outputs updated and later ones
                // untouched.
                if (result == false)
                    return false;
            }

            // True here covers both a full run over all outputs and a model whose output count is
            // zero or negative.
            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,IMAGE_POSITION";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "OUTPUT_IMAGE,IMAGE_POSITION",
            "OUTPUT_IMAGE,IMAGE_SIZE",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => VideoWallZoomAndPositionCommand2.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品のウィンドウサイズと位置の情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesWindowSizeAndPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowSizeAndPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDの列挙から値を取得します。
        /// </summary>
        /// <param name="unitIDs">表示器に属していた製品IDの列挙の値</param>
        /// <param name="number">取得する番号</param>
        /// <param name="value">取得された値</param>
        /// <returns>値を取得し設定できた場合は真、そうでない場合は偽</returns>
        public virtual bool TryGeTValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
        {
            // MenuPathes[0] is MULTI_WINDOW,WINDOW_SIZE here, so the size entry for this number
            // decides whether the lookup continues.
            var key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
            var result = ProductModelUnits.TryGetMatchValue(key, out value);
            // A missing window size stops the lookup, even if a position entry exists for the same
            // key prefix.
            if (result == false)
                return false;

            key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[1], number.ToString());
            // The WINDOW_POSITION entry is what value carries back on success; the size value read
            // before is discarded.
            result = ProductModelUnits.TryGetMatchValue(key, out value);
            return result;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var unit = ProductModelUnits[productID].ProductModel;
            // The update runs for numbers 1 through Output(), the same range and order as the
            // other queries in this file, and ends early on failure.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // A false from any number stops the loop, so numbers after it are not refreshed in
                // this call.
                if (result == false)
                    return false;
            }

            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "MULTI_WINDOW,WINDOW_SIZE",
            "MULTI_WINDOW,WINDOW_POSITION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowPositionAndSizeCommand.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品の画像開始ポイントと画像サイズの情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesWindowImageSizeAndPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowImageSizeAndPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDの列挙から値を取得します。
        /// </summary>
        /// <param name="unitIDs">表示器に属していた製品IDの列挙の値</param>
        /// <param name="number">取得する番号</param>
        /// <param name="value">取得された値</param>
        /// <returns>値を取得し設定できた場合は真、そうでない場合は偽</returns>
        public virtual bool TryGeTValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
        {
            // Here the gate is MULTI_WINDOW,IMAGE_SIZE and the value handed back comes from
            // MULTI_WINDOW,IMAGE_POSITION. The order is the reverse of the output-position
            // queries, where position is checked first and size is returned.
            var key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
            var result = ProductModelUnits.TryGetMatchValue(key, out value);
            // Returns false when no image-size entry matches the key for this unit group and
            // number.
            if (result == false)
                return false;

            key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[1], number.ToString());
            // Overwrites value with the image-position entry; the result of this second lookup
            // alone decides the return value.
            result = ProductModelUnits.TryGetMatchValue(key, out value);
            return result;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var unit = ProductModelUnits[productID].ProductModel;
            // Each number from 1 to Output() inclusive is refreshed in turn; with Output()
            // returning 3, calls are made for 1, 2 and 3.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // Stops at the first number whose refresh fails and reports false.
                if (result == false)
                    return false;
            }

            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,IMAGE_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "MULTI_WINDOW,IMAGE_SIZE",
            "MULTI_WINDOW,IMAGE_POSITION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowImagePositionAndImageSizeCommand.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品の出力解像度に関する情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesOutputResolutionProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesOutputResolutionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // With a single menu path (OUTPUT_IMAGE,RESOLUTION), this class has no two-path
            // lookup, and the output loop is its only logic.
            var unit = ProductModelUnits[productID].ProductModel;
            // Numbers run 1-based to Output() inclusive; a zero count skips the loop and returns
            // true.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // A failed refresh for one output number ends the method with false, leaving later
                // outputs unrefreshed.
                if (result == false)
                    return false;
            }

            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,RESOLUTION";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "OUTPUT_IMAGE,RESOLUTION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => OutputResolutionCommand.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品でテストパターンに関する情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesTestPatternProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesTestPatternProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // Like the resolution query, this class has only the OUTPUT_IMAGE,TEST_PATTERN path,
            // so refreshing every output is all it adds to the base.
            var unit = ProductModelUnits[productID].ProductModel;
            // Walks outputs 1 through Output(), re-reading the count on each pass.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // Returns false on the first output whose test-pattern refresh fails; outputs
                // before it keep their new values.
                if (result == false)
                    return false;
            }

            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,TEST_PATTERN";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "OUTPUT_IMAGE,TEST_PATTERN",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => TestPatternCommand.CreateGetCommand((int)s[0]);

        #endregion
    }

    /// <summary>
    /// FDX2系製品のビデオウォールの種類と位置の情報を取得する製品モデルセッティングクエリです。
    /// </summary>
    internal class FDX2SeriesVideoWallTypeAndPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="productModelUnits">製品モデルユニットのグループ</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesVideoWallTypeAndPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients)
        {
        }

        #region プロパティ

        /// <summary>
        /// 製品IDの列挙から値を取得します。
        /// </summary>
        /// <param name="unitIDs">表示器に属していた製品IDの列挙の値</param>
        /// <param name="number">取得する番号</param>
        /// <param name="value">取得された値</param>
        /// <returns>値を取得し設定できた場合は真、そうでない場合は偽</returns>
        public bool TryGetValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
        {
            // Unlike the four TryGeTValue methods, this lookup is named TryGetValue and is not
            // virtual, so a subclass cannot override it. The key is built the same way, from the
            // unit group's product-ID part and the numbered VIDEO_WALL_TYPE path.
            var key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
            var result = ProductModelUnits.TryGetMatchValue(key, out value);
            // No video-wall type entry for this group and number means false, and the position
            // path is not read.
            if (result == false)
                return false;

            key = unitIDs.ToProductIDsPartInFDX2Series() + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[1], number.ToString());
            // On success value holds the VIDEO_WALL_POSITION entry; the type value found first
            // only acted as a gate.
            result = ProductModelUnits.TryGetMatchValue(key, out value);
            return result;
        }

        /// <summary>
        /// 製品IDから値を取得し、値を更新します。
        /// </summary>
        /// <param name="productID">使用する製品ID</param>
        /// <returns>値を更新できた場合は真、そうでない場合は偽</returns>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var unit = ProductModelUnits[productID].ProductModel;
            // Output numbers 1 through Output() inclusive are refreshed in order; with 2 outputs,
            // UpdateValueFromUnit runs for 1 and then 2.
            for (int i = 1; i <= unit.Output(); i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // The first failure ends the walk with false, so a caller cannot tell from the
                // result how many outputs were refreshed.
                if (result == false)
                    return false;
            }

            // True after all outputs succeeded, or when the model reports no outputs.
            return true;
        }

        #endregion

        #region 静的プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_IMAGE,VIDEO_WALL_TYPE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "OUTPUT_IMAGE,VIDEO_WALL_TYPE",
            "OUTPUT_IMAGE,VIDEO_WALL_POSITION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => VideoWallTypeAndPositionCommand.CreateGetCommand((int)s[0]);

        #endregion
    }
}
