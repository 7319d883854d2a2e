/*
 * Builds an export workbook for a product unit with one sheet per settings menu, where every
 * cell's current and default value is fetched through the unit's lookup methods. Create calls the
 * sheet builders one after another, and each builder follows the same recipe. It makes a path
 * string per setting from the unit's ProductID and may pair that path with a formatter that turns
 * a raw value into text for the unit's model. It then gathers these into condition sets and passes
 * them to an XlsxTableSetFactory, and places the resulting table on a sheet named by the menu ID.
 * CreateFormatter is the shared adapter that lets typed conversion functions act as untyped
 * formatters.
 */
using System;
using BRIVIRIO.Xlsx;

namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Builds the export workbook for the LANLAREL01UHD models, one sheet per settings menu, each
    /// holding current and default values read through the unit's callbacks.
    /// </summary>
    public class LANLAREL01UHDSeriesXlsxFileObjectFactory
    {
        /// <summary>
        /// Sheets are added in the order of these calls, so moving a line moves that sheet within
        /// the workbook. Every builder dereferences unit at once, so a null unit fails on the first
        /// call. Only eight builders are called here.
        /// </summary>
        public static XlsxFileObject Create(ProductModelUnit unit)
        {
            XlsxFileObject fileObject = new XlsxFileObject();
            fileObject.Add(GetOutputTimingSheet(unit));
            fileObject.Add(GetOutputSettingSheet(unit));
            fileObject.Add(GetInputTimingSheet(unit));
            fileObject.Add(GetInputSettingSheet(unit));
            fileObject.Add(GetVideoWallSheet(unit));
            fileObject.Add(GetAudioSheet(unit));
            fileObject.Add(GetEDIDSheet(unit));
            fileObject.Add(GetOthersSheet(unit));
            return fileObject;
        }
        /// <summary>
        /// Produces a sheet with the same name and the same nine columns as GetOutputTimingSheet.
        /// It uses the OutputTiming menu ID, the "OUT" label and the model's Output() count. A
        /// change to one of the two methods is not reflected in the other.
        /// </summary>
        private static XlsxSheet GetCrossPointSheet(ProductModelUnit unit)
        {
            XlsxSheet sheet = new XlsxSheet(ProductModelMenu.OutputTiming.ToID());
            // The factory gets the unit's GetValue and GetDefaultValue as delegates, so values
            // come from this unit when the table is built, keyed by the path strings below.
            XlsxTableSetFactory factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            // Each path is the unit's ProductID combined with one output-timing menu entry. It is
            // the key later handed to the value callbacks.
            string resolutionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                           OutputTimingMenu.OutputResolution);
            string aspectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputAspect);
            string rotatePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                           OutputTimingMenu.OutputRotate);
            string mirrorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputMirror);

            string contrastPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                             OutputTimingMenu.OutputContrast);

            string brightnessPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputBrightness);

            string blankColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.BlankColor);

            string backgroundColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.BackgoundColor);
            string testPatternPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.TestPattern);
            // Each formatter captures unit.ProductModel, so the same raw value can render
            // differently per model. The type argument must match what the value callbacks return
            // for that path, or the cast inside CreateFormatter throws when a cell is formatted.
            var aspectFormatter = CreateFormatter<int>(OutputAspectFactory.ConvertToString, unit.ProductModel);
            var rotateFormatter = CreateFormatter<Rotate>(OutputRotate.ConvertToString, unit.ProductModel);
            var mirrorFormatter = CreateFormatter<Mirror>(OutputMirror.ConvertToString, unit.ProductModel);
            var testPatternFormatter = CreateFormatter<int>(TestPatternFactory.ConvertToString, unit.ProductModel);

            // A condition set with only a Path carries no text conversion. Resolution, contrast,
            // brightness and both colour settings are passed on that way.
            var resolutionSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = resolutionPath
            };
            var aspectSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = aspectPath,
                Formatter = aspectFormatter
            };
            var rotateSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = rotatePath,
                Formatter = rotateFormatter
            };
            var mirrorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = mirrorPath,
                Formatter = mirrorFormatter
            };
            var contrastSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = contrastPath
            };
            var brightnessSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = brightnessPath
            };
            var blankColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = blankColorPath
            };
            var backgroundColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = backgroundColorPath
            };
            var testPatternSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = testPatternPath,
                Formatter = testPatternFormatter
            };
            // The order of this array is the order in which the settings reach factory.Create, so
            // reordering it changes how they are laid out.
            var settings = new XlsxTableSetColumnConditionSet[]
            {
                resolutionSetting,
                aspectSetting,
                rotateSetting,
                mirrorSetting,
                contrastSetting,
                brightnessSetting,
                blankColorSetting,
                backgroundColorSetting,
                testPatternSetting
            };
            // The model's Output() value is passed with the label "OUT" as the count the table
            // factory works with.
            int outputCount = unit.ProductModel.Output();
            var table = factory.Create("OUT",
                                       outputCount,
                                       settings).ToXlsxSheet();
            // The table is placed with AddRight at (0, 1), as on most sheets here. The
            // input-timing sheet uses SetValue at (0, 0) instead.
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Exports the nine output-timing settings, labelled "OUT" and counted by the model's
        /// Output() value. Aspect, rotate, mirror and test pattern get formatters. The other five
        /// are passed with a path alone.
        /// </summary>
        private static XlsxSheet GetOutputTimingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.OutputTiming.ToID());
            // The value and default-value lookups both go to this unit, so current and default
            // values for a cell share the same path key.
            var factory = new XlsxTableSetFactory(unit.GetValue,unit.GetDefaultValue);
            string resolutionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                           OutputTimingMenu.OutputResolution);
            string aspectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputAspect);
            string rotatePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                           OutputTimingMenu.OutputRotate);
            string mirrorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputMirror);

            string contrastPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                             OutputTimingMenu.OutputContrast);

            string brightnessPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.OutputBrightness);

            string blankColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.BlankColor);

            string backgroundColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                            OutputTimingMenu.BackgoundColor);
            string testPatternPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID,
                                                             OutputTimingMenu.TestPattern);
            // Aspect and test pattern convert from int, while rotate and mirror convert from the
            // Rotate and Mirror types. The value fetched for each path must unbox to that exact
            // type when its cell is formatted.
            var aspectFormatter = CreateFormatter<int>(OutputAspectFactory.ConvertToString, unit.ProductModel);
            var rotateFormatter = CreateFormatter<Rotate>(OutputRotate.ConvertToString, unit.ProductModel);
            var mirrorFormatter = CreateFormatter<Mirror>(OutputMirror.ConvertToString, unit.ProductModel);
            var testPatternFormatter = CreateFormatter<int>(TestPatternFactory.ConvertToString, unit.ProductModel);

            var resolutionSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = resolutionPath
            };
            var aspectSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = aspectPath,
                Formatter = aspectFormatter
            };
            var rotateSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = rotatePath,
                Formatter = rotateFormatter
            };
            var mirrorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = mirrorPath,
                Formatter = mirrorFormatter
            };
            var contrastSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = contrastPath
            };
            var brightnessSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = brightnessPath
            };
            var blankColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = blankColorPath
            };
            var backgroundColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = backgroundColorPath
            };
            var testPatternSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = testPatternPath,
                Formatter = testPatternFormatter
            };
            // These nine condition sets are the same, and in the same order, as those in
            // GetCrossPointSheet.
            var settings = new XlsxTableSetColumnConditionSet[]
            {
                resolutionSetting,
                aspectSetting,
                rotateSetting,
                mirrorSetting,
                contrastSetting,
                brightnessSetting,
                blankColorSetting,
                backgroundColorSetting,
                testPatternSetting
            };
            // Changing the count changes how many entries the table factory builds for each
            // setting.
            int outputCount = unit.ProductModel.Output();
            var table = factory.Create("OUT",
                                       outputCount,
                                       settings).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Exports five video-wall settings through CreateNonHeaderRow, which is given no count and
        /// no header label, unlike the per-output sheets.
        /// </summary>
        private static XlsxSheet GetVideoWallSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.VideoWall.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            // These paths come from the menu entries' ToPath with the ProductID, rather than from
            // BRIVIRIOAsidePath.CreatePath as on the timing sheets.
            string externalSyncPath = VideoWallMenu.ExternalSync.ToPath(unit.ProductID);
            string videoWallTypePath = VideoWallMenu.VideoWallType.ToPath(unit.ProductID);
            string videoWallPositionPath = VideoWallMenu.VideoWallPosition.ToPath(unit.ProductID);
            string videoSizePath = VideoWallMenu.VideoSize.ToPath(unit.ProductID);
            string videoPositionPath = VideoWallMenu.VideoPosition.ToPath(unit.ProductID);

            // External sync is the only video-wall setting with a formatter. The other four
            // settings are passed with a path alone.
            var externalSyncFormatter = CreateFormatter<int>(ExternalSyncFactory.ConvertToString, unit.ProductModel);
            var externalSyncSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = externalSyncPath,
                Formatter = externalSyncFormatter
            };
            var videoWallTypeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = videoWallTypePath
            };
            var videoWallPositionSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = videoWallPositionPath
            };
            var videoSizeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = videoSizePath
            };
            var videoPositionSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = videoPositionPath
            };

            // The argument order here is the order in which the five settings reach the factory.
            var table = factory.CreateNonHeaderRow(
                externalSyncSetting,
                videoWallTypeSetting,
                videoWallPositionSetting,
                videoSizeSetting,
                videoPositionSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);

            return sheet;
        }
        /// <summary>
        /// Exports the video-detect and HDCP-enable input settings, both converted from int by
        /// their own factory functions.
        /// </summary>
        private static XlsxSheet GetInputSettingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.InputSetting.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var videoDetectPath = InputSettingMenu.InputVideoDetect.ToPath(unit.ProductID);
            var hdcpEnablePath = InputSettingMenu.InputHDCPEnable.ToPath(unit.ProductID);
            var videoDetectFormatter = CreateFormatter<int>(InputDetectFactory.ConvertToString,
                                                            unit.ProductModel);
            var hdcpEnableFormatter = CreateFormatter<int>(HDCPEnableFactory.ConvertToString,
                                                            unit.ProductModel);
            var videoDetectSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = videoDetectPath,
                Formatter = videoDetectFormatter
            };
            var hdcpEnableSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = hdcpEnablePath,
                Formatter = hdcpEnableFormatter
            };
            // The count is taken from the model's Output() value and passed with the label "OUT",
            // the same pair the output sheets use.
            var inputCount = unit.ProductModel.Output();
            var table = factory.Create("OUT",
                                       inputCount,
                                       videoDetectSetting,
                                       hdcpEnableSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Exports nine input-timing settings under the label "IN". Only aspect is formatted, and
        /// it uses AspectFactory, a different conversion from the OutputAspectFactory used on the
        /// output-timing sheet.
        /// </summary>
        private static XlsxSheet GetInputTimingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.InputTiming.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var inputPositionPath = InputTimingMenu.InputPosition.ToPath(unit.ProductID);
            var inputSizePath = InputTimingMenu.InputSize.ToPath(unit.ProductID);
            // This path feeds the aspect column, whose formatter expects an int value.
            var inputAspecttPath = InputTimingMenu.InputAspect.ToPath(unit.ProductID);
            var inputSharpnessPath = InputTimingMenu.InputSharpness.ToPath(unit.ProductID);
            var inputContrastPath = InputTimingMenu.InputContrast.ToPath(unit.ProductID);
            var inputBrightnessPath = InputTimingMenu.InputBrightness.ToPath(unit.ProductID);
            var inputHuePath = InputTimingMenu.InputHue.ToPath(unit.ProductID);
            var inputSaturationPath = InputTimingMenu.InputSaturation.ToPath(unit.ProductID);
            var inputGammaPath = InputTimingMenu.InputGamma.ToPath(unit.ProductID);
            var aspectFormatter = CreateFormatter<int>(AspectFactory.ConvertToString, unit.ProductModel);
            var inputPositionSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputPositionPath
            };
            var inputSizeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputSizePath
            };
            var inputAspectSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputAspecttPath,
                Formatter = aspectFormatter
            };
            var inputSharpnessSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputSharpnessPath
            };
            var inputContrastSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputContrastPath
            };
            var inputBrightnessSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputBrightnessPath
            };
            var inputHueSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputHuePath
            };
            var inputSaturationSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputSaturationPath
            };
            var inputGammaSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = inputGammaPath
            };
            // The count is taken from the model's Output() value and passed with the label "IN".
            var inputCount = unit.ProductModel.Output();
            var table = factory.Create("IN",
                                       inputCount,
                                       inputPositionSetting,
                                       inputSizeSetting,
                                       inputAspectSetting,
                                       inputSharpnessSetting,
                                       inputContrastSetting,
                                       inputBrightnessSetting,
                                       inputHueSetting,
                                       inputSaturationSetting,
                                       inputGammaSetting).ToXlsxSheet();
            // Unlike the other sheets, this table is written with SetValue at (0, 0) rather than
            // AddRight at (0, 1), so its placement on the sheet differs.
            sheet.SetValue(table, 0, 0);
            return sheet;
        }
        /// <summary>
        /// Exports five output settings: mode, HDMI mode, HDCP mode, hot-plug-off mask and deep
        /// colour. Every one has an int formatter bound to the unit's model.
        /// </summary>
        private static XlsxSheet GetOutputSettingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.OutputSetting.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var outputModePath = OutputSettingMenu.OutputMode.ToPath(unit.ProductID);
            var outputHDMIModePath = OutputSettingMenu.OutputHDMIMode.ToPath(unit.ProductID);
            var outputHDCPModePath = OutputSettingMenu.OutputHDCPMode.ToPath(unit.ProductID);
            var outputHotPlugOffMaskPath = OutputSettingMenu.HotPlugOffMask.ToPath(unit.ProductID);
            var deepColorOutputPath = OutputSettingMenu.DeepColorOutput.ToPath(unit.ProductID);

            // Each formatter wraps its factory's ConvertToString. A value fetched for the matching
            // path that is not a boxed int makes the cast in CreateFormatter throw.
            var modeFormatter = CreateFormatter<int>(OutputModeFactory.ConvertToString, unit.ProductModel);
            var hdmiModeFormatter = CreateFormatter<int>(OutputHDMIModeFactory.ConvertToString, unit.ProductModel);
            var hdcpModeFormatter = CreateFormatter<int>(OutputHDCPModeFactory.ConvertToString, unit.ProductModel);
            var hotPlugOffFormatter = CreateFormatter<int>(OutputHotPlugOffMaskFactory.ConvertToString, unit.ProductModel);
            var deepColorFormatter = CreateFormatter<int>(DeepColorFactory.ConvertToString, unit.ProductModel);

            var outputModeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputModePath,
                Formatter = modeFormatter
            };
            var outputHDMIModeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputHDMIModePath,
                Formatter = hdmiModeFormatter
            };
            var outputHDCPModeSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputHDCPModePath,
                Formatter = hdcpModeFormatter
            };
            var hotPlugOffMaskSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputHotPlugOffMaskPath,
                Formatter = hotPlugOffFormatter
            };
            var deepColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = deepColorOutputPath,
                Formatter = deepColorFormatter
            };

            // The count is taken from the model's Output() value and passed with the label "OUT".
            int count = unit.ProductModel.Output();
            var table = factory.Create("OUT",
                                       count,
                                       outputModeSetting,
                                       outputHDMIModeSetting,
                                       outputHDCPModeSetting,
                                       hotPlugOffMaskSetting,
                                       deepColorSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Exports five audio settings. Only mute and multi audio are formatted, and multi audio
        /// goes through the channel conversion, not a conversion of its own.
        /// </summary>
        private static XlsxSheet GetAudioSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.Audio.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var outputLevelPath = AudioMenu.OutputLevel.ToPath(unit.ProductID);
            var outputMutePath = AudioMenu.OutputMute.ToPath(unit.ProductID);
            var multiAudioPath = AudioMenu.MultiAudio.ToPath(unit.ProductID);
            var outputLipSyncPath = AudioMenu.OutputLipSync.ToPath(unit.ProductID);
            var testTonePath = AudioMenu.TestTone.ToPath(unit.ProductID);
            var muteFormatter = CreateFormatter<int>(AudioMuteFactory.ConvertToString, unit.ProductModel);
            // The channel formatter is bound to the multi-audio path below. Level, lip sync and
            // test tone are passed with a path alone.
            var channelFormatter = CreateFormatter<int>(AudioChannelFactory.ConvertToString, unit.ProductModel);
            var outputLevelSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputLevelPath
            };
            var outputMuteSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputMutePath,
                Formatter = muteFormatter
            };
            var multiAudioSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = multiAudioPath,
                Formatter = channelFormatter
            };
            var outputLipSyncSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = outputLipSyncPath
            };
            var testToneSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = testTonePath
            };
            // The count is taken from the model's Output() value and passed with the label "OUT".
            int count = unit.ProductModel.Output();
            var table = factory.Create("OUT",
                                       count,
                                       outputLevelSetting,
                                       outputMuteSetting,
                                       multiAudioSetting,
                                       outputLipSyncSetting,
                                       testToneSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Exports four EDID settings, all formatted, under the label "IN". The audio-format column
        /// converts from the AudioFormat type, while the other three convert from int.
        /// </summary>
        private static XlsxSheet GetEDIDSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.EDID.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var edidDataPath = EDIDMenu.EDIDData.ToPath(unit.ProductID);
            var deepColorPath = EDIDMenu.DeepColorInput.ToPath(unit.ProductID);
            var speakerPath = EDIDMenu.Speaker.ToPath(unit.ProductID);
            var audioFormatPath = EDIDMenu.AudioFormat.ToPath(unit.ProductID);
            var eDIDDataFormatter = CreateFormatter<int>(EDIDDataFactory.ConvertToString, unit.ProductModel);
            var deepColorInputFormatter = CreateFormatter<int>(DeepColorInputFactory.ConvertToString, unit.ProductModel);
            var speakerFormatter = CreateFormatter<int>(SpeakerFactory.ConvertToString, unit.ProductModel);
            // For this formatter, the value fetched for the audio-format path must unbox to
            // AudioFormat, not int.
            var audioFormatFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToString, unit.ProductModel);
            var edidDataSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = edidDataPath,
                Formatter = eDIDDataFormatter
            };
            var deepColorSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = deepColorPath,
                Formatter = deepColorInputFormatter
            };
            var speakerSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = speakerPath,
                Formatter = speakerFormatter
            };
            var audioFormatSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = audioFormatPath,
                Formatter = audioFormatFormatter
            };
            // The count is taken from the model's Output() value and passed with the label "IN".
            int count = unit.ProductModel.Output();
            var table = factory.Create("IN",
                                       count,
                                       edidDataSetting,
                                       deepColorSetting,
                                       speakerSetting,
                                       audioFormatSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Builds a preset-memory sheet with a single setting and no formatter. It is labelled
        /// "Number" and counted by the model's PresetMemory() value rather than Output().
        /// </summary>
        private static XlsxSheet GetPresetMemorySheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.PresetMemory.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var presetMemoryPath = PresetMemoryMenu.PresetMemory.ToPath(unit.ProductID);
            var presetMemorySetting = new XlsxTableSetColumnConditionSet()
            {
                Path = presetMemoryPath
            };
            int count = unit.ProductModel.PresetMemory();
            var table = factory.Create("Number",
                              count,
                              presetMemorySetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Builds a LAN sheet from IP address, subnet mask and control port through
        /// CreateNonHeaderRow, none of them formatted.
        /// </summary>
        private static XlsxSheet GetLANSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.LAN.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var ipAddressPath = LANMenu.IPAddress.ToPath(unit.ProductID);
            var subnetMaskPath = LANMenu.SubnetMask.ToPath(unit.ProductID);
            var controlPortPath = LANMenu.ControlPort.ToPath(unit.ProductID);
            var ipAddressSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = ipAddressPath
            };
            var subnetMaskSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = subnetMaskPath
            };
            var controlPortSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = controlPortPath
            };
            var table = factory.CreateNonHeaderRow(ipAddressSetting,
                                                   subnetMaskSetting,
                                                   controlPortSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }
        /// <summary>
        /// Builds the last sheet added by Create. It holds only the operation-lock setting, with an
        /// int formatter, in a non-header row.
        /// </summary>
        private static XlsxSheet GetOthersSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.Others.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var operationLockPath = OthersMenu.OperationLock.ToPath(unit.ProductID);
            var operationLockFormatter = CreateFormatter<int>(OperationLockFactory.ConvertToString,
                                                              unit.ProductModel);
            var operationLockSetting = new XlsxTableSetColumnConditionSet()
            {
                Path = operationLockPath,
                Formatter = operationLockFormatter
            };
            var table = factory.CreateNonHeaderRow(operationLockSetting).ToXlsxSheet();
            sheet.AddRight(table, 0, 1);
            return sheet;
        }

        /// <summary>
        /// Adapts a typed conversion into a Func&lt;object, string&gt; by capturing model and
        /// casting the argument to T on each call. For example,
        /// CreateFormatter&lt;int&gt;(AudioMuteFactory.ConvertToString, model) returns f, and f(1)
        /// calls AudioMuteFactory.ConvertToString(model, 1). f("1") throws InvalidCastException,
        /// and f(null) with a value-type T throws NullReferenceException. These errors surface when
        /// a cell is formatted, not when the formatter is created.
        /// </summary>
        private static Func<object, string> CreateFormatter<T>(Func<ProductModel, T, string> function,
                                                               ProductModel model)
        {
            return (s) => function.Invoke(model, (T)s);
        }
    }
}
