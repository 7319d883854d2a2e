/*
 * Maps each of the four Rotate values to its degree label, "0°" through "270°", for display in a
 * cell; OutputRotate.Parse reads the same labels back.
 */
namespace BRIVIRIO
{
    public static class RotateExtension
    {
        /// <summary>
        /// 回転の列挙体からセルの文字列に変換する。
        /// </summary>
        /// <param name="rotate"></param>
        /// <returns>セルの文字列</returns>
        public static string ToCellString(this Rotate rotate)
        {
            switch (rotate)
            {
                case Rotate.Deg0:
                    return "0°";
                case Rotate.Deg90:
                    return "90°";
                case Rotate.Deg180:
                    return "180°";
                case Rotate.Deg270:
                    return "270°";
                default:
                    // Values outside the four defined members throw ArgumentException.
                    throw new System.ArgumentException();
            }
        }
    }
}
