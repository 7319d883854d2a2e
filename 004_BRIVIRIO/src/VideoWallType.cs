/*
 * Has the same shape as VideoWallPosition, for the video wall type used in IDK commands. It holds
 * horizontal and vertical values and has an invalid subclass with an error code that prints "--".
 * Display helpers show negative axes as "--", and Parse reads the H: and V: markers that ToString
 * writes.
 */
using System;

namespace BRIVIRIO
{
    ///<summary>IDKコマンド使用の、ビデオウォールタイプを扱うを無効値クラスです。</summary>
    public class InvalidVideoWallType : VideoWallType
    {
        public int ErrorCode { get; protected set; }

        /// <summary>
        /// The -1 values make ToString, HString and VString show "--", even through a base-typed
        /// reference.
        /// </summary>
        public InvalidVideoWallType(int errorCode) : base(-1, -1)
        {
            ErrorCode = errorCode;
        }

        public override string ToString() => "--";
    }

    ///<summary>IDKコマンド使用の、ビデオウォールタイプを扱うクラスです。</summary>
    public class VideoWallType
    {
        ///<summary>横への設定値を取得します。</summary>
        public int Horizontal { get; private set; }

        ///<summary>縦への設定値を取得します。</summary>
        public int Vertical { get; private set; }

        public VideoWallType(int horizontal, int vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        ///<summary>ビデオウォールタイプの文字列表現を返却します。</summary>
        public override string ToString()
        {
            // Either axis being negative hides both values: (2, -1) prints "--", while HString
            // gives "2" and VString gives "--".
            if (Horizontal < 0 || Vertical < 0)
                return "--";

            return $"H:{Horizontal} V:{Vertical}";
        }

        ///<summary>本インスタンスをHへの文字列表現にして返します。</summary>
        public static string HString(VideoWallType type)
        {
            // ビデオウォールタイプのHが無効値だった時は、ビデオウォールタイプのToString()を返す。
            if (type is InvalidVideoWallType) return type.ToString();
            // ビデオウォールタイプのHが有効値の時は、View表示用文字列に変換。
            if (type.Horizontal < 0) return "--";

            return type.Horizontal.ToString();
        }

        ///<summary>本インスタンスをVへの文字列表現にして返します。</summary>
        public static string VString(VideoWallType type)
        {
            // ビデオウォールタイプのVが無効値だった時は、ビデオウォールタイプのToString()を返す。
            if (type is InvalidVideoWallType) return type.ToString();
            // ビデオウォールタイプのVが有効値の時は、View表示用文字列に変換。
            if (type.Vertical < 0) return "--";
            return type.Vertical.ToString();
        }

        ///<summary>IDKコマンドに対応するビデオウォールタイプ文字列から、ビデオウォールタイプクラスに変換します。</summary>
        public static VideoWallType Parse(string text)
        {
            int hPosition;
            var hText = StringFormat.ExtractParameterText(text, "H:", " ");
            // Non-integer text for an axis leaves 0 there, and the result is never the invalid
            // subclass.
            int.TryParse(hText, out hPosition);

            int vPosition;
            var vText = StringFormat.ExtractParameterText(text, "V:");
            int.TryParse(vText, out vPosition);

            return new VideoWallType(hPosition, vPosition);
        }

        public override bool Equals(object obj)
        {
            // Returns false on null or on a different runtime type.
            if (obj == null)
                return false;

            if (obj.GetType() != GetType())
                return false;

            // ErrorCode is ignored, so invalid types with different codes are equal, while a plain
            // VideoWallType (-1, -1) equals neither.
            var target = (VideoWallType)obj;

            if (Horizontal != target.Horizontal)
                return false;
            if (Vertical != target.Vertical)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes: equal types always hash alike, and mirrored pairs such as (1,
            // 4) and (4, 1) share a hash.
            return Horizontal.GetHashCode() ^ Vertical.GetHashCode();
        }
    }
}
