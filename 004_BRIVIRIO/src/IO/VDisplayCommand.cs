namespace BRIVIRIO.IO
{
    /// <summary>
    /// VDisplayCommandクラス。
    /// </summary>
    public class VDisplayCommand
    {
        #region 基本関数

        #region VDisplayで利用できるコマンド作成関数

        /// <summary>
        /// Vertical Display設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value is unboxed to int.
            var verticalDisplay
                = (int)unit.GetValue(path);

            return CreateSetCommand(number, verticalDisplay);
        }
        /// <summary>
        /// Vertical Display設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int vDisplay)
        {
            // Number 1 with 1080 gives "@SVD,1,1080".
            return string.Join(",", "@SVD", number, vDisplay);
        }


        /// <summary>
        /// Vertical Display取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            // The model argument is not read.
            return "@GVD";
        }
        /// <summary>
        /// VDisplay取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // This reads for one number.
            return string.Join(",", "@GVD", number);
        }

        #endregion // VDisplayで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
