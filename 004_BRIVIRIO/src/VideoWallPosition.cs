/*
 * Represents a video wall position as horizontal and vertical values with value equality. A
 * subclass for invalid positions carries an error code and displays as "--". HString, VString and
 * ToString turn positions into display text, showing negative values as "--", and Parse reads the
 * same H: and V: markers that ToString writes.
 */
using System;

namespace BRIVIRIO
{
    ///<summary>無効なビデオウォールポジションを扱うためのクラスです。</summary>
    public class InvalidVideoWallPosition : VideoWallPosition
    {
        ///<summary>エラーコードを取得します。</summary>
        public int ErrorCode { get; protected set; }

        /// <summary>
        /// Both axes are set to -1, so even code that ignores the subclass sees negative values and
        /// prints "--".
        /// </summary>
        public InvalidVideoWallPosition(int errorCode) : base(-1, -1)
        {
            ErrorCode = errorCode;
        }

        public override string ToString() => "--";
    }

    ///<summary>ビデオウォールの設定位置を扱うためのクラスです。</summary>
    public class VideoWallPosition
    {
        ///<summary>横への設定値を取得します。</summary>
        public int Horizontal { get; private set; }

        ///<summary>縦への設定値を取得します。</summary>
        public int Vertical { get; private set; }

        public VideoWallPosition(int horizontal, int vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public override bool Equals(object obj)
        {
            // Returns false on null or on a different runtime type. A base
            // position compared with an InvalidVideoWallPosition is therefore not equal.
            if (obj == null)
                return false;
            if (obj.GetType() != GetType())
                return false;

            // ErrorCode is not compared, so two invalid positions with different error codes are
            // equal.
            var target = (VideoWallPosition)obj;

            if (Horizontal != target.Horizontal)
                return false;
            if (Vertical != target.Vertical)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, because equal positions have equal fields; mirrored pairs
            // such as (2, 3) and (3, 2) still share a hash.
            return Horizontal.GetHashCode() ^ Vertical.GetHashCode();
        }

        ///<summary>空のインスタンスを取得します。</summary>
        public static VideoWallPosition Empty => new VideoWallPosition(0, 0);

        ///<summary>本インスタンスを文字列表現にして返します。</summary>
        public override string ToString()
        {
            // Zero is not negative, so Empty prints "H:0 V:0" rather than "--".
            if (Horizontal < 0 || Vertical < 0)
                return "--";

            return $"H:{Horizontal} V:{Vertical}";
        }

        ///<summary>本インスタンスをHへの文字列表現にして返します。</summary>
        public static string HString(VideoWallPosition position)
        {
            // ビデオウォールポジションが無効値だった時は、ビデオウォールポジションのToString()を返す。
            if (position is InvalidVideoWallPosition) return position.ToString();
            // ビデオウォールポジションのHが有効値の時は、View表示用文字列に変換。
            if (position.Horizontal < 0) return "--";

            return position.Horizontal.ToString();
        }

        ///<summary>本インスタンスをVへの文字列表現にして返します。</summary>
        public static string VString(VideoWallPosition position)
        {
            // ビデオウォールポジションが無効値だった時は、ビデオウォールポジションのToString()を返す。
            if (position is InvalidVideoWallPosition) return position.ToString();
            // ビデオウォールポジションのVが有効値の時は、View表示用文字列に変換。
            if (position.Vertical < 0) return "--";
            return position.Vertical.ToString();
        }

        public static VideoWallPosition Parse(string text)
        {
            int hPosition;
            var hText = StringFormat.ExtractParameterText(text, "H:", " ");
            // TryParse leaves 0 when the text is not an integer, so a non-numeric part gives 0 for
            // that axis instead of an error.
            int.TryParse(hText, out hPosition);

            int vPosition;
            var vText = StringFormat.ExtractParameterText(text, "V:");
            int.TryParse(vText, out vPosition);

            // Parse always returns a plain VideoWallPosition, never the invalid subclass.
            return new VideoWallPosition(hPosition, vPosition);
        }
    }
}
