/*
 * Reads a LANLAREL unit's settings back by sending one get text per setting through
 * Client.SendToUnit, group by group. Every get text is built for the one model held in Model.
 * Unlike the write side, no result is inspected here, and the sends don't go through
 * ApplySettingToUnit.
 */
namespace BRIVIRIO.IO
{
    public class LANLARELSeriesClientQuery : BRIVIRIOClientQuery
    {
        /// <summary>
        /// Fixed at LANLAREL_01UHD and never assigned elsewhere in this class, so both LANLAREL
        /// models are queried with this value. The get builders in AudioFormatCommand,
        /// DeepColorInputCommand, EDIDDataCommand and SpeakerCommand return the same text for any
        /// model.
        /// </summary>
        private ProductModel Model { get; set; } = ProductModel.LANLAREL_01UHD;

        public LANLARELSeriesClientQuery(BRIVIRIOClient client) : base(client)
        {
        }

        /// <summary>
        /// Reads back the same groups, in the same order, that
        /// LANLARELSeriesClientCommand.ApplyAllSettingToUnit writes, apart from the operation lock
        /// group.
        /// </summary>
        public override void LoadAllSettingToUnit()
        {
            this.LoadVideoWallToUnit();
            this.LoadOutputTimingToUnit();
            this.LoadOutputSettingToUnit();

            this.LoadInputTimingToUnit();
            this.LoadInputSettingToUnit();

            this.LoadEDIDToUnit();

            this.LoadAudioToUnit();
        }

        /// <summary>
        /// Sends exactly the same sequence as LoadAllSettingToUnit, including the full video wall
        /// group, even though the copy-target write sends only external sync from that group.
        /// </summary>
        public override void LoadCopyTargetSettingToUnit()
        {
            this.LoadVideoWallToUnit();
            this.LoadOutputTimingToUnit();
            this.LoadOutputSettingToUnit();

            this.LoadInputTimingToUnit();
            this.LoadInputSettingToUnit();

            this.LoadEDIDToUnit();
            
            this.LoadAudioToUnit();
        }

        /// <summary>
        /// The read order here is type/position, then external sync, then zoom, while the write
        /// side sends external sync first.
        /// </summary>
        protected void LoadVideoWallToUnit()
        {
            // ビデオウォール機能設定
            this.Client.SendToUnit(VideoWallTypeAndPositionCommand.CreateGetCommand(this.Model));

            // ビデオウォール外部同期設定
            this.Client.SendToUnit(ExternalSyncCommand.CreateGetCommand(this.Model));

            // ビデオウォール拡大倍率・位置設定
            this.Client.SendToUnit(VideoWallZoomAndPositionCommand.CreateGetCommand(this.Model));
        }

        /// <summary>
        /// Six values are requested; output rotation and mirror, which ApplyOutputTimingToUnit
        /// writes, have no get here.
        /// </summary>
        protected void LoadOutputTimingToUnit()
        {
            // 出力解像度
            this.Client.SendToUnit(OutputResolutionCommand.CreateGetCommand(this.Model));

            // 出力アスペクト
            this.Client.SendToUnit(OutputAspectCommand.CreateGetCommand(this.Model));

            // 出力コントラスト
            this.Client.SendToUnit(OutputContrastCommand.CreateGetCommand(this.Model));

            // 出力ブライトネス
            this.Client.SendToUnit(OutputBrightnessCommand.CreateGetCommand(this.Model));

            // ブランクカラー/バック出力
            this.Client.SendToUnit(BlankColorAndBackgroundColorCommand.CreateGetCommand(this.Model));

            // 試験信号
            this.Client.SendToUnit(TestPatternCommand.CreateGetCommand(this.Model));
        }

        protected void LoadOutputSettingToUnit()
        {
            // 出力モード
            this.Client.SendToUnit(OutputModeCommand.CreateGetCommand(this.Model));

            // HDCP出力
            this.Client.SendToUnit(HDCPOutputCommand.CreateGetCommand(this.Model));

            // HDMI出力モード
            this.Client.SendToUnit(HDMIModeCommand.CreateGetCommand(this.Model));

            // 福祉ブリッジ等切断マスク
            this.Client.SendToUnit(HotPlugOffMaskCommand.CreateGetCommand(this.Model));

            // ディープカラー出力
            this.Client.SendToUnit(DeepColorCommand.CreateGetCommand(this.Model));
        }

        /// <summary>
        /// Requests the input picture values from position through gamma, in the order
        /// ApplyInputTimingToUnit writes them.
        /// </summary>
        protected void LoadInputTimingToUnit()
        {
            // 入力映像表示位置
            this.Client.SendToUnit(PositionInputCommand.CreateGetCommand(this.Model));

            // 入力映像表示サイズ
            this.Client.SendToUnit(SizeInputCommand.CreateGetCommand(this.Model));

            // 入力アスペクト
            this.Client.SendToUnit(AspectCommand.CreateGetCommand(this.Model));

            // 映像シャープネス
            this.Client.SendToUnit(InputSharpnessCommand.CreateGetCommand(this.Model));

            // 映像コントラスト
            this.Client.SendToUnit(InputContrastCommand.CreateGetCommand(this.Model));

            // 映像ブライトネス
            this.Client.SendToUnit(InputBrightnessCommand.CreateGetCommand(this.Model));

            // 映像色相
            this.Client.SendToUnit(InputHueCommand.CreateGetCommand(this.Model));

            // 映像彩度
            this.Client.SendToUnit(InputSaturationCommand.CreateGetCommand(this.Model));

            // 映像彩度
            this.Client.SendToUnit(InputSaturationCommand.CreateGetCommand(this.Model));

            // ガンマ設定
            this.Client.SendToUnit(InputGammaCommand.CreateGetCommand(this.Model));

        }

        /// <summary>
        /// Matches ApplyInputSettingToUnit: detect time, then HDCP enable.
        /// </summary>
        protected void LoadInputSettingToUnit()
        {
            // 映像検出時間
            this.Client.SendToUnit(DetectTimeCommand.CreateGetCommand(this.Model));

            // HDCP有効
            this.Client.SendToUnit(HDCPEnableCommand.CreateGetCommand(this.Model));
        }

        protected void LoadEDIDToUnit()
        {
            // EDIDデータ
            this.Client.SendToUnit(EDIDDataCommand.CreateGetCommand(this.Model));

            // ディープカラー入力
            this.Client.SendToUnit(DeepColorInputCommand.CreateGetCommand(this.Model));

            // スピーカー設定、入力用
            this.Client.SendToUnit(SpeakerCommand.CreateGetCommand(this.Model));

            // オーディオフォーマット
            this.Client.SendToUnit(AudioFormatCommand.CreateGetCommand(this.Model));
        }

        /// <summary>
        /// Mirrors ApplyAudioToUnit's five steps, in the same order.
        /// </summary>
        protected void LoadAudioToUnit()
        {
            // 出力レベル
            this.Client.SendToUnit(OutputLevelCommand.CreateGetCommand(this.Model));

            // 出力ミュート
            this.Client.SendToUnit(OutputMuteCommand.CreateGetCommand(this.Model));

            // 出力リップシンク
            this.Client.SendToUnit(OutputLipSyncCommand.CreateGetCommand(this.Model));

            // マルチ・オーディオ設定
            this.Client.SendToUnit(MultiAudioCommand.CreateGetCommand(this.Model));

            // テストトーン
            this.Client.SendToUnit(TestToneCommand.CreateGetCommand(this.Model));
        }
    }
}
