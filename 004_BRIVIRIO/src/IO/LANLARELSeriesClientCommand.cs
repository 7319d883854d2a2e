/*
 * Writes a unit's stored LANLAREL settings to the device one group at a time. Each step builds a
 * set text from the unit with a command class's Create method, sends it through ApplySettingToUnit
 * and checks IsSuccess before going on. The full apply runs video wall, output timing, output
 * settings, input timing, input settings, EDID, audio and finally the operation lock. The
 * copy-target apply runs the same groups, but sends only external sync from the video wall group
 * and leaves out the operation lock.
 */
namespace BRIVIRIO.IO
{
    /// <summary>
    /// Write side for the LANLAREL series. Each step throws SendMessageException on the first failed
    /// send, so the later steps are not sent and the unit is left partly updated.
    /// </summary>
    public class LANLARELSeriesClientCommand : BRIVIRIOClientCommand
    {
        public LANLARELSeriesClientCommand(ProductModelUnit unit, BRIVIRIOClient client) : base(unit, client)
        {

        }

        /// <summary>
        /// Passing false selects the whole video wall group. Because an exception from any group
        /// stops all later groups, the operation lock is written only after every other group has
        /// gone through.
        /// </summary>
        public override void ApplyAllSettingToUnit()
        {
            this.ApplyVideoWallToUnit(false);
            this.ApplyOutputTimingToUnit();
            this.ApplyOutputSettingToUnit();

            this.ApplyInputTimingToUnit();
            this.ApplyInputSettingToUnit();

            this.ApplyEDIDToUnit();

            this.ApplyAudioToUnit();

            this.ApplyOthersToUnit();
        }

        public override void ApplyCopyTargetSettingToUnit()
        {
            // Passing true skips the video wall type, position and zoom sends, so those values are
            // not written to the target. The method ends after audio, so no operation lock is sent
            // for a copy.
            this.ApplyVideoWallToUnit(true);
            this.ApplyOutputTimingToUnit();
            this.ApplyOutputSettingToUnit();

            this.ApplyInputTimingToUnit();
            this.ApplyInputSettingToUnit();

            this.ApplyEDIDToUnit();

            this.ApplyAudioToUnit();
        }

        protected void ApplyVideoWallToUnit(bool isCopy)
        {
            MessageResult result;

            // External sync is sent first, in both the full and the copy-target apply.
            result = this.ApplySettingToUnit(ExternalSyncCommand.Create(this.Unit));
            // The failing MessageResult is carried in SendMessageException.Result, so the caller
            // can read why the send failed.
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }

            // With isCopy true the method returns right after external sync.
            if (!isCopy)
            {
                // ビデオウォール機能設定
                result = this.ApplySettingToUnit(VideoWallTypeAndPositionCommand.CreateSetCommand(this.Unit));
                if (!result.IsSuccess)
                {
                    throw new SendMessageException(result);
                }

                result = this.ApplySettingToUnit(VideoWallZoomAndPositionCommand.Create(this.Unit));
                if (!result.IsSuccess)
                {
                    throw new SendMessageException(result);
                }

            }
        }

        protected void ApplyOutputTimingToUnit()
        {
            // Each step builds its text before sending. An exception from a Create call, such as
            // an unboxing cast in a command class, stops the sequence at that step just as a
            // failed send does.
            MessageResult result;

            // 出力解像度
            result = this.ApplySettingToUnit(OutputResolutionCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 出力アスペクト
            result = this.ApplySettingToUnit(OutputAspectCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 出力コントラスト
            result = this.ApplySettingToUnit(OutputContrastCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 出力ブライトネス
            result = this.ApplySettingToUnit(OutputBrightnessCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // ブランクカラー/バック出力
            result = this.ApplySettingToUnit(BlankColorAndBackgroundColorCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 試験信号
            result = this.ApplySettingToUnit(TestPatternCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
            
            // 画像回転
            result = this.ApplySettingToUnit(OutputRotateCommand.Create(this.Unit));
            // Rotation and mirror are the last two output timing steps; the read side's output
            // timing group doesn't request them.
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }

            // 水平反転
            result = this.ApplySettingToUnit(OutputMirrorCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyOutputSettingToUnit()
        {
            // Output mode, HDCP output, HDMI mode, hot-plug-off mask and deep colour output are
            // sent in this order, and each must succeed before the next is built.
            MessageResult result;

            // 出力モード
            result = this.ApplySettingToUnit(OutputModeCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // HDCP出力
            result = this.ApplySettingToUnit(HDCPOutputCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // HDMI出力モード
            result = this.ApplySettingToUnit(HDMIModeCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 福祉ブリッジ等切断マスク
            result = this.ApplySettingToUnit(HotPlugOffMaskCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // ディープカラー出力
            result = this.ApplySettingToUnit(DeepColorCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyInputTimingToUnit()
        {
            // Nine input picture steps run here, from position and size through hue, saturation
            // and gamma, checked one at a time.
            MessageResult result;

            // 入力映像表示位置
            result = this.ApplySettingToUnit(PositionInputCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 入力映像表示サイズ
            result = this.ApplySettingToUnit(SizeInputCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 入力アスペクト
            result = this.ApplySettingToUnit(AspectCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 映像シャープネス
            result = this.ApplySettingToUnit(InputSharpnessCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 映像コントラスト
            result = this.ApplySettingToUnit(InputContrastCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 映像ブライトネス
            result = this.ApplySettingToUnit(InputBrightnessCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }

            // 映像色相
            result = this.ApplySettingToUnit(InputHueCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 映像彩度
            result = this.ApplySettingToUnit(InputSaturationCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // ガンマ設定
            result = this.ApplySettingToUnit(InputGammaCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyInputSettingToUnit()
        {
            // Only two input settings go here, detect time and then HDCP enable.
            MessageResult result;

            // 映像検出時間
            result = this.ApplySettingToUnit(DetectTimeCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // HDCP有効
            result = this.ApplySettingToUnit(HDCPEnableCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyEDIDToUnit()
        {
            // Besides EDID data, this group carries deep colour input, speaker and audio format.
            // DeepColorInputCommand, SpeakerCommand and AudioFormatCommand each read their value
            // at path index 1. AudioFormatCommand sends all seven format flags in one @SAF text.
            MessageResult result;

            // EDIDデータ
            result = this.ApplySettingToUnit(EDIDDataCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // ディープカラー入力
            result = this.ApplySettingToUnit(DeepColorInputCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // スピーカー設定
            result = this.ApplySettingToUnit(SpeakerCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // オーディオ設定
            result = this.ApplySettingToUnit(AudioFormatCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyAudioToUnit()
        {
            // Five audio output steps: level, mute, lip sync, multi-audio and test tone.
            MessageResult result;

            // 出力レベル
            result = this.ApplySettingToUnit(OutputLevelCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 出力ミュート
            result = this.ApplySettingToUnit(OutputMuteCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // 出力リップシンク
            result = this.ApplySettingToUnit(OutputLipSyncCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // マルチ・オーディオ設定
            result = this.ApplySettingToUnit(MultiAudioCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }


            // テストトーン
            result = this.ApplySettingToUnit(TestToneCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }

        protected void ApplyOthersToUnit()
        {
            // Runs only from ApplyAllSettingToUnit. OperationLockCommand.Create reads the int
            // under OthersMenu.OperationLock and sends "@SLM,value".
            MessageResult result;

            // Operation Lock
            result = this.ApplySettingToUnit(OperationLockCommand.Create(this.Unit));
            if (!result.IsSuccess)
            {
                throw new SendMessageException(result);
            }
        }
    }
}
