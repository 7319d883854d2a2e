/*
 * Builds the set and query strings for input gamma. The Create that takes only a unit reads the
 * entry that BRIVIRIOAsidePath makes for InputTimingMenu.InputGamma with index 1, and writes it
 * without a number. The path-based Create reads a path the caller chooses and goes through the
 * numbered CreateSetCommand. The query is the bare form only.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// InputGammaCommandクラス。
    /// </summary>
    public static class InputGammaCommand
    {
        #region 基本関数

        #region InputGammaで利用できるコマンド作成関数

        /// <summary>
        /// Input Gamma設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item and the index are fixed, so for a given product ID the same entry is
            // read each time.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputGamma, 1);
            var inputGamma = (int)unit.GetValue(path);

            // A stored value of 2 gives "@SGM,2".
            return "@SGM," + inputGamma;
        }
        /// <summary>
        /// GammaSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value at path must allow a cast to int.
            var inputGamma = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputGamma);
        }
        /// <summary>
        /// SetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputGamma)
        {
            // No number field is written here, so 2 gives "@SGM,2".
            return "@SGM," + inputGamma;
        }
        /// <summary>
        /// GammaSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputGamma)
        {
            // Number 1 with gamma 2 gives "@SGM,1,2".
            return string.Join(",", "@SGM", number, inputGamma);
        }
        /// <summary>
        /// Input GAMMA取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GGM";
        }

        #endregion // InputGammaで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
