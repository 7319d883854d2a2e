/*
 * Gives each resolution type the text shown in the resolution combo box.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public static class ResolutionTypeExtension2
    {
        /// <summary>
        /// 解像度コンボボックスに表示する文字列。解像度の表示IDと同じ。
        /// </summary>
        public static string ToComboboxText(this ResolutionType type)
        {
            return type.ToID();
        }
    }
}
