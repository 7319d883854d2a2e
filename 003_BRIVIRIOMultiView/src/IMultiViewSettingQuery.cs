using System.Drawing ;

namespace BRIVIRIO.MultiView 
{
    /// <summary>
    /// MultiView設定参照インターフェース<para></para>
    /// </summary>
    public interface IMultiViewSettingQuery
    {

        /// <summary>
        /// ウィンドウ位置X取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ位置X</returns>
        int GetWindowHPosition(int windowNumber);

        /// <summary>
        /// ウィンドウ位置Y取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ位置Y</returns>
        int GetWindowVPosition(int windowNumber);


        /// <summary>
        /// ウィンドウ高さ取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ高さ</returns>
        int GetWindowHeight(int windowNumber);

        /// <summary>
        /// ウィンドウ幅取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ幅</returns>
        int GetWindowWidth(int windowNumber);


        /// <summary>
        /// ウィンドウ最大サイズ(高さ)を取得
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ最大サイズ(高さ)</returns>
        int GetMaximumWindowHeight(int windowNumber);


        /// <summary>
        /// ウィンドウ最大サイズ(幅)を取得
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ最大サイズ(幅)</returns>
        int GetMaximumWindowWidth(int windowNumber);


        /// <summary>
        /// ウィンドウ最小サイズ(幅:縦長の時はDBに入っている高さ)を取得
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ最小サイズ(幅)</returns>
        int GetMinimumWindowWidth(int windowNumber);

        /// <summary>
        /// ウィンドウ最小サイズ(縦長の時は高さ)を取得
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウ最小サイズ(縦長の時は高さ)</returns>
        int GetMinimumWindowHeight(int windowNumber);

        /// <summary>
        /// 映像入力チャンネル取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>映像入力チャンネル</returns>
        int GetVideoInputChannel(int windowNumber);

        /// <summary>
        /// 音声入力チャンネル取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>音声入力チャンネル</returns>
        int GetAudioInputChannel(int windowNumber);

        /// <summary>
        /// 配置タイプ取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>表示/非表示Flag</returns>
        int GetWindowInvisible(int windowNumber);

        /// <summary>
        /// ウィンドウNoSignalイメージ取得
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>ウィンドウNoSignalイメージ</returns>
        int GetWindowNoSignalImage(int windowNumber);

        /// <summary>
        /// ウィンドウ優先順取得<para></para>
        /// </summary>
        /// <param name="windowNumber">Window番号</param>
        /// <returns>Z-Order</returns>
        int GetWindowPriority(int windowNumber);

        /// <summary>
        /// 出力水平ピクセル数取得
        /// </summary>
        /// <param name="outputNumber">出力番号</param>
        /// <returns>出力水平ピクセル数</returns>
        int GetOutputHPixel(int outputNumber);

        /// <summary>
        /// 出力垂直ピクセル数取得
        /// </summary>
        /// <param name="outputNumber">出力番号</param>
        /// <returns>出力垂直ピクセル数</returns>
        int GetOutputVPixel(int outputNumber);

        /// <summary>
        /// 出力バックグランドカラー取得<para></para>
        /// </summary>
        /// <param name="outputNumber">出力番号</param>
        /// <returns>出力BackColor</returns>
        Color GetOutputBackColor(int outputNumber);

    }
}
