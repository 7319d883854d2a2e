/*
 * Turns a Mirror value into the text shown in a cell, using the localized Off and On resource
 * strings; OutputMirror.Parse reads them back.
 */
namespace BRIVIRIO
{
    public static class MirrorExtensiton
    {
        /// <summary>
        /// ミラーの列挙体からセルの文字列に変換する。
        /// </summary>
        /// <param name="mirror"></param>
        /// <returns>セルの文字列</returns>
        public static string ToCellString(this Mirror mirror)
        {
            switch (mirror)
            {
                case Mirror.Off:
                    return Properties.Resources.Off;
                case Mirror.On:
                    return Properties.Resources.On;
                default:
                    // Any other value, such as an integer cast to Mirror, throws
                    // ArgumentException.
                    throw new System.ArgumentException();
            }
        }
    }
}
