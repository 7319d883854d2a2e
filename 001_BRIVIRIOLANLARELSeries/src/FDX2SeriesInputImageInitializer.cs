namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2シリーズのINPUT IMAGEリストの初期化クラスです。
    /// </summary>
    public class FDX2SeriesInputImageInitializer : FDX2SeriesMenuSettingsInitializer
    {
        #region コンストラクタ
        /// <summary>
        /// [FDX2SeriesInputImageInitializerクラス]の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="updaterCreator">更新クラス生成</param>
        public FDX2SeriesInputImageInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator)
        {
        }
        #endregion

        #region 初期化の実装
        /// <summary>
        /// 初期化を実行します。
        /// </summary>
        /// <param name="productID">製品ID</param>
        /// <param name="number">番号</param>
        /// <returns>
        /// 成否
        /// </returns>
        public override bool Initialize(string productID, int number)
        {
            // Only the input aspect is reset, so other INPUT IMAGE settings on this entry keep
            // their values after a delete.
            if (!InitializeInputAspect(productID, number))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 入力アスペクトの初期化を実行します。
        /// </summary>
        /// <param name="productID">製品ID</param>
        /// <param name="number">番号</param>
        /// <returns>
        /// 成否
        /// </returns>
        public bool InitializeInputAspect(string productID, int number)
        {
            // The key names the menu and then the item, separated by a comma; the base class
            // resets this one setting for the product and entry number.
            return InitializeSetting(productID, number, "INPUT_IMAGE,INPUT_ASPECT");
        }
        #endregion
    }
}
