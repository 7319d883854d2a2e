/*
 * Pushes output-timing settings to a fixed set of units. In Synchronize mode it also sends
 * matching text commands to those units. Each setter converts its argument to an API value, builds
 * one path per unit from the unit ID, a menu item and level Number, and hands an APIData to the
 * shared Dispatcher. When the mode check passes, it then builds a single send command and delivers
 * it with one SendToUnits call for all IDs. The getters only send get commands and report success,
 * and GetStatus chains eight of them in a fixed order. Position, size, fade and HDCP settings are
 * dispatched but never followed by any send or get command.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// DFSシリーズ複数指定の画質タブ出力タイミングメニューモデルの機能を提供します。
    /// </summary>
    public class LANLARELOutputTimingController
    {
        /// <summary>
        /// Taken from the application data object at construction; every setter hands one APIData
        /// per unit to it.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// Snapshot of the unit IDs taken in the constructor; each setter loop and each SendToUnits
        /// call walks it, and an empty list means the loops dispatch nothing.
        /// </summary>
        private List<MultiDisplayUnitID> UnitIDs { get; set; }

        /// <summary>
        /// Used only when the mode check passes, to send set or get commands to all listed units in
        /// a single call.
        /// </summary>
        private IO.ProductModelClientGroup Clients { get; set; }

        /// <summary>
        /// レベル番号(画質メニューでは1)を取得します。
        /// </summary>
        public int Number
        {
            get
            {
                // Fixed at 1; it is the third argument of every BRIVIRIOAsidePath.CreatePath call
                // in this class, so every dispatched path targets the same level.
                return 1;
            }
        }

        /// <summary>
        /// 対象商品を設定・取得します。
        /// </summary>
        public ProductModel Model { get; set; } = ProductModel.LANLAREL_01UHD;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="unitIDs">複数ユニットIDの一覧。</param>
        /// <param name="lanlarelSeriesObject">DFSシリーズ複数指定アプリケーションデータオブジェクト。</param>
        public LANLARELOutputTimingController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList copies the sequence once, so later changes to the caller's collection do not
            // reach this controller; a null sequence makes ToList throw ArgumentNullException.
            this.UnitIDs = unitIDs.ToList();
            // A null data object throws NullReferenceException here, before Clients is read.
            this.Dispatcher = lanlarelSeriesObject.Dispatcher;
            this.Clients = lanlarelSeriesObject.Clients;
        }

        /// <summary>
        /// 出力解像度を設定します。
        /// </summary>
        /// <param name="resolutinValue">出力解像度。</param>
        public void SetResolution(int resolutinValue)
        {
            // Model is read only here in this class; the resolution object is created once and the
            // same one is passed to every unit.
            FDXResolution outputResolution = FDXResolution.Create(this.Model, resolutinValue);

            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // Each unit gets its own path from its ID and the OutputResolution item, while the
                // payload is the shared resolution object.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputResolution, this.Number), outputResolution);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The first argument is true exactly when the value is 0: a value of 0 builds
                // (true, 0) and a value of 3 builds (false, 3). The raw int is used here, not
                // outputResolution.
                string command = IO.OutputResolutionCommand.CreateSendCommand(resolutinValue == 0, resolutinValue);

                // Runs once, after the loop has dispatched to every unit, and addresses all unit
                // IDs together.
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// 出力アスペクトを設定します。
        /// </summary>
        /// <param name="outputAspect">出力アスペクト。</param>
        public void SetOutputAspect(int outputAspect)
        {
            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // The aspect int is dispatched unchanged; no conversion step precedes it.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputAspect, this.Number), outputAspect);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Built from the same int that was dispatched, so devices and dispatcher receive
                // the same value.
                string command = IO.OutputAspectCommand.CreateSendCommand(outputAspect);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// テストパターンを設定します。
        /// </summary>
        /// <param name="testpattern">テストパターン。</param>
        public void SetTestPattern(int testpattern)
        {
            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // Like the aspect, the test pattern int goes to every unit without conversion.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.TestPattern, this.Number), testpattern);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The send command carries the raw test pattern int.
                string command = IO.TestPatternCommand.CreateSendCommand(testpattern);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// 出力位置を設定します。
        /// </summary>
        /// <param name="horizontalPosititionValue">左右方向。</param>
        /// <param name="verticalPosititionValue">上下方向。</param>
        public void SetOutputPosition(int horizontalPosititionValue, int verticalPosititionValue)
        {
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // デバイスに設定する。
                VideoPosition outputPosition = new VideoPosition(horizontalPosititionValue, verticalPosititionValue);
                // A new VideoPosition is created on each pass of the loop, always from the same
                // two values.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputPosition, this.Number), outputPosition);

                // No mode check follows this loop, so this setter behaves the same in every
                // application mode.
                this.Dispatcher.Dispatch(data);
            }

            // PositionとSizeは機能が複雑なためデバイスから値を再取得しない。
        }

        /// <summary>
        /// 出力サイズを設定します。
        /// </summary>
        /// <param name="horizontalSizeValue">横サイズ</param>
        /// <param name="verticalSizeValue">縦サイズ</param>
        public void SetOutputSize(int horizontalSizeValue, int verticalSizeValue)
        {
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // デバイスに設定する。
                VideoSize outputSize = new VideoSize(horizontalSizeValue, verticalSizeValue);
                // As with position, a fresh VideoSize is built for each unit from the same two
                // values.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputSize, this.Number), outputSize);

                // This is the only device traffic for size; no send command is built afterwards.
                this.Dispatcher.Dispatch(data);
            }

            // PositionとSizeは機能が複雑なためデバイスから値を再取得しない。
        }

        /// <summary>
        /// ブランク色と背景色を設定します。
        /// </summary>
        /// <param name="blankColor">ブランク色</param>
        /// <param name="backgroundColor">背景色</param>
        public void SetBlankColorAndBackColor(System.Drawing.Color blankColor, System.Drawing.Color backgroundColor)
        {
            // Only R, G and B are copied, so the alpha channel is dropped; for example ARGB (128,
            // 255, 0, 0) becomes RGB (255, 0, 0).
            RGBColor blankColorValue = new RGBColor(blankColor.R, blankColor.G, blankColor.B);
            RGBColor backgroundColorValue = new RGBColor(backgroundColor.R, backgroundColor.G, backgroundColor.B);

            // デバイスに設定。要求順は変更不可
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // Within each unit blank is dispatched before background, so with units A and B
                // the order is A blank, A background, B blank, B background.
                APIData blankColorAPIData = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.BlankColor, this.Number), blankColorValue);
                this.Dispatcher.Dispatch(blankColorAPIData);

                APIData backgroundColorAPIData = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.BackgoundColor, this.Number), backgroundColorValue);
                this.Dispatcher.Dispatch(backgroundColorAPIData);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // One command carries both colors, in the same blank-then-background order as the
                // dispatches.
                string command = IO.BlankColorAndBackgroundColorCommand.CreateSendCommand(blankColorValue, backgroundColorValue);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// コントラストを設定します。
        /// </summary>
        /// <param name="outputContrast">コントラスト。</param>
        public void SetContrast(RGBColor outputContrast)
        {
            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // The RGBColor contrast is passed as-is, both to every unit and to the send
                // command.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputContrast, this.Number), outputContrast);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The send command is built from the same RGBColor instance that was dispatched.
                string command = IO.OutputContrastCommand.CreateSendCommand(outputContrast);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// 明るさを設定します。
        /// </summary>
        /// <param name="outputBrightness">明るさ。</param>
        public void SetBrightness(int outputBrightness)
        {
            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // The brightness int is dispatched unchanged to each unit.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputBrightness, this.Number), outputBrightness);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Uses the same brightness int, so both paths see one value.
                string command = IO.OutputBrightnessCommand.CreateSendCommand(outputBrightness);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// フェードアウト/インを設定します。
        /// </summary>
        /// <param name="fadeOutIn">フェードアウト/イン。</param>
        public void SetFadeOutIn(int fadeOutIn)
        {
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // デバイスに設定する。
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.FadeOutIn, this.Number), fadeOutIn);

                // Fade reaches devices only through the dispatcher; no send command is built in
                // any mode, and GetStatus has no fade query.
                this.Dispatcher.Dispatch(data);
            }
            // FadeOutInはデバイスから値を再取得しない。
        }

        /// <summary>
        /// 回転を設定します。
        /// </summary>
        /// <param name="outputRotateValue">出力回転。</param>
        public void SetOutputRotate(int outputRotateValue)
        {
            // The enum cast does not check the value, so an int that matches no Rotate member
            // still passes through to dispatch and to the send command.
            Rotate outputRotate = (Rotate)outputRotateValue;

            // デバイスに設定する。
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputRotate, this.Number), outputRotate);

                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The command is built from the Rotate value, not the raw int.
                string command = IO.OutputRotateCommand.CreateSendCommand(outputRotate);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// ミラーを設定します。
        /// </summary>
        /// <param name="isMirror">ミラー。</param>
        public void SetOutputMirror(bool isMirror)
        {
            // API値へ変換。
            Mirror outputMirror = isMirror ? Mirror.On : Mirror.Off;

            // outputMirror, set to On for true and Off for false, is the payload for every unit
            // and for the send command.
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // デバイスに設定する。
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.OutputMirror, this.Number), outputMirror);
                this.Dispatcher.Dispatch(data);
            }

            // このアプリケーションがCONTROLモードで動作中ならデバイスから値を再取得する。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The command takes the Mirror value, so true sends On and false sends Off.
                string command = IO.OutputMirrorCommand.CreateSendCommand(outputMirror);

                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// HDCP出力を設定します。
        /// </summary>
        /// <param name="isAuto">HDCP出力。</param>
        public void SetHDCPOutput(bool isAuto)
        {
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                // デバイスに設定する。
                int outputHDCP = isAuto ? 0 : 1;
                // true maps to 0 and false to 1, so SetHDCPOutput(true) dispatches 0 to every
                // unit; the value is recomputed per unit but is the same for all.
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputTimingMenu.HDCPOutput, this.Number), outputHDCP);

                // No send command follows, and GetStatus has no HDCP query, so this value travels
                // only through the dispatcher.
                this.Dispatcher.Dispatch(data);
            }
        }

        /// <summary>
        /// ステータスを取得します。
        /// </summary>
        /// <returns>途中で失敗したらfalseを返します。</returns>
        public bool GetStatus()
        {
            // The queries run in a fixed order and the first false ends the chain, so a failed
            // aspect query means test pattern and later queries are never sent. Outside
            // Synchronize mode this first call already returns false, so GetStatus returns false
            // with nothing sent.
            if (!this.GetOutputResolution())
            {
                return false;
            }

            if (!this.GetOutputAspect())
            {
                return false;
            }

            if (!this.GetTestPattern())
            {
                return false;
            }

            if (!this.GetBlankColorAndBackgroundColor())
            {
                return false;
            }

            if (!this.GetOutputContrast())
            {
                return false;
            }

            if (!this.GetOutputBrightness())
            {
                return false;
            }

            if (!this.GetOutputRotate())
            {
                return false;
            }

            if (!this.GetOutputMirror())
            {
                return false;
            }

            // PositionおよびSizeは機能が複雑なためステータス取得時には空っぽとする。
            return true;
        }

        /// <summary>
        /// 出力解像度を取得します。
        /// </summary>
        public bool GetOutputResolution()
        {
            // Outside Synchronize mode nothing is sent and false is returned, which GetStatus
            // treats the same as a failed send.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputResolutionCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // The result depends only on IsSuccess of the single SendToUnits call covering all
            // unit IDs.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// 出力アスペクトを取得します。
        /// </summary>
        public bool GetOutputAspect()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputAspectCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Second query in GetStatus; returning false here stops the test pattern and all later
            // queries.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// テストパターンを取得します。
        /// </summary>
        public bool GetTestPattern()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.TestPatternCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Third query in GetStatus, run only after resolution and aspect have succeeded.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// ブランク色と背景色を取得します。
        /// </summary>
        public bool GetBlankColorAndBackgroundColor()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.BlankColorAndBackgroundColorCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // One get command asks for both colors at once, matching the combined send command in
            // the setter.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// コントラストを取得します。
        /// </summary>
        public bool GetOutputContrast()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputContrastCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Fifth query in GetStatus; a failure here skips the brightness, rotate and mirror
            // queries.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// 明るさを取得します。
        /// </summary>
        public bool GetOutputBrightness()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputBrightnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Sixth query in GetStatus, followed by rotate and mirror.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// 回転を取得します。
        /// </summary>
        public bool GetOutputRotate()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputRotateCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Seventh query in GetStatus; only mirror remains after it.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// ミラーを取得します。
        /// </summary>
        public bool GetOutputMirror()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // デバイスから値を再取得する。
            string command = IO.OutputMirrorCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

            // Last query in GetStatus, so when this returns true the whole status request returns
            // true.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }
    }
}
