/*
 * Builds a BRIVIRIOCommandResponser for a unit by registering one response object per query, each
 * built with the same ProductModelUnit and Dispatcher. There are two static factories, one for the
 * FDX2 series and one for the MSD62 series. Both read the unit's version first, and use it only to
 * choose between two sets of bitmap responses. The MSD62 list is a subset of the FDX2 list: it
 * leaves out the window, overlay-text and border responses, several SDI and audio-output
 * responses, and the second video size/position response. Every call returns a new responser
 * holding new response instances.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    #region

    /// <summary>
    /// FDX§ŴmFŔS֌PRXŵf[Ěěp
    /// </summary>
    public static class FDX2SeriesBRIVIRIOCommandResponserFactory
    {
        /// <summary>
        /// idkřipďr@Ěžčp
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="dispatcher"></param>
        /// <returns></returns>
        public static BRIVIRIOCommandResponser Create(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // The version is turned into a double only for the numeric comparison in the bitmap
            // branch below.
            double version = VersionHelper.ConvertValue(unit.Version);
            // Writes the converted version to standard output each time a responser is built. It
            // has no effect on which responses are registered.
            Console.WriteLine("Version:" + version.ToString());

            // The responser starts empty. The only conditional registration below is the bitmap
            // trio; every other Register call always runs.
            BRIVIRIOCommandResponser response = new BRIVIRIOCommandResponser();

            // Each response reads unit.ProductModel and unit.ProductID once, in its constructor.
            // The unit must therefore be filled in before Create is called, and later
            // reassignments of those properties are not seen by the registered responses.
            response.Register(new GetCrossPointResponse(unit, dispatcher));

            response.Register(new GetOutputResolutionResponse(unit, dispatcher));

            response.Register(new GetOutputAspectResponse(unit, dispatcher));

            response.Register(new GetVideoWallTypeAndPositionResponse(unit, dispatcher));

            // The FDX2 factory registers both the plain and the 2 variant of the video
            // size/position response. The MSD62 factory registers only the plain one.
            response.Register(new GetVideoSizeAndVideoPositionResponse(unit, dispatcher));
            response.Register(new GetVideoSizeAndVideoPositionResponse2(unit, dispatcher));

            response.Register(new GetBlankColorAndBackgroundColorResponse(unit, dispatcher));

            response.Register(new GetTestPatternResponse(unit, dispatcher));

            response.Register(new GetVideoSyncProcessingResponse(unit, dispatcher));

            response.Register(new GetVideoSyncModeResponse(unit, dispatcher));

            // Sync-output and video-output responses appear only in this factory, not in the MSD62
            // one.
            response.Register(new GetSyncOutputResponse(unit, dispatcher));

            response.Register(new GetVideoOutputResponse(unit, dispatcher));

            response.Register(new GetHDCPOutputResponse(unit, dispatcher));

            response.Register(new GetOutputModeResponse(unit, dispatcher));

            response.Register(new GetDeepColorResponse(unit, dispatcher));

            response.Register(new GetVideoSwitchigEffectResponse(unit, dispatcher));

            response.Register(new GetOutputHDMIModeResponse(unit, dispatcher));

            response.Register(new GetHotPlugOffMaskResponse(unit, dispatcher));

            // The SDI format conversion and SDI output mode responses are registered only for the
            // FDX2 series.
            response.Register(new GetSDIFormatConvResponse(unit, dispatcher));

            response.Register(new GetSDIOutputModeResponse(unit, dispatcher));

            response.Register(new GetInputPositionResponse(unit, dispatcher));

            response.Register(new GetInputSizeResponse(unit, dispatcher));

            response.Register(new GetAspectResponse(unit, dispatcher));

            response.Register(new GetOutputBrightnessResponse(unit, dispatcher));

            response.Register(new GetOutputContrastResponse(unit, dispatcher));

            response.Register(new GetInputGammaResponse(unit, dispatcher));

            response.Register(new GetSharpnessResponse(unit, dispatcher));

            response.Register(new GetBrightnessResponse(unit, dispatcher));

            response.Register(new GetContrastResponse(unit, dispatcher));

            response.Register(new GetHueResponse(unit, dispatcher));

            response.Register(new GetSaturationResponse2(unit, dispatcher));

            response.Register(new GetInputDetectTimeResponse(unit, dispatcher));

            response.Register(new GetHDCPEnableResponse(unit, dispatcher));

            response.Register(new GetSDIAudioGroupResponse(unit, dispatcher));

            response.Register(new Get3GSDIDualStreamResponse(unit, dispatcher));

            response.Register(new GetSDIInputModeResponse(unit, dispatcher));

            response.Register(new GetOutputMuteResponse(unit, dispatcher));

            response.Register(new GetOutputLipSyncResponse(unit, dispatcher));

            response.Register(new GetEmbeddedAudioResponse(unit, dispatcher));

            // SDI audio output group and audio stable-wait are further FDX2-only registrations.
            response.Register(new GetSDIAudioOutputGroupResponse(unit, dispatcher));

            response.Register(new GetAudioStableWaitResponse(unit, dispatcher));

            response.Register(new GetChannelForExternalModeResponse(unit, dispatcher));

            // GetEDIDResolutionResponse chooses its accepted range from the unit's model. On FDX
            // models that is -1 to 26 or 40 to 45 per input.
            response.Register(new GetEDIDResolutionResponse(unit, dispatcher));

            response.Register(new GetDeepColorInputResponse(unit, dispatcher));

            response.Register(new GetFrameRateResponse(unit, dispatcher));

            response.Register(new GetSpeakerResponse(unit, dispatcher));

            response.Register(new GetAudioFormatResponse(unit, dispatcher));

            response.Register(new GetAudioOutSelectResponse(unit, dispatcher));

            response.Register(new GetPresetMemoryNameResponse(unit, dispatcher));

            response.Register(new GetEditCrossPointMemoryResponse(unit, dispatcher));

            response.Register(new GetRS232CParameterResponse(unit, dispatcher));

            response.Register(new GetIPAddressResponse(unit, dispatcher));

            response.Register(new GetSubnetMaskResponse(unit, dispatcher));

            response.Register(new GetControlPortResponse(unit, dispatcher));

            response.Register(new GetBitmapOutputResponse(unit, dispatcher));

            response.Register(new GetStartupBitmapResponse(unit, dispatcher));

            // Below 1.01 the original bitmap background-colour, aspect and position responses are
            // registered; at 1.01 or above the 2 variants are registered. For example, a converted
            // value of 1.0 takes this branch, while 1.01 or 1.1 takes the else branch. Exactly one
            // of the two trios is registered, never both.
            if (version < 1.01)
            {
                response.Register(new GetBitmapBackgrooundColorResponse(unit, dispatcher));

                response.Register(new GetBitmapAspectResponse(unit, dispatcher));

                response.Register(new GetBitmapPositionResponse(unit, dispatcher));
            }
            else
            {
                response.Register(new GetBitmapBackgrooundColorResponse2(unit, dispatcher));

                response.Register(new GetBitmapAspectResponse2(unit, dispatcher));

                response.Register(new GetBitmapPositionResponse2(unit, dispatcher));
            }

            // From here through GetBorderColorResponse, the window, overlay-text and border
            // responses are registered only in the FDX2 factory.
            response.Register(new GetWindowPositionAndSizeResponse(unit, dispatcher));

            response.Register(new GetWindowImagePositionAndSizeResponse(unit, dispatcher));

            response.Register(new GetWindowBackgroundColorResponse(unit, dispatcher));

            response.Register(new GetWindowVideoSwitchingEffectResponse(unit, dispatcher));

            response.Register(new GetWindowInvisibleResponse(unit, dispatcher));

            response.Register(new GetWindowPriorityResponse2(unit, dispatcher));

            response.Register(new GetOverlayTextPositionResponse(unit, dispatcher));

            response.Register(new GetOverlayTextSizeResponse(unit, dispatcher));

            response.Register(new GetBorderSizeResponse(unit, dispatcher));

            response.Register(new GetBorderColorResponse(unit, dispatcher));

            // The status and monitoring responses close the list in the same order as in the MSD62
            // factory.
            response.Register(new GetInputStatusResponse(unit, dispatcher));

            response.Register(new GetOutputStatusResponse(unit, dispatcher));

            response.Register(new GetTemperatureResponse(unit, dispatcher));

            response.Register(new GetFanStatusResponse(unit, dispatcher));

            response.Register(new GetPowerVoltageResponse(unit, dispatcher));

            response.Register(new GetSlotBoardTemperatureResponse(unit, dispatcher));

            response.Register(new GetButtonLockResponse(unit, dispatcher));

            response.Register(new GetButtonLockTargetResponse(unit, dispatcher));

            response.Register(new GetSlotBoardResponse(unit, dispatcher));

            // The populated responser goes back to the caller; the static factory keeps no
            // reference to it.
            return response;
        }
    }

    #endregion

    #region

    /// <summary>
    /// MSD62SeriesŴmFŔS֌PRXŵf[Ěěp
    /// </summary>
    public static class MSD62SeriesBRIVIRIOCommandResponserFactory
    {
        /// <summary>
        /// idkřipďr@Ěžčp
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="dispatcher"></param>
        /// <returns></returns>
        public static BRIVIRIOCommandResponser Create(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Same version conversion and console output as the FDX2 factory, used here only for
            // the bitmap branch.
            double version = VersionHelper.ConvertValue(unit.Version);

            Console.WriteLine("Version:" + version.ToString());

            // Every response registered below also appears in the FDX2 factory, so this series
            // gets a strict subset of the FDX2 queries.
            BRIVIRIOCommandResponser response = new BRIVIRIOCommandResponser();

            response.Register(new GetCrossPointResponse(unit, dispatcher));

            response.Register(new GetOutputResolutionResponse(unit, dispatcher));

            response.Register(new GetOutputAspectResponse(unit, dispatcher));

            response.Register(new GetVideoWallTypeAndPositionResponse(unit, dispatcher));

            // Only the plain video size/position response is registered here; there is no 2
            // variant.
            response.Register(new GetVideoSizeAndVideoPositionResponse(unit, dispatcher));

            response.Register(new GetBlankColorAndBackgroundColorResponse(unit, dispatcher));

            response.Register(new GetTestPatternResponse(unit, dispatcher));

            response.Register(new GetVideoSyncProcessingResponse(unit, dispatcher));

            response.Register(new GetVideoSyncModeResponse(unit, dispatcher));

            // Unlike the FDX2 list, no sync-output or video-output response sits between sync mode
            // and HDCP output.
            response.Register(new GetHDCPOutputResponse(unit, dispatcher));

            response.Register(new GetOutputModeResponse(unit, dispatcher));

            response.Register(new GetDeepColorResponse(unit, dispatcher));

            response.Register(new GetVideoSwitchigEffectResponse(unit, dispatcher));

            response.Register(new GetOutputHDMIModeResponse(unit, dispatcher));

            response.Register(new GetHotPlugOffMaskResponse(unit, dispatcher));

            // The SDI format conversion and SDI output mode responses that precede input position
            // in the FDX2 list are absent here.
            response.Register(new GetInputPositionResponse(unit, dispatcher));

            response.Register(new GetInputSizeResponse(unit, dispatcher));

            response.Register(new GetAspectResponse(unit, dispatcher));

            response.Register(new GetOutputBrightnessResponse(unit, dispatcher));

            response.Register(new GetOutputContrastResponse(unit, dispatcher));

            response.Register(new GetInputGammaResponse(unit, dispatcher));

            response.Register(new GetSharpnessResponse(unit, dispatcher));

            response.Register(new GetBrightnessResponse(unit, dispatcher));

            response.Register(new GetContrastResponse(unit, dispatcher));

            response.Register(new GetHueResponse(unit, dispatcher));

            response.Register(new GetSaturationResponse2(unit, dispatcher));

            response.Register(new GetInputDetectTimeResponse(unit, dispatcher));

            response.Register(new GetHDCPEnableResponse(unit, dispatcher));

            response.Register(new GetSDIAudioGroupResponse(unit, dispatcher));

            response.Register(new Get3GSDIDualStreamResponse(unit, dispatcher));

            response.Register(new GetOutputMuteResponse(unit, dispatcher));

            response.Register(new GetOutputLipSyncResponse(unit, dispatcher));

            response.Register(new GetEmbeddedAudioResponse(unit, dispatcher));

            // No SDI audio output group or audio stable-wait response is registered ahead of this
            // entry for this series.
            response.Register(new GetChannelForExternalModeResponse(unit, dispatcher));

            response.Register(new GetEDIDResolutionResponse(unit, dispatcher));

            response.Register(new GetDeepColorInputResponse(unit, dispatcher));

            response.Register(new GetFrameRateResponse(unit, dispatcher));

            response.Register(new GetSpeakerResponse(unit, dispatcher));

            response.Register(new GetAudioFormatResponse(unit, dispatcher));

            response.Register(new GetPresetMemoryNameResponse(unit, dispatcher));

            response.Register(new GetEditCrossPointMemoryResponse(unit, dispatcher));

            response.Register(new GetRS232CParameterResponse(unit, dispatcher));

            response.Register(new GetIPAddressResponse(unit, dispatcher));

            response.Register(new GetSubnetMaskResponse(unit, dispatcher));

            response.Register(new GetControlPortResponse(unit, dispatcher));

            response.Register(new GetBitmapOutputResponse(unit, dispatcher));

            response.Register(new GetStartupBitmapResponse(unit, dispatcher));

            // Same 1.01 threshold as the FDX2 factory: below it the original bitmap trio is
            // registered, otherwise the 2 variants.
            if (version < 1.01)
            {
                response.Register(new GetBitmapBackgrooundColorResponse(unit, dispatcher));

                response.Register(new GetBitmapAspectResponse(unit, dispatcher));

                response.Register(new GetBitmapPositionResponse(unit, dispatcher));
            }
            else
            {
                response.Register(new GetBitmapBackgrooundColorResponse2(unit, dispatcher));

                response.Register(new GetBitmapAspectResponse2(unit, dispatcher));

                response.Register(new GetBitmapPositionResponse2(unit, dispatcher));
            }

            // The list goes straight from bitmap to status and monitoring responses. No window,
            // overlay-text or border response is registered for this series.
            response.Register(new GetInputStatusResponse(unit, dispatcher));

            response.Register(new GetOutputStatusResponse(unit, dispatcher));

            response.Register(new GetTemperatureResponse(unit, dispatcher));

            response.Register(new GetFanStatusResponse(unit, dispatcher));

            response.Register(new GetPowerVoltageResponse(unit, dispatcher));

            response.Register(new GetSlotBoardTemperatureResponse(unit, dispatcher));

            response.Register(new GetButtonLockResponse(unit, dispatcher));

            response.Register(new GetButtonLockTargetResponse(unit, dispatcher));

            response.Register(new GetSlotBoardResponse(unit, dispatcher));

            return response;
        }
    }

    #endregion
}
