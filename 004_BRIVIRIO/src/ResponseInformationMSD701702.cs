using BRIVIRIO;
using BRIVIRIO.Command;
using BRIVIRIO.ExternalCommand;
using BRIVIRIO.IO;

namespace BRIVIRIO
{
    /// <summary>
    /// オーディオメニュー
    /// </summary>
    public enum AudioMenu
    {
        /// <summary>
        /// Implicit values from 0; reordering changes the numeric value of each menu item.
        /// </summary>
        OutputLevel
        ,
        OutputMute
        ,
        AudioInputSelect
        ,
        InputOffset
        ,
        OutputLipSync
        ,
        SamplingFrequency
        ,
        AnalogOutput
        ,
        MultiAudio
        ,
        TestTone
        ,
        DigitalOut
        ,
        AudioChannel
        ,
        EmbeddedAudio
    }

    /// <summary>
    /// ビットマップメニュー
    /// </summary>
    public enum BitmapMenu
    {
        /// <summary>
        /// ビットマップ表示／非表示
        /// </summary>
        BitmapOutput
        ,
        /// <summary>
        /// 背景色調整
        /// </summary>
        BackgroundColor
        ,
        /// <summary>
        /// アスペクト比
        /// </summary>
        Aspect,
        /// <summary>
        /// 画像位置指定
        /// </summary>
        Position
        ,
        /// <summary>
        /// 画像出力チャンネル指定
        /// </summary>
        ChannelAssign
        ,
        /// <summary>
        /// ビットマップ組み込み
        /// </summary>
        PowerOnBitmap
        ,
    }

    /// <summary>
    /// COMメニュー
    /// </summary>
    public enum COMMenu
    {
        /// <summary>
        /// パラメータ
        /// </summary>
        Paramerters
        ,
        /// <summary>
        /// コマンド機能
        /// </summary>
        Function
        ,
        /// <summary>
        /// コマンドフォワーディング
        /// </summary>
        Fowarding
        ,
        /// <summary>
        /// コマンド送信先
        /// </summary>
        Foward_TX_CH
        ,
        /// <summary>
        /// コマンド受信元
        /// </summary>
        Foward_RX_CH
        ,
    }

    /// <summary>
    /// <see cref="EDIDMenu"/>メニュー
    /// </summary>
    public enum EDIDMenu
    {
        /// <summary>
        /// EDIDデータ
        /// </summary>
        EDIDData
        ,
        /// <summary>
        /// 標準解像度 PC解像度
        /// </summary>
        PCResolution
        ,
        /// <summary>
        /// 標準解像度 AV解像度
        /// </summary>
        AVResolution
        ,
        /// <summary>
        /// Deep Color対応状態
        /// </summary>
        DeepColorInput
        ,
        /// <summary>
        /// オーディオ状態
        /// </summary>
        AudioFormat
        ,
        /// <summary>
        /// スピーカ割り当て
        /// </summary>
        Speaker
    }

    /// <summary>
    /// 映像効果
    /// </summary>
    public enum ImageEffectMenu
    {
        /// <summary>
        /// 入力画質制御 シャープネス
        /// </summary>
        InputSharpness
        ,
        /// <summary>
        /// 入力画質制御 明るさ
        /// </summary>
        InputBrightness
        ,
        /// <summary>
        /// 出力画質制御 明るさ
        /// </summary>
        OutputBrightness
        ,
        /// <summary>
        /// 入力画質制御 コントラスト
        /// </summary>
        InputContrast
        ,
        /// <summary>
        /// 出力画質制御 黒レベル
        /// </summary>
        OutputContrast
        ,
        /// <summary>
        ///  入力画質制御 色相
        /// </summary>
        InputHue
        ,
        /// <summary>
        /// 入力画質制御 彩度
        /// </summary>
        InputSaturation
        ,
        /// <summary>
        /// 入力画質制御 信号レベル
        /// </summary>
        InputSetupLevel
        ,
        /// <summary>
        /// 出力画質制御 γ
        /// </summary>
        OutputGamma
    }

