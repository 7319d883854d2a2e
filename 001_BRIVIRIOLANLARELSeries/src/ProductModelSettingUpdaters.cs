using System;
using System.Collections.Generic;
using BRIVIRIO.IO;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// FDX2系製品の3G-SDIデュアルストリームの情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2Series3GSDIDualStreamProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2Series3GSDIDualStreamProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "INPUT_SETTINGS,_3G-SDI_DUAL_STREAM";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "INPUT_SETTINGS,_3G-SDI_DUAL_STREAM" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => _3GSDIDualStreamCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { _3GSDIDualStream.GetDefaultValue() };
    }

    /// <summary>
    /// FDX2系製品のSDI入力モードモデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesSDIInputModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesSDIInputModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "INPUT_SETTINGS,SDI_INPUT_MODE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "INPUT_SETTINGS,SDI_INPUT_MODE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => SDIInputModeCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のSDI色空間変換モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesSDIFormatConvProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesSDIFormatConvProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV.";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV." };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => SDIColorSpaceConvCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のSDI出力オーディオグループモデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesSDIOutputAudioGroupProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesSDIOutputAudioGroupProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => SDIOutputAudioGroupCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のオーディオの出力先の選択モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesAudioOutputSelectProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesAudioOutputSelectProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => AudioOutSelectCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のSDI出力モードモデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesSDIOutputModeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesSDIOutputModeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "OUTPUT_SETTINGS,SDI_OUTPUT_MODE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "OUTPUT_SETTINGS,SDI_OUTPUT_MODE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => SDIOutputModeCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のビデオウォールにおけるウィンドウのサイズと位置の情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowSizeAndWindowPositionProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowSizeAndWindowPositionProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "MULTI_WINDOW,WINDOW_SIZE",
            "MULTI_WINDOW,WINDOW_POSITION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowPositionAndSizeCommand.CreateSetCommand((int)s[0], (VideoSize)s[1], (VideoPosition)s[2]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { VideoSize.Empty, VideoPosition.Empty };
    }

    /// <summary>
    /// FDX2系製品のビデオウォールにおけるウィンドウイメージサイズと画像開始ポイントの情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowImageSizeAndWindowImagePositionProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowImageSizeAndWindowImagePositionProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,IMAGE_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>()
        {
            "MULTI_WINDOW,IMAGE_SIZE",
            "MULTI_WINDOW,IMAGE_POSITION",
        };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowImagePositionAndImageSizeCommand.CreateSetCommand((int)s[0], (VideoSize)s[1], (VideoPosition)s[2]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { VideoSize.Empty, VideoPosition.Empty };
    }

    /// <summary>
    /// FDX2系製品のビデオウォールにおけるウィンドウの背景色の情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowBackgroundColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowBackgroundColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,BACKGROUND_COLOR";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,BACKGROUND_COLOR" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowBackgroundColorCommand.CreateSetCommand((int)s[0], (RGBColor)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { RGBColor.CreateDefault() };
    }

    /// <summary>
    /// FDX2系製品のウィンドウの優先順位の情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowPriorityProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowPriorityProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        #region プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_PRIORITY";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,WINDOW_PRIORITY" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowPriorityCommand.CreateSendCommand((int)s[0], (WindowPriorityGroup)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { null };

        #endregion
    }

    /// <summary>
    /// FDX2系製品のウィンドウの切り替え効果の情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowSwitchingEffectProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowSwitchingEffectProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        #region プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,VIDEO_SWITCHING_EFFECT";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,VIDEO_SWITCHING_EFFECT" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowVideoSwitchingEffectCommand.CreateSetCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { null };

        #endregion
    }

    /// <summary>
    /// FDX2系製品のウィンドウの表示の切り替えの情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesWindowInvisibleProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesWindowInvisibleProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        #region プロパティ

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,WINDOW_ENABLE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,WINDOW_ENABLE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowInvisibleCommand.CreateSendCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };

        #endregion
    }

    /// <summary>
    /// FDX2系製品のビデオウォールにおけるテキストオーバーレイの位置の情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesOverlayTextPositionProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesOverlayTextPositionProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,OVERLAY_TEXT_POSITION";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,OVERLAY_TEXT_POSITION" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => OverlayTextPositionCommand.CreateSetCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のビデオウォールにおけるテキストオーバーレイのサイズの情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesOverlayTextSizeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesOverlayTextSizeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,OVERLAY_TEXT_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,OVERLAY_TEXT_SIZE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => OverlayTextSizeCommand.CreateSetCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のウィンドウの枠のサイズに関する情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesBorderSizeProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesBorderSizeProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,BORDER_SIZE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,BORDER_SIZE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowFrameSizeCommand.CreateSetCommand((int)s[0], (int)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { 0 };
    }

    /// <summary>
    /// FDX2系製品のウィンドウの枠の色に関する情報を更新する製品モデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesBorderColorProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesBorderColorProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "MULTI_WINDOW,BORDER_COLOR";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "MULTI_WINDOW,BORDER_COLOR" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => WindowFrameColorCommand.CreateSetCommand((int)s[0], (RGBColor)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { RGBColor.CreateDefault() };
    }

    /// <summary>
    /// FDX2系製品の入力タイミングのアクティブサイズモデルセッティングアップデータです。
    /// </summary>
    internal class FDX2SeriesActiveProductModelSettingUpdater : ProductModelSettingUpdater
    {
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dispatcher">使用するディスパッチャー</param>
        /// <param name="clients">製品モデルクライアントのグループ</param>
        public FDX2SeriesActiveProductModelSettingUpdater(Dispatcher dispatcher, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, dispatcher, InitFunc, clients, InitDefaultValues)
        {
        }

        /// <summary>
        /// 初期状態の取得を行うクエリのキーを取得または設定します。
        /// </summary>
        private static string InitKey { get; set; } = "INPUT_TIMING,ACTIVE";

        /// <summary>
        /// 初期状態でメニューパスのリストを取得または設定します。
        /// </summary>
        private static List<string> InitMenuPathes { get; set; } = new List<string>() { "INPUT_TIMING,ACTIVE" };

        /// <summary>
        /// 初期状態でのクエリで使用するデバイスコマンドの作成を行う関数を取得または設定します。
        /// </summary>
        private static Func<object[], string> InitFunc { get; set; } = s => SizeInputCommand.CreateSetCommand((int)s[0], (VideoSize)s[1]);

        /// <summary>
        /// 初期状態で使用される値の配列を取得または設定します。
        /// </summary>
        private static object[] InitDefaultValues { get; set; } = new object[] { VideoSize.Empty };
    }
}
