/*
 * Builds one BRIVIRIOCommandResponser for a given product unit. It registers a response object for
 * each supported command, and every object receives the same unit and dispatcher. The factory does
 * not inspect the unit's model. For the four response classes in this document, an unsupported
 * model shows up only later, as an ArgumentException when one of their commands arrives. Every
 * response object keeps the model and ID read from the unit at construction, so all registrations
 * describe the same product and send their setting changes through the same dispatcher.
 */
namespace BRIVIRIO.Command
{
    /// <summary>
    /// 製品モデルに応じたコマンドレスポンスをもつレスポンサ―を生成するファクトリクラス
    /// </summary>
    public static class LANLAREL01UHDIDKCommandResponserFactory
    {
        //============================================================
        // 公開メソッド
        //============================================================
        #region public method
        /// <summary>
        /// 指定した製品モデルに応じたレスポンサ―を生成する
        /// </summary>
        /// <param name="unit">レスポンサ―インスタンスを生成する製品の製品モデルユニットオブジェクト</param>
        /// <returns>製品モデルに応じたレスポンスをもつコマンドレスポンサー オブジェクト</returns>
        public static BRIVIRIOCommandResponser Create(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            // Each call creates its own responser, so responsers built for two different units
            // each hold their own set of response objects.
            BRIVIRIOCommandResponser Responser = new BRIVIRIOCommandResponser();

            //------------------------------------------------------------
            // @GRS OK
            Responser.Register(new GetOutputResolutionResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GAS OK
            Responser.Register(new GetOutputAspectResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GCT OK
            Responser.Register(new GetOutputContrastResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GBT OK
            Responser.Register(new GetOutputBrightnessResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GRT OK
            Responser.Register(new GetOutputRotateResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GMR OK
            Responser.Register(new GetOutputMirrorResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GRC OK
            Responser.Register(new GetBlankColorAndBackgroundColorResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GTE OK
            Responser.Register(new GetTestPatternResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GDM OK
            Responser.Register(new GetOutputModeResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GHM OK
            Responser.Register(new GetOutputHDMIModeResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GHO OK
            Responser.Register(new GetHDCPOutputResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GMK OK
            Responser.Register(new GetHotPlugOffMaskResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GDC OK
            Responser.Register(new GetDeepColorResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GRI OK
            Responser.Register(new GetInputPositionResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GRE OK
            Responser.Register(new GetInputSizeResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GAI OK
            Responser.Register(new GetAspectResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GHA OK
            Responser.Register(new GetSharpnessResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GCS OK
            Responser.Register(new GetContrastResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GBS OK
            Responser.Register(new GetBrightnessResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GHS OK
            Responser.Register(new GetHueResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GDS OK
            Responser.Register(new GetSaturationResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GIG OK
            Responser.Register(new GetInputGammaResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GIT OK
            Responser.Register(new GetInputDetectTimeResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GHI OK
            Responser.Register(new GetHDCPEnableResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GWC OK
            Responser.Register(new GetVideoWallTypeAndPositionResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GES OK
            Responser.Register(new GetExternalSyncResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GVS
            Responser.Register(new GetVideoSizeAndVideoPositionResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GOL OK
            Responser.Register(new GetOutputLevelResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GOM OK
            Responser.Register(new GetOutputMuteResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GLS OK
            Responser.Register(new GetOutputLipSyncResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GMA OK
            Responser.Register(new GetMultiChannelAudioOutputResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GTT OK
            Responser.Register(new GetTestToneResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GED OK
            Responser.Register(new GetEDIDDataResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GIH OK
            Responser.Register(new GetDeepColorInputResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GSP OK
            Responser.Register(new GetSpeakerResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GAD OK
            Responser.Register(new GetAudioFormatResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GPN OK
            Responser.Register(new GetPresetMemoryNameResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GVI OK
            Responser.Register(new GetInputStatusResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GCS OK
            Responser.Register(new GetOutputStatusResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GTM OK
            Responser.Register(new GetTemperatureResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GFN OK
            Responser.Register(new GetFanStatusResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GVL OK
            Responser.Register(new GetPowerVoltageResponse(unit, dispatcher));
            //------------------------------------------------------------
            // @GSL OK
            Responser.Register(new GetOperationLockResponse(unit, dispatcher));

            // All registrations are complete before the responser is returned. The four response
            // classes in this document report CommandFormat values @GDC, @GMK, @GHM and @GDM,
            // which match the markers beside their registrations above.
            return Responser;
        }
        #endregion
    }
}