    /// <summary>
    /// 入力設定メニュー
    /// </summary>
    public enum InputSettingMenu
    {
        /// <summary>
        /// 入力端子ビデオ信号検出設定
        /// </summary>
        InputVideoDetect
        ,
        /// <summary>
        /// 入力端子HDCP信号サポート
        /// </summary>
        InputHDCPEnable
        ,
        /// <summary>
        /// 入力端子アナログ入力映像
        /// </summary>
        AnalogInputType
        ,
        /// <summary>
        /// 入力端子無入力信号検出設定
        /// </summary>
        InputOffCheck
        ,
        /// <summary>
        /// 入力端子A/D変換状態
        /// </summary>
        InputADType
        ,
        /// <summary>
        /// 入力端子信号固定設定
        /// </summary>
        InputTableFixed
        ,
        /// <summary>
        /// HDMIロングリーチスピードモード
        /// </summary>
        LongReachMode
    }

    /// <summary>
    /// Each Off/On pair here is Off = 0, On = 1.
    /// </summary>
    public enum InputTableFixedAnalogType
    {
        Off,
        On
    }

    public enum InputTableFixedAspectType
    {
        Off,
        On
    }

    public enum InputTableFixedAudioType
    {
        Off,
        On
    }

    /// <summary>
    /// Selected = 0, AllFixed = 1.
    /// </summary>
    public enum InputTableFixedType
    {
        Selected
        ,
        AllFixed
    }

    /// <summary>
    /// 入力タイミングメニュー
    /// </summary>
    public enum InputTimingMenu
    {
        /// <summary>
        /// ドット数指定
        /// </summary>
        TotalDot
        ,
        /// <summary>
        /// 開始位置指定
        /// </summary>
        Start
        ,
        /// <summary>
        /// ライン数指定
        /// </summary>
        Display
        ,
        /// <summary>
        /// 開始位置自動設定
        /// </summary>
        AutoStartPos	   
        ,
        /// <summary>
        /// 未知信号対応
        /// </summary>
        UnknownTiming      
        ,
        /// <summary>
        /// 解像度記録設定
        /// </summary>
        Tracking
        ,
        /// <summary>
        /// 入力位置
        /// </summary>
        InputPosition
        ,
        /// <summary>
        /// 入力サイズ
        /// </summary>
        InputSize
        ,
        /// <summary>
        /// 入力アスペクト比
        /// </summary>
        InputAspect
        ,
        /// <summary>
        /// 入力画質制御 シャープネス
        /// </summary>
        InputSharpness
        ,
        /// <summary>
        /// 入力画質制御 コントラスト
        /// </summary>
        InputContrast
        ,
        /// <summary>
        /// 入力画質制御 明るさ
        /// </summary>
        InputBrightness
        ,
        /// <summary>
        /// 入力画質制御 色相
        /// </summary>
        InputHue
        ,
        /// <summary>
        /// 入力画質制御 彩度
        /// </summary>
        InputSaturation
        ,
        /// <summary>
        /// 入力画質制御 γ
        /// </summary>
        InputGamma
    }

