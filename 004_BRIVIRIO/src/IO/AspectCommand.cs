/*
 * Builds the set and query command strings for the input aspect setting. The Create that takes
 * only a unit builds its own path through BRIVIRIOAsidePath from the unit's product ID. The
 * path-based Create reads a path the caller chooses and adds a number field through
 * CreateSetCommand. Both the set and the query come in an unnumbered and a numbered form.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// AspectCommandクラス。
    /// </summary>
    public static class AspectCommand
    {
        #region 基本関数

        #region Aspectで利用できるコマンド作成関数

        /// <summary>
        /// Input Aspect設定コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(ProductModelUnit unit)
        {
            // The menu item is InputTimingMenu.InputAspect and the last argument is fixed at 1, so
            // for a given product ID this form always reads the same entry.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, InputTimingMenu.InputAspect, 1);
            var inputAspect = (int)unit.GetValue(path);

            // No number field is written here, so a stored value of 3 gives "@SAP,3".
            return "@SAP," + inputAspect;
        }
        /// <summary>
        /// AspectSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputAspect = (int)unit.GetValue(path);

            return CreateSetCommand(number, inputAspect);
        }
        /// <summary>
        /// SetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int inputAspect)
        {
            return "@SAP," + inputAspect;
        }
        /// <summary>
        /// AspectSetCommand コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateSetCommand(int number, int inputAspect)
        {
            // Number 1 with aspect 2 gives "@SAP,1,2", while the one-argument overload above gives
            // "@SAP,2".
            return string.Join(",", "@SAP", number, inputAspect);
        }
        /// <summary>
        /// Input Aspect取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GAP";
        }
        /// <summary>
        /// Input Aspect取得コマンドを作成します。
        /// </summary>
        /// <returns></returns>
        public static string CreateGetCommand(int number)
        {
            // Number 4 gives "@GAP,4". The overload above returns the query with no number.
            return string.Join(",", "@GAP", number);
        }

        #endregion // Aspectで利用できるコマンド作成関数

        #endregion // 基本関数
    }
}
