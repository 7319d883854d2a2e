/*
 * Asks one unit to report its current settings again by sending a series of get commands through
 * LANLARELSeriesObject.Clients, addressed by ProductID. GetStatusFromUnit is the public entry
 * point: it calls eight private group methods in a fixed order, and each group calls one private
 * method per setting. Each of those methods builds its command with CreateGetCommand and sends it
 * only when ApplicationMode.CurrentMode is Synchronize; in any other mode nothing is sent. No
 * reply is read here. The only exception is HasInputSignal, which reads the value already stored
 * in ProductModelUnits to decide whether the input timing queries are sent.
 */
using System.Windows.Forms;
using BRIVIRIO;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// リモコン操作時にステータスを取り直すクラスです
    /// </summary>
    public class LANLARELSeriesGetRemoteControlStartStatusClient
    {       
        /// <summary>
        /// DFSシリーズ用クラスを取得または設定します。
        /// </summary>
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        /// <summary>
        /// IDを取得または設定します。
        /// </summary>
        private string ProductID { get; set; }

        /// <summary>
        /// リモコン操作時にステータスを取り直すインスタンスを生成します。
        /// </summary>
        /// <param name="lanlarelSeriesObject"></param>
        /// <param name="productID"></param>
        public LANLARELSeriesGetRemoteControlStartStatusClient(LANLARELSeriesMultiObject lanlarelSeriesObject, string productID)
        {
            // No arguments are checked here. Every request later goes to this one unit through
            // LANLARELSeriesObject.Clients.
            this.LANLARELSeriesObject = lanlarelSeriesObject;
            // ProductID is the key both for SendToUnit and for the ProductModelUnits lookup in
            // HasInputSignal, so it has to name a unit that both of those collections know.
            this.ProductID = productID;
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        public void GetStatusFromUnit()
        {
            // In Synchronize mode one refresh sends at most 34 get commands: 1 external sync, 8
            // output timing, 5 output setting, 1 input signal plus 9 input timing, 2 input
            // setting, 3 audio, 4 EDID and 1 operation lock. With no input signal stored, the 9
            // input timing queries are skipped, which leaves 25. In any other mode none are sent.
            GetVideoWallStatusFromUnit();
            // Output timing is queried before output setting. The two groups share no state, and
            // neither of them checks the input signal.
            GetOutputTimingStatusFromUnit();
            GetOutputSettingStatusFromUnit();
            // This group can end early when no input signal is stored, but that return ends only
            // this group. The input setting, audio, EDID and other groups after it still run.
            GetInputTimingStatusFromUnit();
            GetInputSettingStatusFromUnit();
            // Audio is queried before the EDID group, even though the EDID methods sit in the
            // InputSetting region of this class.
            GetAudioStatusFromUnit();
            GetEDIDStatusFromUnit();
            // Operation lock is the final query, so it is sent after every other group whatever
            // the input signal state.
            GetOthersStatusFromUnit();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetVideoWallStatusFromUnit()
        {
            //外部同期
            GetExternalSyncFromUnit();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputTimingStatusFromUnit()
        {
            //出力解像度
            GetOutputResolution();
            //出力画面比率
            GetOutputAspect();
            //テストパターン
            GetTestPattern();
            //BlankColor/背景色
            GetBlankColorAndBackgroundColor();
            //出力コントラスト
            GetOutputContrast();
            //出力輝度
            GetOutputBrightness();
            //回転
            GetOutputRotate();
            //ミラー
            GetOutputMirror();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputSettingStatusFromUnit()
        {
            //出力モード
            GetOutputMode();
            //HDMIモード
            GetHDMIMode();
            //HDCPモード
            GetHDCPMode();
            //ホットプラグオフマスク
            GetHotPlugOffMask();
            //ディープカラー
            GetDeepColor();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputTimingStatusFromUnit()
        {
            //入力信号
            GetInputSignal();
            //入力信号がない場合、以下の項目を取得しない
            if (!this.HasInputSignal(ProductID))
            {
                // Returning here skips only the nine queries below, from position to saturation.
                // Outside Synchronize mode GetInputSignal sent nothing, yet this check still runs
                // against whatever InputStatus value is already stored.
                return;
            }

            //入力フレーム位置
            GetInputPosition();
            //入力フレームサイズ
            GetInputSize();
            //入力画面比率
            GetInputAspect();
            //入力コントラスト
            GetInputContrast();
            //入力輝度
            GetInputBrightness();
            //入力ガンマ
            GetInputGamma();
            //入力シャープネス
            GetInputSharpness();
            //入力色相
            GetInputHue();
            //入力彩度
            GetInputSaturation();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputSettingStatusFromUnit()
        {
            //入力検出時間
            GetInputDetectFromUnit();
        
            //HDCPマネージャ
            GetHDCPEnabledFromUnit();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetEDIDStatusFromUnit()
        {
            //EDIDデータ
            GetEDIDData();
            //HDMIディープカラー対応有無
            GetDeepColorInput();

            //スピーカー割り当て
            GetSpeaker();
            //入力コーデック対応有無
            GetAudioFormat();         
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetAudioStatusFromUnit()
        {
            //出力リップシンク
            GetOutputLipSync();
            //マルチオーディオ
            GetMultiAudioChannel();
            //テストトーン
            GetTestTone();
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOthersStatusFromUnit()
        {
            //操作ロック
            GetOperationLock();
        }

        #region VideoWall

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetExternalSyncFromUnit()
        {
            // Every query method repeats this guard, so the mode is read again for each command
            // rather than once per refresh.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The command is always built for LANLAREL_01UHD, and the model of the unit behind
                // ProductID is not consulted. The same holds in every query method below.
                string command = ExternalSyncCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                // SendToUnit picks the target unit by ProductID, and nothing in this class reads
                // the reply.
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }
        #endregion

        #region InputTiming

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputDetectFromUnit()
        {
            // The input setting group has no input signal check, so detect time and HDCP enable
            // are queried even when no signal is stored.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = DetectTimeCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetHDCPEnabledFromUnit()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // HDCPEnableCommand is separate from HDCPOutputCommand, which GetHDCPMode sends in
                // the output setting group.
                string command = HDCPEnableCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputSignal()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // This request is sent first in the input timing group. HasInputSignal reads
                // ProductModelUnits right afterwards, and this method does not wait for the answer
                // to arrive.
                string command = InputStatusCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }      

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputPosition()
        {
            // Position is the first of the nine queries that GetInputTimingStatusFromUnit sends
            // only after HasInputSignal has returned true.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = PositionInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputSize()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Frame size is gated by the same input signal check as position.
                string command = SizeInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputAspect()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The input aspect uses AspectCommand, while the output side uses
                // OutputAspectCommand in GetOutputAspect.
                string command = AspectCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputContrast()
        {
            // Contrast, brightness, gamma, sharpness, hue and saturation follow in that order, one
            // command each, and all of them come after the input signal check.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = InputContrastCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputBrightness()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = InputBrightnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputGamma()
        {
            // Gamma is queried only for the input; this class has no output gamma query.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = InputGammaCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputSharpness()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = InputSharpnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputHue()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = InputHueCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetInputSaturation()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Saturation is the last input timing query, so a refresh without an input signal
                // never reaches it.
                string command = InputSaturationCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// 入力信号があるか
        /// </summary>
        /// <returns>入力信号の有無</returns>
        private bool HasInputSignal(string productID)
        {
            // Builds the key of the stored InputStatus item for the given product through
            // BRIVIRIOAsidePath.CreatePath.
            string path = BRIVIRIOAsidePath.CreatePath(productID, OthersMenu.InputStatus, 1);
            // The value comes from the unit's stored state, not from a fresh reply. It is cast to
            // InputSignal, so a stored value of another type throws InvalidCastException. The
            // result is true unless InputSignal.IsNoSignal reports no signal.
            return !InputSignal.IsNoSignal((InputSignal)this.LANLARELSeriesObject.ProductModelUnits[productID].GetValue(path));
        }

        #endregion

        #region OutputTiming

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputMode()
        {
            // The output setting group queries mode, HDMI mode, HDCP mode, hot plug off mask and
            // deep color in that order, and none of these depends on an input signal.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputModeCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetHDMIMode()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = HDMIModeCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetHDCPMode()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // HDCP mode is read through HDCPOutputCommand, while the HDCP enable state in the
                // input setting group uses HDCPEnableCommand.
                string command = HDCPOutputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetHotPlugOffMask()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = HotPlugOffMaskCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetDeepColor()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Output deep color uses DeepColorCommand, while GetDeepColorInput queries the
                // input side with DeepColorInputCommand in the EDID group.
                string command = DeepColorCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputResolution()
        {
            // Resolution is the first of the eight output timing queries, all of which are sent
            // before the output setting group.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputResolutionCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputAspect()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputAspectCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetTestPattern()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The test pattern query belongs to the output timing group, while the test tone
                // query belongs to the audio group.
                string command = TestPatternCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetBlankColorAndBackgroundColor()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // A single command covers both blank color and background color.
                string command = BlankColorAndBackgroundColorCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputContrast()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputContrastCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputBrightness()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Output contrast and brightness have their own commands, separate from the input
                // contrast and brightness commands in the input timing group.
                string command = OutputBrightnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputRotate()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Rotate and mirror close the output timing group and are sent in that order.
                string command = OutputRotateCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputMirror()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputMirrorCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        #endregion

        #region Audio

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOutputLipSync()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The audio group sends lip sync, multi audio and test tone in that order, and
                // none of them depends on an input signal.
                string command = OutputLipSyncCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetMultiAudioChannel()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = MultiAudioCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetTestTone()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = TestToneCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetOperationLock()
        {            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OperationLockCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        #endregion

        #region InputSetting

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetEDIDData()
        {            
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // EDID data opens the EDID group and is followed by deep color input, speaker and
                // audio format. It is queried with or without an input signal.
                string command = EDIDDataCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetDeepColorInput()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = DeepColorInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetSpeaker()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Speaker allocation and audio format are queried in the EDID group rather than in
                // the audio group.
                string command = SpeakerCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        /// <summary>
        /// ステータスを取得します
        /// </summary>
        private void GetAudioFormat()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Audio format is the last query of the EDID group and is sent just before the
                // operation lock query.
                string command = AudioFormatCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                this.LANLARELSeriesObject.Clients.SendToUnit(ProductID, command);
            }
        }

        #endregion
    }
}
