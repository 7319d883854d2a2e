using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX-2x00J 설정을 위한 Path
    /// </summary>
    public static class FDX2SeriesPath
    {
        /// <summary>
        /// FDX-2xJ 설정을 위한 Path를 생성한다.
        /// </summary>
        /// <param name="productID">Product ID</param>
        /// <param name="outputCannel">Output Channel 숫자</param>
        /// <returns>FDX-2xJ의 설정을 위한 Path</returns>
        public static string CreatePath(string productID , int outputCannel)
        {
            // For example, "P1" and 3 give "P1,3". A productID that contains a comma cannot be
            // split back correctly.
            return string.Join("," , productID , outputCannel);
        }

        /// <summary>
        /// FDX-2xJ의 Path에서 Product ID를 추출한다.
        /// </summary>
        /// <param name="fdxSeriesPath">[product id,output channel]의 형태의 문자열</param>
        /// <returns>Product ID</returns>
        public static string ExtractProductID(string fdxSeriesPath)
        {
            // Returns everything before the first comma, or the whole string if there is no comma.
            // A null path throws NullReferenceException.
            return fdxSeriesPath.Split(',').First();
        }

        /// <summary>
        /// FDX-2x00J의 Path에서 Output Channel을 추출한다.
        /// </summary>
        /// <param name="fdxSeriesPath">[product id,output channel]의 형태의 문자열</param>
        /// <returns>Output Channel</returns>
        public static int ExtractOutputChannel(string fdxSeriesPath)
        {
            // Takes the second comma-separated field, so "P1,3" gives 3. A path with no comma
            // throws IndexOutOfRangeException, and a non-numeric field throws FormatException.
            return int.Parse(fdxSeriesPath.Split(',').ToArray()[1]);
        }
    } 
}