    /// <summary>
    /// LANメニュー
    /// </summary>
    public enum LANMenu
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        IPAddress
        ,
        /// <summary>
        /// サブネットマスク
        /// </summary>
        SubnetMask
        ,
        /// <summary>
        /// ゲートウェイアドレス
        /// </summary>
        GatewayAddress
        ,
        /// <summary>
        /// DHCP機能
        /// </summary>
        Function
        ,
        /// <summary>
        /// ポート番号設定
        /// </summary>
        PortNumber
        ,
        /// <summary>
        /// システム制御ポート番号
        /// </summary>
        ControlPort
    }

    /// <summary>
    /// メッセージ種類
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 送信
        /// </summary>
        Send
        ,
        /// <summary>
        /// 受信
        /// </summary>
        Receive
    }

    /// <summary>
    /// 画面反転
    /// </summary>
    public enum Mirror
    {
        /// <summary>
        /// Off = 0, On = 1.
        /// </summary>
        Off
        ,
        On
    }

    /// <summary>
    /// 表示されないASCII文字
    /// </summary>
    public enum NotDisplayedAsciiCharacter
    {
        /// <summary>
        /// Implicit values 0 to 32 run from NUL to SP and line up with the ASCII control codes plus
        /// space. Inserting a member would break that alignment.
        /// </summary>
        NUL,
        SOH,
        STX,
        ETX,
        EOT,
        ENQ,
        ACK,
        BEL,
        BS,
        HT,
        LF,
        VT,
        FF,
        CR,
        SO,
        SI,
        DLE,
        DC1,
        DC2,
        DC3,
        DC4,
        NAK,
        SYN,
        ETB,
        CAN,
        EM,
        SUB,
        ESC,
        FS,
        GS,
        RS,
        US,
        SP,
        /// <summary>
        /// Set explicitly, because DEL is 127 in ASCII and does not follow SP.
        /// </summary>
        DEL = 127,
    }

    /// <summary>
    /// 設定メニュー。
    /// </summary>
    public enum OthersMenu
    {
        /// <summary>
        /// 操作ロック
        /// </summary>
        OparationLockMode
        ,
        /// <summary>
        /// 電子ブザー
        /// </summary>
        Buzzer
        ,
        /// <summary>
        /// コマンド自動ロック機能
        /// </summary>
        CommandAutoLock
        ,
        /// <summary>
        /// 入力端子状態
        /// </summary>
        InputStatus
        ,
        /// <summary>
        /// 出力端子状態
        /// </summary>
        OutputStatus
        ,
        /// <summary>
        /// EDID状態
        /// </summary>
        EDIDStatus
        ,
        /// <summary>
        /// 基板状態
        /// </summary>
        BoadStatus
        ,
        /// <summary>
        /// ファン状態
        /// </summary>
        FanStatus
        ,
        /// <summary>
        /// パワー状態
        /// </summary>
        PowerStatus
        ,
        /// <summary>
        /// 電圧状態
        /// </summary>
        VoltageStatus
        ,
        /// <summary>
        /// 操作ロック
        /// </summary>
        OperationLock
    }

    /// <summary>
    /// 出力設定メニュー
    /// </summary>
    public enum OutputSettingMenu
    {
        /// <summary>
        /// イコライザ設定
        /// </summary>
        Equalizer
        ,
        /// <summary>
        /// 出力端子解像度モード
        /// </summary>
        OutputMode
        ,
        /// <summary>
        /// 同期出力
        /// </summary>
        SyncOutput
        ,
        /// <summary>
        /// ビデオ出力選択
        /// </summary>
        VideoOutput
        ,
        /// <summary>
        /// ビデオ切替モード設定
        /// </summary>
        VideoSwitching
        ,
        /// <summary>
        /// 切換速度 
        /// </summary>
        SwitchingSpeed
        ,
        /// <summary>
        /// ワイプ色調整
        /// </summary>
        WipeColor
        ,
        /// <summary>
        /// 出力端子HDMIコネクタ制御
        /// </summary>
        OutputConnecter
        ,
        /// <summary>
        /// HDCP出力設定 出力モード
        /// </summary>
        HDCPOutputMode
        ,
        /// <summary>
        /// HDCP出力設定 HDCPエラーリトライ
        /// </summary>
        HDCPErrorRetry
        ,
        /// <summary>
        /// HDMI出力設定 Deep Color出力
        /// </summary>
        DeepColorOutput
        ,
        /// <summary>
        /// HDMI出力設定 CEC連動
        /// </summary>
        CECConnection
        ,
        /// <summary>
        /// 自動切換設定 有無
        /// </summary>
        AutoSwitchingOn
        ,
        /// <summary>
        /// 自動切換設定 動作マスク
        /// </summary>
        AutoSwitchingMask
        ,
        /// <summary>
        /// 自動切換設定 モード
        /// </summary>
        AutoSwitchingMode
        ,
        /// <summary>
        /// HDMIロングリーチモード
        /// </summary>
        LongReachMode
        ,
        /// <summary>
        /// HDMI出力系モード
        /// </summary>
        OutputHDMIMode
        ,
        /// <summary>
        /// HDCP出力系モード
        /// </summary>
        OutputHDCPMode
        ,
        /// <summary>
        /// HDCP出力設定 MonitorOFF マスク
        /// </summary>
        HotPlugOffMask
    }

    /// <summary>
    /// 出力タイミングメニュー
    /// </summary>
    public enum OutputTimingMenu
    {
        /// <summary>
        /// 解像度
        /// </summary>
        OutputResolution
        ,
        /// <summary>
        /// 出力表示アスペクト比
        /// </summary>
        OutputAspect
        ,
        /// <summary>
        /// アスペクト比算出
        /// </summary>
        Aspect
        ,
        /// <summary>
        /// アスペクト変換処理
        /// </summary>
        AspectProcess
        ,
        /// <summary>
        /// オーバースキャン
        /// </summary>
        OverScan
        ,
        /// <summary>
        /// 入力位置
        /// </summary>
        InputPosition
        ,
        /// <summary>
        /// 入力サイズ
        /// </summary>
        InputSize
        ,
        /// <summary>
        /// 入力マスキング指定
        /// </summary>
        InputMasking
        ,
        /// <summary>
        /// 出力位置
        /// </summary>
        OutputPosition
        ,
        /// <summary>
        /// 出力サイズ
        /// </summary>
        OutputSize
        ,
        /// <summary>
        /// 出力マスキング指定
        /// </summary>
        OutputMasking
        ,
        /// <summary>
        /// 画像周辺色
        /// </summary>
        BackgoundColor
        ,
        /// <summary>
        /// パターン出力色
        /// </summary>
        TestPattern
        ,
        /// <summary>
        /// 各種テストパターン出力カラー
        /// </summary>
        BlankColor
        ,
        /// <summary>
        /// 出力画質制御 黒レベル
        /// </summary>
        OutputContrast
        ,
        /// <summary>
        /// 出力画質制御 明るさ
        /// </summary>
        OutputBrightness
        ,
        /// <summary>
        /// フェードIN／OUT
        /// </summary>
        FadeOutIn
        ,
        /// <summary>
        /// HDCP出力設定
        /// </summary>
        HDCPOutput
        ,
        /// <summary>
        /// 出力画面回転
        /// </summary>
        OutputRotate
        ,
        /// <summary>
        /// 出力画面反転
        /// </summary>
        OutputMirror
    }

    /// <summary>
    /// 電源オンセッティングメニュー
    /// </summary>
    public enum PowerOnSettingMenu
    {
        /// <summary>
        /// 電源投入時スイッチャー動作
        /// </summary>
        PowerOnSwitch
        ,
        /// <summary>
        /// ディスプレイ装置電源制御
        /// </summary>
        DisplayPower
        ,
        /// <summary>
        /// 電源投入時動作設定
        /// </summary>
        CommandOrPreset
        ,
        /// <summary>
        /// 操作ロック
        /// </summary>
        OparationLock
    }

    /// <summary>
    /// プリセットコマンドメニュー
    /// </summary>
    public enum PresetCommandMenu
    {
        /// <summary>
        /// コマンドエディット
        /// </summary>
        CommandEdit
        ,
        /// <summary>
        /// プリセットメモリ
        /// </summary>
        ReceiveCommand
        ,
        /// <summary>
        /// 同時実行コマンド
        /// </summary>
        CommandLink
        ,
        /// <summary>
        /// 無効時間
        /// </summary>
        InvalidTime
        ,
        /// <summary>
        /// コマンドタリー
        /// </summary>
        CommandTally
        ,
        /// <summary>
        /// タリー点滅時間
        /// </summary>
        FlashTime
    }

    /// <summary>
    /// プリセットメモリメニュー
    /// </summary>
    public enum PresetMemoryMenu
    {
        /// <summary>
        /// クロスポイントメモリー
        /// </summary>
        CrossPointMemory
        ,
        /// <summary>
        /// プリセットメモリー
        /// </summary>
        PresetMemory
        ,
        /// <summary>
        /// リセット
        /// </summary>
        Startup
    }

    /// <summary>
    /// 製品モデル
    /// </summary>
    public enum ProductModel
    {
        /// <summary>
        /// MSD_EX-32
        /// </summary>
        MSD_EX32
        ,
        /// <summary>
        /// MSD_701_UHD
        /// </summary>
        MSD_701UHD
        ,
        /// <summary>
        /// MSD_702_UHD
        /// </summary>
        MSD_702UHD
        ,
        /// <summary>
        /// MSD_801_UHD
        /// </summary>
        MSD_801UHD
        ,
        /// <summary>
        /// MSD_802_UHD
        /// </summary>
        MSD_802UHD
        ,
        /// <summary>
        /// MSD_6203
        /// </summary>
        MSD_6203
        ,
        /// <summary>
        /// MSD_6204
        /// </summary>
        MSD_6204
        ,
        /// <summary>
        /// MSD_6206
        /// </summary>
        MSD_6206
        ,
        /// <summary>
        /// MSD_6208
        /// </summary>
        MSD_6208
        ,
        /// <summary>
        /// FDX_12_UHD
        /// </summary>
        FDX_12UHD
        ,
        /// <summary>
        /// FDX_32_UHD
        /// </summary>
        FDX_32UHD
        ,
        /// <summary>
        /// FDX_16
        /// </summary>
        FDX_16
        ,
        /// <summary>
        /// FDX_32
        /// </summary>
        FDX_32
        ,
        /// <summary>
        /// FDX_64
        /// </summary>
        FDX_64
        ,
        /// <summary>
        /// LANLAREL_01UHD
        /// </summary>
        LANLAREL_01UHD
        ,
        /// <summary>
        /// LANLAREL_01HD
        /// </summary>
        LANLAREL_01HD
        ,

        /// <summary>
        /// MSD_402
        /// </summary>
        MSD_402
        ,
        /// <summary>
        /// MSD_804FD
        /// </summary>
        MSD_804FD
        ,
        /// <summary>
        /// MSD_5401
        /// </summary>
        MSD_5401
        ,
        /// <summary>
        /// MSD_5402
        /// </summary>
        MSD_5402
        ,
        /// <summary>
        /// MSD_5403
        /// </summary>
        MSD_5403
        ,
        /// <summary>
        /// MSD_5404
        /// </summary>
        MSD_5404
        ,
        /// <summary>
        /// MSD_7201
        /// </summary>
        MSD_7201
        ,
        /// <summary>
        /// MSD_7202
        /// </summary>
        MSD_7202
        ,
        /// <summary>
        /// MSD_7203
        /// </summary>
        MSD_7203
        ,
        /// <summary>
        /// MSD_7204
        /// </summary>
        MSD_7204
        ,
        /// <summary>
        /// IMP_400UHD
        /// </summary>
        IMP_400UHD
        ,
        /// <summary>
        /// ICP_9401
        /// </summary>
        ICP_9401
        ,
        /// <summary>
        /// OBLANOR_CTB
        /// </summary>
        OBLANOR_CTB
        ,

        /// <summary>
        /// FDX-S16U
        /// </summary>
        FDX_S16U,
        /// <summary>
        /// FDX-S16
        /// </summary>
        FDX_S16,
        /// <summary>
        /// FDX-S32U
        /// </summary>
        FDX_S32U,
        /// <summary>
        /// FDX-S32
        /// </summary>
        FDX_S32,
        /// <summary>
        /// FDX-S8U
        /// </summary>
        FDX_S08U,

        /// <summary>
        /// FDX-S8
        /// </summary>
        FDX_S08,
        /// <summary>
        /// FDX-S64U
        /// </summary>
        FDX_S64U,
        /// <summary>
        /// FDX-S64
        /// </summary>
        FDX_S64,

        // Models that other files of the program name. They have no ID in ProductModelExtension,
        // so no unit reply identifies them, and they stand after every model that has one.
        DCP00_400_UHD,
        DCP00_600_4K,
        DCP00_850_4K,
        DCP02_850_4K,
        DFJ400,
        DFX2K,
        DFX3K,
        DFX4K,
        DFX5K,
        DST_MD_U2B1,
        DST_MD_U2I1,
        DST_MD_U2I2,
        DST_MD_U2I3,
        DVF400,
        FDM,
        FDS03U,
        FDV,
        FDX10400,
        FDX16400H,
        FDX2102,
        FDX2151,
        FDX2152,
        FDX2154,
        FDX235,
        FDX2500,
        FDX2720M_CG,
        FDX2720M_SES,
        FDX2720SH_CG,
        FDX2720SH_SES,
        FDX3,
        FDX4100,
        FDX_2303,
        FDX_2603,
        FDX_44_18G,
        FDX_C4_18G,
        FDZ_44_18G,
        FDZ_C4_18G,
        FMD161,
        FMP03,
        FSH,
        IPExtender80,
        IWMU_2H10,
        LANLAREL_01TX,
        LANLAREL_02TX,
        LTV300HT,
        MAVP4X5,
        MAVP4X5N,
        MAVP8X16,
        MAVP8X16N,
        MSC_2303,
        MSC_2603,
        MSD001,
        MSD002,
        MSD501M,
        MSD5402,
        MSD5404,
        MSD5406,
        MSD5408,
        MSD54S16K,
        MSD54S24K,
        MSD54S32K,
        MSD54S8K,
        MSD5_2,
        MSD6012,
        MSD6015,
        MSD6022,
        MSD6025,
        MSD6100,
        MSD61Series,
        MSD620,
        MSD6200,
        MSD6201N,
        MSD6204N,
        MSD6208N,
        MSD621,
        MSD6210A,
        MSD6210C,
        MSD6210D,
        MSD6210E,
        MSD6212N,
        MSD622,
        MSD6220,
        MSD6220_L,
        MSD623,
        MSD624,
        MSD6241,
        MSD6261,
        MSD6271,
        MSD6281,
        MSD62EX,
        MSD62EX_RE1,
        MSD62EX_RE2,
        MSD62EX_RE3,
        MSD62Series,
        MSD62_01RX,
        MSD62_02RX,
        MSD62_04RX,
        MSD62_08RX,
        MSD62_3G,
        MSD62_4K,
        MSD62_4K_plus,
        MSD62_Tactical,
        MSD6300,
        MSD6301,
        MSD640,
        MSD642,
        MSD6420,
        MSD6420_L,
        MSD6_2,
        MSD6_2P,
        MSD6_2S,
        MSD71Series,
        MSD72Series,
        MSD_6208A,
        MSD_6214,
        MSD_62S,
        MSD_64S,
        MSD_64TX,
        MSD_65R,
        MSD_65T,
        N_EOS_5,
        N_FDX,
        N_FORmobile,
        N_FX20,
        QMX4,
        QMX_UD2,
        RXM_50UHD,
        SM_4,
        SM_4U,
        SmartUSV_HE_TxSmartUSV_HE_10,
        T460,
        UNKNOWN_481,
        UNKNOWN_4U1,
        Unset,
        WPE3_100CL,
        Win,
        XMS_50UHD,
        XMS_50UHD_CENTERLINE,
        XPN_51UHD,
        回路_5,
        回路_6,
        回路_7,
        回路_8,
        FP009M,
    }

    /// <summary>
    /// 製品メニュー
    /// </summary>
    public enum ProductModelMenu
    {
        /// <summary>
        /// 出力タイミング設定
        /// </summary>
        OutputTiming
        ,
        /// <summary>
        /// 映像効果
        /// </summary>
        ImageEffect
        ,
        /// <summary>
        /// 入力設定
        /// </summary>
        InputSetting
        ,
        /// <summary>
        /// 入力タイミング設定
        /// </summary>
        InputTiming
        ,
        /// <summary>
        /// 出力設定
        /// </summary>
        OutputSetting
        ,
        /// <summary>
        /// オーディオ設定
        /// </summary>
        Audio
        ,
        /// <summary>
        /// EDID設定
        /// </summary>
        EDID
        ,
        /// <summary>
        /// COMメニュー
        /// </summary>
        COMPort
        ,
        /// <summary>
        /// LANメニュー
        /// </summary>
        LAN
        ,
        /// <summary>
        /// プリセットコマンド設定
        /// </summary>
        PresetCommand
        ,
        /// <summary>
        /// プリセットメモリ
        /// </summary>
        PresetMemory
        ,
        /// <summary>
        /// ビットマップメニュー
        /// </summary>
        Bitmap
        ,
        /// <summary>
        /// 電源投入時動作
        /// </summary>
        PowerOnSetting
        ,
        /// <summary>
        /// 設定メニュー
        /// </summary>
        Others
        ,
        /// <summary>
        /// ビデオ機能
        /// </summary>
        VideoFunction
        ,
        /// <summary>
        /// ビデオウォールメニュー
        /// </summary>
        VideoWall
        ,
        /// <summary>
        /// 表示
        /// </summary>
        Display
    }

    /// <summary>
    /// 内部解像度
    /// </summary>
    public enum ResolutionType
    {

        /// <summary>
        /// Implicit values start at 0 here, so every real resolution is zero or greater. Inserting
        /// a member shifts all the resolutions after it.
        /// </summary>
        VGA_60,

        SVGA_60,
        XGA_60,

        WXGA_60_1280_768,

        WXGA_60_1280_800,

        Quad_VGA_60,

        SXGA_60,
        WXGA_60_1360_768,

        WXGA_60_1366_768,

        SXGA_PLUS_60,

        WXGA_PLUS_60,

        WXGA_PLUS_PLUS_60,

        UXGA_60,

        WSXGA_PLUS_60,

        VESAHD_60,

        WUXGA_60,

        QWXGA_60,

        WQHD_60,

        WQXGA_60,

        HD480p_59,

        HD576p_50,

        HD720p_50,

        HD720p_59,

        HD720p_59_94,

        HD720p_60,

        HD1080i_50,

        HD1080i_59,

        HD1080i_59_94,

        HD1080i_60,

        HD1080p_50,

        HD1080p_59,

        HD1080p_59_94,

        HD1080p_60,

        HD2048_24,

        HD2048_25,

        HD2048_30,

        HD2048_50,

        HD2048_60,

        HD2160p_23,

        HD2160p_24,

        HD2160p_25,

        HD2160p_29,

        HD2160p_30,

        HD2160p_50,

        HD2160p_59,

        HD2160p_60,

        HD2160p_4096_23,

        HD2160p_4096_24,

        HD2160p_4096_25,

        HD2160p_4096_29,

        HD2160p_4096_30,

        HD2160p_4096_50,

        HD2160p_4096_59,

        HD2160p_4096_60,

        // 以下は専用である

        /// <summary>
        /// 自動解像度
        /// </summary>
        Auto = -1,

        /// <summary>
        /// 無効解像度  
        /// </summary>
        Invalid = -2,
    }

    /// <summary>
    /// 画面回転
    /// </summary>
    public enum Rotate
    {
        /// <summary>
        /// Deg360 has its own value (4) and is not the same value as Deg0 (0).
        /// </summary>
        Deg0
        ,
        Deg90
        ,
        Deg180
        ,
        Deg270
        ,
        Deg360
    }

    /// <summary>
    /// 連番の種類
    /// </summary>
    public enum SerialType
    {
        /// <summary>
        /// 数字
        /// </summary>
        Number
        ,
        /// <summary>
        /// アルファベット
        /// </summary>
        Alphabet
    }

    /// <summary>
    /// スピーカ割り当て
    /// </summary>
    public enum Speaker
    {
        /// <summary>
        /// Values run from 0 in declaration order.
        /// </summary>
        ALL
        ,
        FRONT_L_R
        ,
        REAR_L_R
        ,
        REAR_L_R_CENTER
        ,
        FRONT_LEFT
        ,
        FRONT_RIGHT
        ,
        LOW_FREQUENCY_EFFECT
        ,
        FRONT_CENTER
        ,
        REAR_LEFT
        ,
        REAR_RIGHT
        ,
        REAR_LEFT_CENTER
        ,
        REAR_RIGHT_ENTER
    }

    /// <summary>
    /// テストトーン
    /// </summary>
    public enum Tone
    {
        /// <summary>
        /// Off = 0, Tone1KHz = 1, Tone400Hz = 2.
        /// </summary>
        Off
        ,
        Tone1KHz
        ,
        Tone400Hz
    }

    /// <summary>
    /// ビデオ機能メニュー
    /// </summary>
    public enum VideoFunctionMenu
    {
        /// <summary>
        /// Values run from 0 in declaration order.
        /// </summary>
        VideoFunctionMode
        ,
        WindowPriority
        ,
        WindowFlipH
        ,
        WindowInvisible
    }

    /// <summary>
    /// ビデオ機能モード
    /// </summary>
    public enum VideoFunctionMode
    {
        /// <summary>
        /// Off = 0, Overlay = 1, Mode4K = 2.
        /// </summary>
        Off
        ,
        Overlay
        ,
        Mode4K
    }

    /// <summary>
    /// Off = 0, On = 1.
    /// </summary>
    public enum WindowFlipH
    {
        Off,
        On
    }

    /// <summary>
    /// Off = 0, On = 1.
    /// </summary>
    public enum WindowInvisible
    {
        Off,
        On
    }
}
