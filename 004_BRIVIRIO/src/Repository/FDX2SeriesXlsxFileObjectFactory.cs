/*
 * Builds the spreadsheet model for one device unit. Create runs one private builder per settings
 * area, each turning the unit's stored settings into a named XlsxSheet, and adds those sheets to a
 * single XlsxFileObject. Each builder follows the same steps. It makes an XlsxTableSetFactory from
 * the unit's GetValue and GetDefaultValue delegates and builds one path per setting with
 * BRIVIRIOAsidePath.CreatePath. It wraps a typed conversion from CreateFormatter in an
 * XlsxTableSetColumnConditionSet, lays the resulting table onto the sheet, and only then computes
 * border and header-color options from what was laid out. Per-input and per-output tables share a
 * leading SLOT column and BOARD column from the row-header helpers, while the parsed firmware
 * version and the product model decide which columns and sheets appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.InputTiming;
using BRIVIRIO.Xlsx;
using BRIVIRIO.ImageEffect;
using BRIVIRIO.LAN;

namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Stateless: every member is static and there are no fields, so each call to Create builds a
    /// fresh file object from the unit it is given and nothing carries over between calls.
    /// </summary>
    public class FDX2SeriesXlsxFileObjectFactory
    {
        /// <summary>
        /// Builds the whole file object for one unit. It reads the version once for the
        /// multi-window gate, adds the board sheet first, then builds every other sheet and adds
        /// them in a fixed sequence. Any exception from a builder, for example GetChannel meeting
        /// an audio board type outside 0–3, propagates out of Create and no file object is
        /// returned.
        /// </summary>
        public static XlsxFileObject Create(ProductModelUnit unit)
        {
            var fileObject = new XlsxFileObject();

            // Parsed here only for the MULTI WINDOW decision below; GetOutputSettingSheet parses
            // unit.Version again on its own for its column gates.
            var version = VersionHelper.ConvertValue(unit.Version);

            //Boad
            ///model,version
            var sheetModelVersionboard = GetBoardSheet(unit);
            // The board sheet is the only one added as soon as it is built, so it is the first
            // sheet added to the file object in every case.
            fileObject.Add(sheetModelVersionboard);

            //--------------------
            //Output Settings
            //--------------------
            //CROSSPOINT
            ///VIDEO
            var sheetCrossPoint = GetCrossPoint(unit);

            //OUTPUTIMAGE
            ///RESOLUTION
            ///ASPECT_RATIO
            ///IMAGE_POSITION
            ///IMAGE_SIZE
            ///BACKGROUND_COLOR
            ///TEST_PATTERN
            ///VIDEO_WALL_TYPE
            ///VIDEO_WALL_POSITION
            ///VIDEO_SYNC_MODE
            ///VIDEO_SYNC_PROCESSING
            var sheetOutputImage = GetOutputImageSheet(unit);

            //OUTPUTSIGNAL
            ///SYNC_SIGNAL_OUTPUT
            ///NO_SIGNAL_IMAGE
            ///HDCP_OUTPUT_MODE
            ///SIGNAL_FORMAT
            ///DEEP_COLOR
            ///VIDEO_SWITCHING_EFFECT
            ///EDID_ERR_OUTPUT_MODE
            ///HOTPLUG_MASK
            ///SDI_COLOR_SPACE_CONV.
            var sheetOutputSetting = GetOutputSettingSheet(unit);

            //--------------------
            //Input Settings
            //--------------------
            //INPUTIMAGE
            ///INPUT_ASPECT
            var sheetInputImage = GetInputImageSheet(unit);
            //INPUTSIGNAL
            ///NO_INPUT_MONITORING
            ///HDCP_INPUT_MODE
            ///SDI_AUDIO_GROUP
            ///_3G-SDI_DUAL_STREAM
            ///SDI_INPUT_MODE
            var sheetInputSettings = GetInputSettingSheet(unit);
            ///START_POSITION
            ///ACTIVE
            var sheetInputTiming = GetInputTimingSheet(unit);
            //PICTUREADJUSTMENT
            ///OUTPUT_BRIGHTNESS
            ///OUTPUT_CONTRAST
            ///OUTPUT_GAMMA
            ///INPUT_SHARPNESS
            ///INPUT_BRIGHTNESS
            ///INPUT_CONTRAST
            ///INPUT_HUE
            ///INPUT_SATURATION
            var sheetPictureAdjustment = GetPictureAdjustmentSheet(unit);

            //--------------------
            //Audio Output Settings
            //--------------------
            ///OUTPUT_MUTE
            ///OUTPUT_LIP_SYNC
            ///EMBEDDED_AUDIO
            ///AUDIO_OUT_SELECT
            ///SDI_AUDIO_GROUP
            var sheetAudioOutput = GetOutputAudioSheet(unit);

            //--------------------
            //Audio Input Settings
            //--------------------
            ///AUDIO_STABLE_WAIT
            var sheetAudioInput = GetInputAudioSheet(unit);

            //--------------------
            //Audio Boad Settings
            //--------------------
            ///AUDIO_BOARD
            ///AUDIO_DE-EMBEDDED
            var sheetAudioBoard = GetAudioBoardSheet(unit);

            //--------------------
            //Resolution Settings
            //--------------------
            ///RESOLUTION
            ///CH._FOR_EXTERNAL_MODE
            ///FRAME_RATE
            ///DEEP_COLOR
            ///AUDIO_FORMAT
            ///SPEAKER
            var sheetResolution = GetEDIDSheet(unit);

            //--------------------
            //PRESETMEMORY Settings
            //--------------------
            ///EDIT_CROSS_POINT
            var sheetPresetMemory = GetPresetMemorySheet(unit);

            //--------------------
            //RS-232C Settings
            //--------------------
            var sheetRS232C = GetRS232CSheet(unit);

            //--------------------
            //LAN Settings
            //--------------------
            ///IP_ADDRESS
            ///SUBNET_MASK
            ///PORT_NUMBER
            var sheetLAN = GetLANSheet(unit);

            //--------------------
            //BITMAP Settings
            //--------------------
            ///BITMAP_OUTPUT
            ///BACKGROUND_COLOR
            ///ASPECT
            ///POSITION
            var sheetBitmap = GetBitmapSheet(unit);

            //--------------------
            //Others Settings
            //--------------------
            var sheetOthers = GetOthersSheet(unit);

            {
                // Sheets are added in this sequence, which differs from the build sequence above:
                // PRESET MEMORY is built before COM PORT and LAN but added after them, right
                // before BITMAP.
                fileObject.Add(sheetCrossPoint);
                fileObject.Add(sheetOutputImage);
                fileObject.Add(sheetOutputSetting);

                fileObject.Add(sheetInputImage);
                fileObject.Add(sheetInputSettings);
                fileObject.Add(sheetInputTiming);

                fileObject.Add(sheetPictureAdjustment);
                fileObject.Add(sheetAudioOutput);
                fileObject.Add(sheetAudioInput);
                fileObject.Add(sheetAudioBoard);

                fileObject.Add(sheetResolution);

                fileObject.Add(sheetRS232C);
                fileObject.Add(sheetLAN);
                fileObject.Add(sheetPresetMemory);
                fileObject.Add(sheetBitmap);
                // MULTI WINDOW is added only when the parsed version is at least 1.04 and the
                // model is not FDX_S64U. For example, version 1.03 on any model, or 1.05 on
                // FDX_S64U, leaves it out, and SYSTEM SETTINGS then follows BITMAP directly.
                if(1.04 <= version)
                {
                    if (!(unit.ProductModel == ProductModel.FDX_S64U))
                    {
                        //--------------------
                        //MultiWindow Settings
                        //--------------------
                        fileObject.Add(GetMutiWindowSheet(unit));
                    }
                }
                // SYSTEM SETTINGS is added last whichever branch was taken above.
                fileObject.Add(sheetOthers);
            }

            return fileObject;
        }

        /// <summary>
        /// One row per output: the SLOT and BOARD columns from GetOutputBoardRowHeaderColumns, then
        /// a single value column headed "IN" whose cells come from CROSS_POINT/VIDEO converted by
        /// VideoCrossPoint.ConvertToString.
        /// </summary>
        private static XlsxSheet GetCrossPoint(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("CROSS POINT");

            // The factory receives the unit's GetValue and GetDefaultValue methods as delegates
            // and reads each path's value through them; no value is fetched directly in this
            // method.
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var verticalSyncTypePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "CROSS_POINT", "VIDEO");
            Func<object, string> verticalSyncTypeFormatter = CreateFormatter<int>(VideoCrossPoint.ConvertToString, unit.ProductModel);
            var verticalSyncType = new XlsxTableSetColumnConditionSet(verticalSyncTypePath, verticalSyncTypeFormatter, "IN", 0);

            // Output() gives the row count. The same count goes to the row-header helpers and to
            // the table factory, so the SLOT and BOARD columns line up row for row with the value
            // column.
            var outputCount = unit.ProductModel.Output();
            var boardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "OUT", outputCount, verticalSyncType).ToXlsxSheet();

            // Tables go onto the sheet with AddRight at row 0 and column offset 1. GetSheetOptions
            // below has to run after this, because it reads the sheet's RowCount and builds its
            // border from the sheet as it stands at that moment.
            sheet.AddRight(table, 0, 1);

            // Start column 1 and start row 2 are the defaults of GetSheetOptions, passed
            // explicitly; every single-table row-header sheet in this class uses the same pair.
            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// One row per output with sixteen value columns after SLOT and BOARD. Compound settings
        /// are split across columns: image position, image size, video wall type and video wall
        /// position each give an H and a V column, and background color gives Red, Green and Blue.
        /// Each group of split columns reads the same path and differs only in its formatter.
        /// </summary>
        private static XlsxSheet GetOutputImageSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("OUTPUT IMAGE");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var resolutionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "RESOLUTION");
            var aspectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "ASPECT_RATIO");
            var imagePositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "IMAGE_POSITION");
            var imageSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "IMAGE_SIZE");
            var backgroundColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "BACKGROUND_COLOR");
            var testPatternPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "TEST_PATTERN");
            var videoWallTypePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "VIDEO_WALL_TYPE");
            var videoWallPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "VIDEO_WALL_POSITION");
            var videoSyncModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "VIDEO_SYNC_MODE");
            var videoSyncProcessingPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_IMAGE", "VIDEO_SYNC_PROCESSING");

            // The resolution formatter ignores the model argument and writes the ID of the
            // resolution's Type, so the cell shows that identifier rather than a formatted width
            // and height.
            Func<object, string> resolutionFormatter = CreateFormatter<FDXResolution>((model, resolution) => resolution.Type.ToID(), unit.ProductModel);
            Func<object, string> aspectFormatter = CreateFormatter<int>(OutputAspectFactory.ConvertToString, unit.ProductModel);
            // Paired H/V formatters take the same stored value and each pulls out one component;
            // the cast inside CreateFormatter requires the stored value to really be a
            // VideoPosition, VideoSize, RGBColor and so on, matching the type argument given here.
            Func<object, string> imagePositionHFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.HString(value), unit.ProductModel);
            Func<object, string> imagePositionVFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.VString(value), unit.ProductModel);
            Func<object, string> imageSizeHFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.HString(value), unit.ProductModel);
            Func<object, string> imageSizeVFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.VString(value), unit.ProductModel);
            Func<object, string> backgroundColorRedFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.RedString(value), unit.ProductModel);
            Func<object, string> backgroundColorGreenFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.GreenString(value), unit.ProductModel);
            Func<object, string> backgroundColorBlueFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.BlueString(value), unit.ProductModel);
            Func<object, string> testPatternFormatter = CreateFormatter<int>(TestPatternFactory.ConvertToString, unit.ProductModel);
            Func<object, string> videoWallTypeHFormatter = CreateFormatter<VideoWallType>((model, value) => VideoWallType.HString(value), unit.ProductModel);
            Func<object, string> videoWallTypeVFormatter = CreateFormatter<VideoWallType>((model, value) => VideoWallType.VString(value), unit.ProductModel);
            Func<object, string> videoWallPositionHFormatter = CreateFormatter<VideoWallPosition>((model, value) => VideoWallPosition.HString(value), unit.ProductModel);
            Func<object, string> videoWallPositionVFormatter = CreateFormatter<VideoWallPosition>((model, value) => VideoWallPosition.VString(value), unit.ProductModel);
            Func<object, string> videoSyncModeFormatter = CreateFormatter<int>(VideoSyncMode.ConvertToString, unit.ProductModel);
            Func<object, string> videoSyncProcessingFormatter = CreateFormatter<int>(VideoSyncProcessing.ConvertToString, unit.ProductModel);

            //Cell Ditail
            var resolutionSet = new XlsxTableSetColumnConditionSet(resolutionPath, resolutionFormatter, null, 0);
            var aspectSet = new XlsxTableSetColumnConditionSet(aspectPath, aspectFormatter, null, 0);
            // A null header leaves the column title to XlsxTableSetColumnConditionSet. The split
            // columns get explicit titles such as "IMAGE POSITION(H)" and "IMAGE POSITION(V)", so
            // the two columns built from one path can be told apart on the sheet.
            var imagePositionHSet = new XlsxTableSetColumnConditionSet(imagePositionPath, imagePositionHFormatter, "IMAGE POSITION(H)", 0);
            var imagePositionVSet = new XlsxTableSetColumnConditionSet(imagePositionPath, imagePositionVFormatter, "IMAGE POSITION(V)", 0);
            var imageSizeHSet = new XlsxTableSetColumnConditionSet(imageSizePath, imageSizeHFormatter, "IMAGE SIZE(H)", 0);
            var imageSizeVSet = new XlsxTableSetColumnConditionSet(imageSizePath, imageSizeVFormatter, "IMAGE SIZE(V)", 0);
            var backgroundColorRedSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorRedFormatter, "BACKGROUND COLOR(Red)", 0);
            var backgroundColorGreenSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorGreenFormatter, "BACKGROUND COLOR(Green)", 0);
            var backgroundColorBlueSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorBlueFormatter, "BACKGROUND COLOR(Blue)", 0);
            var testPatternSet = new XlsxTableSetColumnConditionSet(testPatternPath, testPatternFormatter, null, 0);
            var videoWallTypeHSet = new XlsxTableSetColumnConditionSet(videoWallTypePath, videoWallTypeHFormatter, "VIDEO WALL TYPE(H)", 0);
            var videoWallTypeVSet = new XlsxTableSetColumnConditionSet(videoWallTypePath, videoWallTypeVFormatter, "VIDEO WALL TYPE(V)", 0);
            var videoWallPositionHSet = new XlsxTableSetColumnConditionSet(videoWallPositionPath, videoWallPositionHFormatter, "VIDEO WALL POSITION(H)", 0);
            var videoWallPositionVSet = new XlsxTableSetColumnConditionSet(videoWallPositionPath, videoWallPositionVFormatter, "VIDEO WALL POSITION(V)", 0);
            var videoSyncModeSet = new XlsxTableSetColumnConditionSet(videoSyncModePath, videoSyncModeFormatter, null, 0);
            var videoSyncProcessingSet = new XlsxTableSetColumnConditionSet(videoSyncProcessingPath, videoSyncProcessingFormatter, null, 0);

            var outputCount = unit.ProductModel.Output();
            var boardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            // Column order on the sheet is the order of the sets in this argument list, not the
            // order in which the paths or formatters were declared above.
            var table = factory.CreateRowHeaderColumns(boardColums, "OUT", outputCount, resolutionSet, aspectSet, imagePositionHSet, imagePositionVSet, imageSizeHSet, imageSizeVSet, backgroundColorRedSet, backgroundColorGreenSet, backgroundColorBlueSet, testPatternSet, videoWallTypeHSet, videoWallTypeVSet, videoWallPositionHSet, videoWallPositionVSet, videoSyncModeSet, videoSyncProcessingSet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Output settings whose columns depend on the firmware version. Six columns are present at
        /// every version; SYNC. SIGNAL OUTPUT and NO_SIGNAL_IMAGE are added from 1.01, and
        /// SDI_COLOR_SPACE_CONV. and SDI_OUTPUT_MODE from 1.04.
        /// </summary>
        private static XlsxSheet GetOutputSettingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("OUTPUT SETTINGS");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            //sheetPath
            var syncSignalOutputPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "SYNC_SIGNAL_OUTPUT");
            var noSignalImagePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "NO_SIGNAL_IMAGE");
            var hdcpOutputModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "HDCP_OUTPUT_MODE");
            var signalFormatPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "SIGNAL_FORMAT");
            var deepColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "DEEP_COLOR");
            var videoSwitchingEffectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "VIDEO_SWITCHING_EFFECT");
            var edidErrOutputModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "EDID_ERR_OUTPUT_MODE");
            var hotplugMaskPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "HOTPLUG_MASK");
            var sdiColorSpaceConvertPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "SDI_COLOR_SPACE_CONV.");
            var sdiOutputModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_SETTINGS", "SDI_OUTPUT_MODE");

            //Cellformatter
            Func<object, string> syncSignalOutputFormatter = CreateFormatter<int>(SyncSignalOutput.ConvertToString, unit.ProductModel);
            Func<object, string> noSignalImageFormatter = CreateFormatter<int>(NoSignalImage.ConvertToString, unit.ProductModel);
            Func<object, string> hdcpOutputModeFormatter = CreateFormatter<int>(OutputHDCPModeFactory.ConvertToString, unit.ProductModel);
            Func<object, string> signalFormatFormatter = CreateFormatter<int>(SignalFormat.ConvertToString, unit.ProductModel);
            Func<object, string> deepColorFormatter = CreateFormatter<int>(DeepColorFactory.ConvertToString, unit.ProductModel);
            Func<object, string> videoSwitchingEffectFormatter = CreateFormatter<int>(VideoSwitchingEffect.ConvertToString, unit.ProductModel);
            Func<object, string> edidErrOutputModeFormatter = CreateFormatter<int>(OutputHDMIModeFactory.ConvertToString, unit.ProductModel);
            Func<object, string> hotplugMaskFormatter = CreateFormatter<int>(OutputHotPlugOffMaskFactory.ConvertToString, unit.ProductModel);
            Func<object, string> sdiColorSpaceConvertFormatter = CreateFormatter<int>(SDIColorSpaceConvert.ConvertToString, unit.ProductModel);
            Func<object, string> sdiOutputModeFormatter = CreateFormatter<int>(SDIOutputMode.ConvertToString, unit.ProductModel);

            //make Cell
            var syncSignalOutputSet = new XlsxTableSetColumnConditionSet(syncSignalOutputPath, syncSignalOutputFormatter, "SYNC. SIGNAL OUTPUT", 0);
            var noSignalImageSet = new XlsxTableSetColumnConditionSet(noSignalImagePath, noSignalImageFormatter, null, 0);
            var hdcpOutputModeSet = new XlsxTableSetColumnConditionSet(hdcpOutputModePath, hdcpOutputModeFormatter, null, 0);
            var signalFormatSet = new XlsxTableSetColumnConditionSet(signalFormatPath, signalFormatFormatter, null, 0);
            var deepColorSet = new XlsxTableSetColumnConditionSet(deepColorPath, deepColorFormatter, null, 0);
            var videoSwitchingEffectSet = new XlsxTableSetColumnConditionSet(videoSwitchingEffectPath, videoSwitchingEffectFormatter, null, 0);
            var edidErrOutputModeSet = new XlsxTableSetColumnConditionSet(edidErrOutputModePath, edidErrOutputModeFormatter, "EDID ERR.OUTPUT MODE", 0);
            var hotplugMaskSet = new XlsxTableSetColumnConditionSet(hotplugMaskPath, hotplugMaskFormatter, null, 0);
            var sdiColorSpaceConvertSet = new XlsxTableSetColumnConditionSet(sdiColorSpaceConvertPath, sdiColorSpaceConvertFormatter, null, 0);
            var sdiOutputModeSet = new XlsxTableSetColumnConditionSet(sdiOutputModePath, sdiOutputModeFormatter, null, 0);

            //Version 1.01
            double version = VersionHelper.ConvertValue(unit.Version);
            // Worked counts of value columns: a parsed version of 1.00 gives 6, anything from 1.01
            // up to below 1.04 gives 8, and 1.04 or higher gives 10. The 1.01 pair always sits
            // first and the 1.04 pair always sits last, so the six fixed columns shift right by
            // two once the version reaches 1.01.
            var cellConditionList = new List<XlsxTableSetColumnConditionSet>();
            {
                if (1.01 <= version)
                {
                    cellConditionList.Add(syncSignalOutputSet);
                }
                if (1.01 <= version)
                {
                    cellConditionList.Add(noSignalImageSet);
                }

                cellConditionList.Add(hdcpOutputModeSet);
                cellConditionList.Add(signalFormatSet);
                cellConditionList.Add(deepColorSet);
                cellConditionList.Add(videoSwitchingEffectSet);
                cellConditionList.Add(edidErrOutputModeSet);
                cellConditionList.Add(hotplugMaskSet);
                if (1.04 <= version)
                {
                    cellConditionList.Add(sdiColorSpaceConvertSet);
                }

                if (1.04 <= version)
                {
                    cellConditionList.Add(sdiOutputModeSet);
                }
            }

            var outputCount = unit.ProductModel.Output();
            var boardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            // ToArray turns the filtered list into the params argument, so only the columns that
            // passed the version tests are created; the unused sets built above are simply
            // dropped.
            var table = factory.CreateRowHeaderColumns(boardColums, "OUT", outputCount, cellConditionList.ToArray()).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// One row per input with a single INPUT_ASPECT column after SLOT and BOARD. It converts
        /// through AspectFactory, not the OutputAspectFactory used by the output image sheet.
        /// </summary>
        private static XlsxSheet GetInputImageSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("INPUT IMAGE");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var inputAspectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_IMAGE", "INPUT_ASPECT");

            Func<object, string> inputAspectFormatter = CreateFormatter<int>(AspectFactory.ConvertToString, unit.ProductModel);

            var inputAspectSet = new XlsxTableSetColumnConditionSet(inputAspectPath, inputAspectFormatter, null, 0);

            var inputCount = unit.ProductModel.Input();
            var boardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "IN", inputCount, inputAspectSet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Per-input signal settings. FDX_S64U gets five value columns and every other model six,
        /// the sixth being SDI_INPUT_MODE. The firmware version plays no part in this sheet.
        /// </summary>
        private static XlsxSheet GetInputSettingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("INPUT SETTINGS");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var noInputMonitoringPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS", "NO_INPUT_MONITORING");
            var hdcpInputModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS", "HDCP_INPUT_MODE");
            var sdiAudioGroupPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS", "SDI_AUDIO_GROUP");
            var _3gsdiDualStreamPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS", "_3G-SDI_DUAL_STREAM");
            var sdiInputModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_SETTINGS", "SDI_INPUT_MODE");

            //Cellformatter
            Func<object, string> noInputMonitoringFormatter = CreateFormatter<int>(InputDetectFactory.ConvertToString, unit.ProductModel);
            Func<object, string> hdcpInputModeFormatter = CreateFormatter<int>(HDCPEnableFactory.ConvertToString, unit.ProductModel);
            // The Primary and Secoundary formatters read the same INPUT_SETTINGS/SDI_AUDIO_GROUP
            // value and each formats a different part of one SDIAudioGroup, giving two columns
            // from a single stored setting.
            Func<object, string> sdiAudioGroupPrimaryFormatter = CreateFormatter<SDIAudioGroup>(SDIAudioGroup.PrimaryAudioString, unit.ProductModel);
            Func<object, string> sdiAudioGroupSecoundaryFormatter = CreateFormatter<SDIAudioGroup>(SDIAudioGroup.SecoundaryAudioString, unit.ProductModel);
            Func<object, string> _3gsdiDualStreamFormatter = CreateFormatter<int>(_3GSDIDualStream.ConvertToString, unit.ProductModel);
            Func<object, string> sdiInputModeFormatter = CreateFormatter<int>(SDIInputMode.ConvertToString, unit.ProductModel);

            //make Cell
            var noInputMonitoringSet = new XlsxTableSetColumnConditionSet(noInputMonitoringPath, noInputMonitoringFormatter, null, 0);
            var hdcpInputModeSet = new XlsxTableSetColumnConditionSet(hdcpInputModePath, hdcpInputModeFormatter, null, 0);
            var sdiAudioGroupPrimarySet = new XlsxTableSetColumnConditionSet(sdiAudioGroupPath, sdiAudioGroupPrimaryFormatter, "SDI AUDIO GROUP(Primary)", 0);
            var sdiAudioGroupSecoundarySet = new XlsxTableSetColumnConditionSet(sdiAudioGroupPath, sdiAudioGroupSecoundaryFormatter, "SDI AUDIO GROUP(Secoundary)", 0);
            var _3gsdiDualStreamSet = new XlsxTableSetColumnConditionSet(_3gsdiDualStreamPath, _3gsdiDualStreamFormatter, null, 0);
            var sdiInputModeSet = new XlsxTableSetColumnConditionSet(sdiInputModePath, sdiInputModeFormatter, null, 0);

            var inputCount = unit.ProductModel.Input();
            var productModel = unit.ProductModel;

            var cellConditionList = new List<XlsxTableSetColumnConditionSet>();
            {
                cellConditionList.Add(noInputMonitoringSet);
                cellConditionList.Add(hdcpInputModeSet);
                cellConditionList.Add(sdiAudioGroupPrimarySet);
                cellConditionList.Add(sdiAudioGroupSecoundarySet);
                cellConditionList.Add(_3gsdiDualStreamSet);
                // The product model test is the only filter on this sheet's columns; the other
                // five are added for every model.
                if (productModel != ProductModel.FDX_S64U)
                {
                    cellConditionList.Add(sdiInputModeSet);
                }
            }

            var boardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "IN", inputCount, cellConditionList.ToArray()).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Input timing rows hold START_POSITION and ACTIVE. Both sets pass a null formatter, so
        /// turning the raw value into cell text is left to the condition set and the table factory.
        /// </summary>
        private static XlsxSheet GetInputTimingSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("INPUT TIMING");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var startPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_TIMING", "START_POSITION");
            var activePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_TIMING", "ACTIVE");

            var startPositionSet = new XlsxTableSetColumnConditionSet(startPositionPath, null, null, 0);
            var activeSet = new XlsxTableSetColumnConditionSet(activePath, null, null, 0);

            var inputCount = unit.ProductModel.Input();
            var boardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "IN", inputCount, startPositionSet, activeSet).ToXlsxSheet();

            // Unlike the other sheets, this table is placed with SetValue at (0, 0) rather than
            // AddRight at column offset 1, while GetSheetOptions is still called with start column
            // 1 and start row 2.
            sheet.SetValue(table, 0, 0);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Two tables share one sheet. An output table has five value columns: brightness, contrast
        /// Red/Green/Blue and gamma. An input table has seven: sharpness, brightness, contrast
        /// Red/Green/Blue, hue and saturation. Each table has its own SLOT and BOARD columns and
        /// its own row count.
        /// </summary>
        private static XlsxSheet GetPictureAdjustmentSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("PICTURE ADJUSTMENT");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var outputCount = unit.ProductModel.Output();
            var inputCount = unit.ProductModel.Input();

            var outputBrightnessPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_BRIGHTNESS");
            var outputContrastPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_CONTRAST");
            var outputGammaPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_GAMMA");
            var inputSharpnessPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "INPUT_SHARPNESS");
            var inputBrightnessPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "INPUT_BRIGHTNESS");
            var inputContrastPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "INPUT_CONTRAST");
            var inputHuePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "INPUT_HUE");
            var inputSaturationPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PICTURE_ADJUSTMENT", "INPUT_SATURATION");

            Func<object, string> outputBrightnessFormatter = CreateFormatter<int>(OutputBrightnessFactory.ConvertToString, unit.ProductModel);
            Func<object, string> outputContrastRedFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.RedString(value), unit.ProductModel);
            Func<object, string> outputContrastGreenFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.GreenString(value), unit.ProductModel);
            Func<object, string> outputContrastBlueFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.BlueString(value), unit.ProductModel);
            Func<object, string> outputGammaFormatter = CreateFormatter<int>(OutputGammaFactory.ConvertToString, unit.ProductModel);
            // Sharpness is the only column here built from a FormatterGroup instead of a single
            // Func. CreateInputSharpnessFormatterGroup makes one InputSharpnessFormatter per input
            // number from 1 to inputCount, and each one holds the whole unit.
            FormatterGroup inputSharpnessFormatterGroup = CreateInputSharpnessFormatterGroup<int>(InputTiming.InputSharpnessFactory.ConvertToString, unit, inputCount);
            Func<object, string> inputBrightnessFormatter = CreateFormatter<int>(InputTiming.InputBrightnessFactory.ConvertToString, unit.ProductModel);
            Func<object, string> inputContrastRedFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.RedString(value), unit.ProductModel);
            Func<object, string> inputContrastGreenFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.GreenString(value), unit.ProductModel);
            Func<object, string> inputContrastBlueFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.BlueString(value), unit.ProductModel);
            Func<object, string> inputHueFormatter = CreateFormatter<int>(InputTiming.InputHueFactory.ConvertToString, unit.ProductModel);
            Func<object, string> inputSaturationFormatter = CreateFormatter<int>(InputTiming.InputSaturationFactory.ConvertToString, unit.ProductModel);

            var outputBrightnessSet = new XlsxTableSetColumnConditionSet(outputBrightnessPath, outputBrightnessFormatter, null, 0);
            var outputContrastRedSet = new XlsxTableSetColumnConditionSet(outputContrastPath, outputContrastRedFormatter, "OUTPUT CONTRAST(Red)", 0);
            var outputContrastGreenSet = new XlsxTableSetColumnConditionSet(outputContrastPath, outputContrastGreenFormatter, "OUTPUT CONTRAST(Green)", 0);
            var outputContrastBlueSet = new XlsxTableSetColumnConditionSet(outputContrastPath, outputContrastBlueFormatter, "OUTPUT CONTRAST(Blue)", 0);
            var outputGammaSet = new XlsxTableSetColumnConditionSet(outputGammaPath, outputGammaFormatter, null, 0);
            // This overload of XlsxTableSetColumnConditionSet takes the FormatterGroup in place of
            // a Func<object, string>, so the sharpness column is formatted through the group's
            // per-input formatters.
            var inputSharpnessSet = new XlsxTableSetColumnConditionSet(inputSharpnessPath, inputSharpnessFormatterGroup, null, 0);
            var inputBrightnessSet = new XlsxTableSetColumnConditionSet(inputBrightnessPath, inputBrightnessFormatter, null, 0);
            var inputContrastRedSet = new XlsxTableSetColumnConditionSet(inputContrastPath, inputContrastRedFormatter, "INPUT CONTRAST(Red)", 0);
            var inputContrastGreenSet = new XlsxTableSetColumnConditionSet(inputContrastPath, inputContrastGreenFormatter, "INPUT CONTRAST(Green)", 0);
            var inputContrastBlueSet = new XlsxTableSetColumnConditionSet(inputContrastPath, inputContrastBlueFormatter, "INPUT CONTRAST(Blue)", 0);
            var inputHueSet = new XlsxTableSetColumnConditionSet(inputHuePath, inputHueFormatter, null, 0);
            var inputSaturationSet = new XlsxTableSetColumnConditionSet(inputSaturationPath, inputSaturationFormatter, null, 0);

            var outputBoardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            var outputTable = factory.CreateRowHeaderColumns(outputBoardColums, "OUT", outputCount, outputBrightnessSet, outputContrastRedSet, outputContrastGreenSet, outputContrastBlueSet, outputGammaSet).ToXlsxSheet();

            // The output table goes at column offset 1 and the input table at offset 8 on the same
            // rows.
            sheet.AddRight(outputTable, 0, 1);

            var inputBoardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            var inputTable = factory.CreateRowHeaderColumns(inputBoardColums, "IN", inputCount, inputSharpnessSet, inputBrightnessSet, inputContrastRedSet, inputContrastGreenSet, inputContrastBlueSet, inputHueSet, inputSaturationSet).ToXlsxSheet();

            sheet.AddRight(inputTable, 0, 8);

            // Unlike GetSheetOptions, the options here come from the two tables' own row and
            // column counts through GetSheetPictureAdjustmentOptions, with one border per table.
            var options = GetSheetPictureAdjustmentOptions(new XlsxTable[] { outputTable, inputTable }, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Per-output audio settings: mute, lip sync (titled "LIP SYNC"), embedded audio and audio
        /// out select. The SDI audio group is split into Primary and Secoundary columns that read
        /// the same OUTPUT_AUDIO_SETTINGS/SDI_AUDIO_GROUP value.
        /// </summary>
        private static XlsxSheet GetOutputAudioSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("OUTPUT AUDIO SETTINGS");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var outputMutePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_AUDIO_SETTINGS", "OUTPUT_MUTE");
            var outputLipSyncPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_AUDIO_SETTINGS", "OUTPUT_LIP_SYNC");
            var embeddedAudioPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_AUDIO_SETTINGS", "EMBEDDED_AUDIO");
            var audioOutSelectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_AUDIO_SETTINGS", "AUDIO_OUT_SELECT");
            var sdiAudioGroupPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "OUTPUT_AUDIO_SETTINGS", "SDI_AUDIO_GROUP");

            Func<object, string> outputMuteFormatter = CreateFormatter<int>(AudioMuteFactory.ConvertToString, unit.ProductModel);
            Func<object, string> outputLipSyncFormatter = CreateFormatter<int>(OutputLipSyncFactory.ConvertToString, unit.ProductModel);
            Func<object, string> embeddedAudioFormatter = CreateFormatter<int>(EmbeddedAudioFactory.ConvertToString, unit.ProductModel);
            Func<object, string> audioOutSelectFormatter = CreateFormatter<int>(AudioOutputSelect.ConvertToString, unit.ProductModel);
            Func<object, string> sdiAudioGroupPrimaryFormatter = CreateFormatter<SDIAudioGroup>(SDIAudioGroup.PrimaryAudioString, unit.ProductModel);
            Func<object, string> sdiAudioGroupSecoundaryFormatter = CreateFormatter<SDIAudioGroup>(SDIAudioGroup.SecoundaryAudioString, unit.ProductModel);

            var outputMuteSet = new XlsxTableSetColumnConditionSet(outputMutePath, outputMuteFormatter, null, 0);
            var outputLipSyncSet = new XlsxTableSetColumnConditionSet(outputLipSyncPath, outputLipSyncFormatter, "LIP SYNC", 0);
            var embeddedAudioSet = new XlsxTableSetColumnConditionSet(embeddedAudioPath, embeddedAudioFormatter, null, 0);
            var audioOutSelectSet = new XlsxTableSetColumnConditionSet(audioOutSelectPath, audioOutSelectFormatter, null, 0);
            var sdiAudioGroupPrimarySet = new XlsxTableSetColumnConditionSet(sdiAudioGroupPath, sdiAudioGroupPrimaryFormatter, "SDI AUDIO GROUP(Primary)", 0);
            var sdiAudioGroupSecoundarySet = new XlsxTableSetColumnConditionSet(sdiAudioGroupPath, sdiAudioGroupSecoundaryFormatter, "SDI AUDIO GROUP(Secoundary)", 0);

            var outputCount = unit.ProductModel.Output();
            var boardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "OUT", outputCount, outputMuteSet, outputLipSyncSet, embeddedAudioSet, audioOutSelectSet, sdiAudioGroupPrimarySet, sdiAudioGroupSecoundarySet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// Per-input table with a single AUDIO_STABLE_WAIT column after SLOT and BOARD.
        /// </summary>
        private static XlsxSheet GetInputAudioSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("INPUT AUDIO SETTINGS");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var audioStableWaitPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "INPUT_AUDIO_SETTINGS", "AUDIO_STABLE_WAIT");

            Func<object, string> audioStableWaitFormatter = CreateFormatter<int>(AudioStableWait.ConvertToString, unit.ProductModel);

            var audioStableWaitSet = new XlsxTableSetColumnConditionSet(audioStableWaitPath, audioStableWaitFormatter, null, 0);

            var inputCount = unit.ProductModel.Input();
            var boardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            var table = factory.CreateRowHeaderColumns(boardColums, "IN", inputCount, audioStableWaitSet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// One table per audio board, each with the row count returned by GetChannel. Board n gets
        /// the coordinates (32·(n−1), 32·(n−1)) for the factory and is placed with AddRight at
        /// column offset 1 + 4·(n−1). For three boards, the coordinates are (0,0), (32,32) and
        /// (64,64), and the column offsets are 1, 5 and 9.
        /// </summary>
        private static XlsxSheet GetAudioBoardSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("AUDIO BOARD");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var outputLipSyncPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "AUDIO_BOARD", "OUTPUT_LIP_SYNC");
            var audioDeEmbeddedPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "AUDIO_BOARD", "AUDIO_DE-EMBEDDED");

            Func<object, string> outputLipSyncFormatter = CreateFormatter<int>(OutputLipSyncFactory.ConvertToString, unit.ProductModel);
            Func<object, string> audioDeEmbeddedFormatter = CreateFormatter<int>(AudioDeEmbeddedFactory.ConvertToString, unit.ProductModel);

            var outputLipSyncSet = new XlsxTableSetColumnConditionSet(outputLipSyncPath, outputLipSyncFormatter, null, 0);
            var audioDeEmbeddedSet = new XlsxTableSetColumnConditionSet(audioDeEmbeddedPath, audioDeEmbeddedFormatter, null, 0);

            // Each board's table is kept so that GetAudioBoardSheettOptions can lay a border over
            // every one of them in order.
            var xlsxTables = new List<XlsxTable>();

            // AudioBoardCount sets both the number of tables built here and the number of header
            // ranges in the options. It needs to be at least one, because the options method reads
            // its row count from xlsxTables[0].
            var audioBoardCount = unit.ProductModel.AudioBoardCount();
            XlsxSheetOptions options;
            {
                for (int boardNumer = 1; boardNumer <= audioBoardCount; boardNumer++)
                {
                    // GetChannel reads this board's stored type. For a type outside 0–3 it throws
                    // ArgumentException, which ends this sheet and Create along with it.
                    var channel = GetChannel(unit, boardNumer);
                    var coordinates = new List<int>();
                    var startLeft = 32 * (boardNumer - 1);
                    var startTop = 32 * (boardNumer - 1);
                    coordinates.Add(startLeft);
                    coordinates.Add(startTop);
                    var boardColums = GetAudioBoardRowHeaderColumns(unit, channel, boardNumer);
                    // Unlike the other row-header tables, this call also passes the coordinates
                    // list; channel supplies both the row count and the slot grouping for the
                    // header columns.
                    var table = factory.CreateRowHeaderColumns(boardColums, "OUT", channel, coordinates, outputLipSyncSet, audioDeEmbeddedSet).ToXlsxSheet();
                    xlsxTables.Add(table);
                    // Zero-based board index; the column offset grows by 4 per board, so board 1
                    // starts at 1 and board 2 at 5.
                    var tan = boardNumer - 1;
                    var leftNumber = 1 + tan * 4;

                    sheet.AddRight(table, 0, leftNumber);
                }

                // Computed once after the loop, so the borders and header ranges cover every board
                // table together rather than one table at a time.
                options = GetAudioBoardSheettOptions(xlsxTables.ToArray(), audioBoardCount, 1, 2);
                sheet.Sheet.SetOptions(options);
            }

            return sheet;

        }

        /// <summary>
        /// Returns the channel count for one audio board from its stored type. Types 0, 1, 2 and 3
        /// each yield 32, and any other value throws ArgumentException. The stored value is unboxed
        /// with (int): a boxed value of another type, such as a long, throws InvalidCastException,
        /// and null throws NullReferenceException.
        /// </summary>
        private static int GetChannel(ProductModelUnit unit, int boardNumer)
        {
            int ch = 0;
            // The path combines "BOARD,AUDIO_BOARD" with the board number as text, so each board
            // number reads its own stored value.
            var board = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD,AUDIO_BOARD", boardNumer.ToString());
            var key = (int)(unit.GetValue(board));
            // Every accepted key adds the same 32. The only outcome that differs is the throw for
            // keys other than 0–3.
            if (key == 1)
            {
                ch += 32;
            }
            else if (key == 2)
            {
                ch += 32;
            }
            else if (key == 3)
            {
                ch += 32;
            }
            else if (key == 0)
            {
                ch += 32;
            }
            else
            {
                throw new ArgumentException();
            }
            return ch;
        }

        /// <summary>
        /// Per-input EDID table, named from ProductModelMenu.EDID.ToID() rather than a literal. It
        /// has eleven value columns: resolution, channel for external mode, frame rate, deep color,
        /// six audio format columns and speaker.
        /// </summary>
        private static XlsxSheet GetEDIDSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet(ProductModelMenu.EDID.ToID());

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var resolutionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "RESOLUTION");
            var chForExternalModePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "CH._FOR_EXTERNAL_MODE");
            var frameratePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "FRAME_RATE");
            var deepColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "DEEP_COLOR");
            var audioFormatPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "AUDIO_FORMAT");
            var speakerPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "EDID", "SPEAKER");

            //Cellformatter
            Func<object, string> resolutionFormatter = CreateFormatter<int>(EDIDDataFactory.ConvertToString, unit.ProductModel);
            Func<object, string> chForExternalModeFormatter = CreateFormatter<int>(ChannelForExternalMode.ConvertToString, unit.ProductModel);
            Func<object, string> deepColorFormatter = CreateFormatter<int>(DeepColorInputFactory.ConvertToString, unit.ProductModel);
            Func<object, string> frameRateFormatter = CreateFormatter<int>(FrameRate.ConvertToString, unit.ProductModel);
            // All six audio format columns read EDID/AUDIO_FORMAT; each AudioFormatFactory
            // conversion pulls one codec's entry out of the same AudioFormat value.
            Func<object, string> audioFormatLFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToLinearPCMString, unit.ProductModel);
            Func<object, string> audioFormatdddFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToDolbyDigitalString, unit.ProductModel);
            Func<object, string> audioFormatdddpFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToDolbyDigitalPlusString, unit.ProductModel);
            Func<object, string> audioFormatdtsFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToDTSString, unit.ProductModel);
            Func<object, string> audioFormatdtshdFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToDTSHDString, unit.ProductModel);
            Func<object, string> audioFormatdtstFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToDolbyTrueHDString, unit.ProductModel);
            Func<object, string> speakerFormatter = CreateFormatter<int>(SpeakerFactory.ConvertToString, unit.ProductModel);

            //make Cell
            var resolutionSet = new XlsxTableSetColumnConditionSet(resolutionPath, resolutionFormatter, null, 0);
            var chForExternalModeSet = new XlsxTableSetColumnConditionSet(chForExternalModePath, chForExternalModeFormatter, null, 0);
            var deepColorSet = new XlsxTableSetColumnConditionSet(deepColorPath, deepColorFormatter, null, 0);
            var frameRateSet = new XlsxTableSetColumnConditionSet(frameratePath, frameRateFormatter, null, 0);
            var audioFormatLSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatLFormatter, "Linear PCM", 0);
            var audioFormatdddSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatdddFormatter, "Dolby Digital", 0);
            // Each title matches the formatter it carries, while the variable names from here on
            // run one step behind. audioFormataacSet holds Dolby Digital Plus, audioFormatdddpSet
            // holds DTS, audioFormatdtsSet holds DTS-HD and audioFormatdtshdSet holds Dolby
            // TrueHD.
            var audioFormataacSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatdddpFormatter, "Dolby Digital Plus", 0);
            var audioFormatdddpSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatdtsFormatter, "DTS", 0);
            var audioFormatdtsSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatdtshdFormatter, "DTS-HD", 0);
            var audioFormatdtshdSet = new XlsxTableSetColumnConditionSet(audioFormatPath, audioFormatdtstFormatter, "Dolby TrueHD", 0);
            var speakerSet = new XlsxTableSetColumnConditionSet(speakerPath, speakerFormatter, null, 0);

            var inputCount = unit.ProductModel.Input();
            var boardColums = GetInputBoardRowHeaderColumns(unit, inputCount);
            // Deep color is declared before frame rate but passed after it, so on the sheet the
            // FRAME_RATE column comes before DEEP_COLOR.
            var table = factory.CreateRowHeaderColumns(boardColums, "IN", inputCount, resolutionSet, chForExternalModeSet, frameRateSet, deepColorSet, audioFormatLSet, audioFormatdddSet, audioFormataacSet, audioFormatdddpSet, audioFormatdtsSet, audioFormatdtshdSet, speakerSet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;

        }

        /// <summary>
        /// One row per preset memory number, with "Number" as the row header and one column per
        /// output. factory.Create is used here instead of CreateRowHeaderColumns, so these rows
        /// have no SLOT or BOARD columns.
        /// </summary>
        private static XlsxSheet GetPresetMemorySheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("PRESET MEMORY");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var editCrossPointPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "PRESET_MEMORY", "EDIT_CROSS_POINT");

            var outputCount = unit.ProductModel.Output();
            var name = "EDIT CROSS POINT";

            var editCrossPointSet = new List<XlsxTableSetColumnConditionSet>();
            {
                // i runs from 0 to outputCount−1. For 8 outputs this gives the titles "EDIT CROSS
                // POINT(Output=1)" through "EDIT CROSS POINT(Output=8)", and every one of them
                // reads the same EDIT_CROSS_POINT path.
                for (int i = 0; i <= outputCount - 1; i++)
                {
                    // This copy is needed because a C# for-loop variable is a single variable
                    // shared by all iterations. A lambda capturing i would see its value at the
                    // time of the call, not at the time of creation, so each formatter captures
                    // its own index instead.
                    var index = i;
                    Func<object, string> editCrossPointFormatter = CreateFormatter<CrossPointMemory>((model, value) => CrossPointMemory.ChannelString(value, index), unit.ProductModel);
                    var targetAudioGroup = "Output=" + (index + 1).ToString();
                    var editCrossPoint = new XlsxTableSetColumnConditionSet(editCrossPointPath, editCrossPointFormatter, $"{name}({targetAudioGroup})", 0);
                    editCrossPointSet.Add(editCrossPoint);
                };
            }

            // PresetMemory() sets the row count independently of the output count, which sets the
            // column count.
            var outputMemoryCount = unit.ProductModel.PresetMemory();
            var table = factory.Create("Number", outputMemoryCount, editCrossPointSet.ToArray()).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            // Options are sized from this one table and add borders only; no header color range is
            // set on this sheet.
            var options = GetSheetOptionsTable(table, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// A single row of four RS-232C columns: baud rate, data bit length, parity and stop bit.
        /// Each RS232CParameter conversion extracts one field from the same stored value.
        /// </summary>
        private static XlsxSheet GetRS232CSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("COM PORT");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // The path carries a trailing index "1", and every column on this sheet reads that one
            // path.
            var parameterPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "COM_PORT", "PARAMETERS", 1.ToString());

            Func<object, string> baudFormatter = CreateFormatter<RS232CParameter>(RS232CParameter.ConvertToBaudrateString, unit.ProductModel);
            Func<object, string> databitFormatter = CreateFormatter<RS232CParameter>(RS232CParameter.ConvertToDatabitString, unit.ProductModel);
            Func<object, string> parityFormatter = CreateFormatter<RS232CParameter>(RS232CParameter.ConvertToParityString, unit.ProductModel);
            Func<object, string> stopFormatter = CreateFormatter<RS232CParameter>(RS232CParameter.ConvertToStopbitString, unit.ProductModel);

            var rs232cBaudrate = new XlsxTableSetColumnConditionSet(parameterPath, baudFormatter, "RS-232C(BAUD RATE)", 0);
            var rs232cDatabit = new XlsxTableSetColumnConditionSet(parameterPath, databitFormatter, "RS-232C(DATA BIT LENGTH)", 0);
            var rs232cParity = new XlsxTableSetColumnConditionSet(parameterPath, parityFormatter, "RS-232C(PARITY)", 0);
            var rs232cStopbit = new XlsxTableSetColumnConditionSet(parameterPath, stopFormatter, "RS-232C(STOP BIT)", 0);

            // No row-header columns are passed, so unlike the per-board tables this row has no
            // SLOT or BOARD cells.
            var table = factory.CreateNonHeaderRow(rs232cBaudrate, rs232cDatabit, rs232cParity, rs232cStopbit).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptionsTable(table, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// A single row of LAN values under path index 1. CONTROL PORT(NO) and CONTROL
        /// PORT(CONNECTION) both read PORT_NUMBER and differ only in which ControlPortFactory
        /// conversion formats the ControlPort value.
        /// </summary>
        private static XlsxSheet GetLANSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("LAN");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var ipPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "LAN", "IP_ADDRESS", 1.ToString());
            var subnetPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "LAN", "SUBNET_MASK", 1.ToString());
            var portPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "LAN", "PORT_NUMBER", 1.ToString());

            Func<object, string> ipFormatter = CreateFormatter<IPAddressValueObject>(IPAddressFactory.ConvertToString, unit.ProductModel);
            Func<object, string> subnetFormatter = CreateFormatter<SubnetMaskValueObject>(SubnetMaskFactory.ConvertToString, unit.ProductModel);
            Func<object, string> connectionUsedFormatter = CreateFormatter<ControlPort>(ControlPortFactory.ConvertToConnectionToBeUsedString, unit.ProductModel);
            Func<object, string> portNumberFormatter = CreateFormatter<ControlPort>(ControlPortFactory.ConvertToPortNumberString, unit.ProductModel);

            var ipSet = new XlsxTableSetColumnConditionSet(ipPath, ipFormatter, "IP ADDRESS", 0);
            var subnetSet = new XlsxTableSetColumnConditionSet(subnetPath, subnetFormatter, "SUBNET MASK", 0);
            var portNumberSet = new XlsxTableSetColumnConditionSet(portPath, portNumberFormatter, "CONTROL PORT(NO)", 0);
            var connectionSet = new XlsxTableSetColumnConditionSet(portPath, connectionUsedFormatter, "CONTROL PORT(CONNECTION)", 0);

            var table = factory.CreateNonHeaderRow(ipSet, subnetSet, portNumberSet, connectionSet).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptionsTable(table, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;

        }

        /// <summary>
        /// Per-output bitmap table with 22 value columns. It starts with BITMAP OUTPUT, followed by
        /// Red, Green and Blue background color for bitmaps 1 to 4 (twelve columns, grouped by
        /// bitmap), then four ASPECT columns, four POSITION columns and START-UP BITMAP.
        /// </summary>
        private static XlsxSheet GetBitmapSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("BITMAP");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var bitmapOutputPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BITMAP", "BITMAP_OUTPUT");
            var bitmapBackgroundColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BITMAP", "BACKGROUND_COLOR");
            var bitmapAspectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BITMAP", "ASPECT");
            var bitmapPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BITMAP", "POSITION");
            // The POWER_ON_BITMAP path feeds the column titled "START-UP BITMAP" further down.
            var startuoBitmapPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BITMAP", "POWER_ON_BITMAP");

            Func<object, string> bitmapOutputFormatter = CreateFormatter<int>(BitmapOutput.ConvertToString, unit.ProductModel);
            var bitmapOutputSet = new XlsxTableSetColumnConditionSet(bitmapOutputPath, bitmapOutputFormatter, null, 0);

            var bitmapBackgroundColorSet = new List<XlsxTableSetColumnConditionSet>();
            {
                var name = "BACKGROUND COLOR";
                var backgroundColorR = $"Color=Red";
                var backgroundColorG = $"Color=Green";
                var backgroundColorB = $"Color=Blue";

                // The four bitmaps come from the loop bound, not from the product model. For i = 0
                // the titles are "BACKGROUND COLOR(Bitmap=1 Color=Red)", then Green and Blue,
                // before bitmap 2 begins.
                for (int i = 0; i <= 3; i++)
                {
                    // A per-iteration copy, for the same reason as in GetPresetMemorySheet: each
                    // of the three lambdas below has to keep this iteration's bitmap index.
                    var bitmapIndex = i;
                    {
                        // These conversions receive the model and the bitmap index as well as the
                        // value, unlike the RGBColor formatters elsewhere, which ignore the model.
                        Func<object, string> colorRedFormatter = CreateFormatter<BitmapBackgroundColor>((model, value) => BitmapBackgroundColor.ConvertToRedString(model, value, bitmapIndex), unit.ProductModel);
                        Func<object, string> colorGreenFormatter = CreateFormatter<BitmapBackgroundColor>((model, value) => BitmapBackgroundColor.ConvertToGreenString(model, value, bitmapIndex), unit.ProductModel);
                        Func<object, string> colorBlueFormatter = CreateFormatter<BitmapBackgroundColor>((model, value) => BitmapBackgroundColor.ConvertToBlueString(model, value, bitmapIndex), unit.ProductModel);

                        var targetBitmapIndex = $"Bitmap=" + (bitmapIndex + 1).ToString();

                        XlsxTableSetColumnConditionSet bitmapBackgroundColorRedSet = new XlsxTableSetColumnConditionSet(bitmapBackgroundColorPath, colorRedFormatter, $"{name}({targetBitmapIndex} {backgroundColorR})", 0);
                        XlsxTableSetColumnConditionSet bitmapBackgroundColorGreenSet = new XlsxTableSetColumnConditionSet(bitmapBackgroundColorPath, colorGreenFormatter, $"{name}({targetBitmapIndex} {backgroundColorG})", 0);
                        XlsxTableSetColumnConditionSet bitmapBackgroundColorBlueSet = new XlsxTableSetColumnConditionSet(bitmapBackgroundColorPath, colorBlueFormatter, $"{name}({targetBitmapIndex} {backgroundColorB})", 0);

                        bitmapBackgroundColorSet.Add(bitmapBackgroundColorRedSet);
                        bitmapBackgroundColorSet.Add(bitmapBackgroundColorGreenSet);
                        bitmapBackgroundColorSet.Add(bitmapBackgroundColorBlueSet);

                    }
                }


            }

            var bitmapAspectName = "ASPECT";
            var bitmapAspectSet = new List<XlsxTableSetColumnConditionSet>();
            {
                for (int i = 0; i <= 3; i++)
                {
                    // Copied for the same capture reason; the aspect for bitmap k is read from the
                    // one stored BitmapAspect value using index k−1.
                    var bitmapIndex = i;
                    Func<object, string> bitmapAspectFormatter = CreateFormatter<BitmapAspect>((model, value) => BitmapAspect.ConvertToAspectString(model, value, bitmapIndex), unit.ProductModel);
                    var targetBitmapIndex = $"Bitmap=" + (bitmapIndex + 1).ToString();

                    var bitmapAspect = new XlsxTableSetColumnConditionSet(bitmapAspectPath, bitmapAspectFormatter, $"{bitmapAspectName}({targetBitmapIndex})", 0);
                    bitmapAspectSet.Add(bitmapAspect);
                }
            }

            var bitmapPositionName = "POSITION";
            var bitmapPositionSet = new List<XlsxTableSetColumnConditionSet>();
            {
                for (int i = 0; i <= 3; i++)
                {
                    // Same per-iteration copy for the position formatters.
                    var bitmapIndex = i;
                    Func<object, string> bitmapPositionFormatter = CreateFormatter<BitmapPosition>((model, value) => BitmapPosition.ConvertToPositionString(model, value, bitmapIndex), unit.ProductModel);
                    var targetBitmapIndex = $"Bitmap=" + (bitmapIndex + 1).ToString();

                    var bitmapPosition = new XlsxTableSetColumnConditionSet(bitmapPositionPath, bitmapPositionFormatter, $"{bitmapPositionName}({targetBitmapIndex})", 0);
                    bitmapPositionSet.Add(bitmapPosition);
                }
            }

            Func<object, string> startupBitmapFormatter = CreateFormatter<int>(StartupBitmap.ConvertToString, unit.ProductModel);
            var startupBitmapSet = new XlsxTableSetColumnConditionSet(startuoBitmapPath, startupBitmapFormatter, "START-UP BITMAP", 0);

            // The sequence of Add and AddRange calls is the column order: output, the twelve
            // colors, the four aspects, the four positions, then start-up.
            var cellConditions = new List<XlsxTableSetColumnConditionSet>();
            {
                cellConditions.Add(bitmapOutputSet);
                cellConditions.AddRange(bitmapBackgroundColorSet);
                cellConditions.AddRange(bitmapAspectSet);
                cellConditions.AddRange(bitmapPositionSet);
                cellConditions.Add(startupBitmapSet);

                var outputCount = unit.ProductModel.Output();
                var boardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
                var table = factory.CreateRowHeaderColumns(boardColums, "OUT", outputCount, cellConditions.ToArray()).ToXlsxSheet();

                sheet.AddRight(table, 0, 1);

                // Called after AddRight, so the header color and border are sized from the filled
                // sheet.
                var options = GetSheetOptions(sheet, 1, 2);
                sheet.Sheet.SetOptions(options);
            }


            return sheet;


        }

        /// <summary>
        /// Two tables share this sheet. The first is a per-output table headed "Window" with
        /// nineteen value columns. The second is a priority table with one column for each of
        /// windows 1–4 and one row per output. Create adds this sheet only for version 1.04 or
        /// higher on models other than FDX_S64U.
        /// </summary>
        private static XlsxSheet GetMutiWindowSheet(ProductModelUnit unit)
        {

            var sheet = new XlsxSheet("MULTI WINDOW");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var windowPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "WINDOW_POSITION");
            var windowSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "WINDOW_SIZE");
            var imagePositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "IMAGE_POSITION");
            var imageSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "IMAGE_SIZE");
            var backgroundColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "BACKGROUND_COLOR");
            var videoSwitchingEffectPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "VIDEO_SWITCHING_EFFECT");
            var windowEnablePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "WINDOW_ENABLE");
            var overlayTextPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "OVERLAY_TEXT_POSITION");
            var overlayTextSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "OVERLAY_TEXT_SIZE");
            var borderSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "BORDER_SIZE");
            var borderColorPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "BORDER_COLOR");

            Func<object, string> windowPositionHFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.HString(value), unit.ProductModel);
            Func<object, string> windowPositionVFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.VString(value), unit.ProductModel);
            Func<object, string> windowSizeHFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.HString(value), unit.ProductModel);
            Func<object, string> windowSizeVFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.VString(value), unit.ProductModel);
            Func<object, string> imagePositionHFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.HString(value), unit.ProductModel);
            Func<object, string> imagePositionVFormatter = CreateFormatter<VideoPosition>((model, value) => VideoPosition.VString(value), unit.ProductModel);
            Func<object, string> imageSizeHFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.HString(value), unit.ProductModel);
            Func<object, string> imageSizeVFormatter = CreateFormatter<VideoSize>((model, value) => VideoSize.VString(value), unit.ProductModel);
            Func<object, string> backgroundColorRedFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.RedString(value), unit.ProductModel);
            Func<object, string> backgroundColorGreenFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.GreenString(value), unit.ProductModel);
            Func<object, string> backgroundColorBlueFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.BlueString(value), unit.ProductModel);
            Func<object, string> videoSwitchingEffectFormatter = CreateFormatter<int>(VideoSwitchingEffect.ConvertToString, unit.ProductModel);
            Func<object, string> windowEnableFormatter = CreateFormatter<int>(WindowInvisibleFactory.ConvertToString, unit.ProductModel);
            Func<object, string> overlayTextPositionFormatter = CreateFormatter<int>(OverlayTextPosition.ConvertToString, unit.ProductModel);
            Func<object, string> overlayTextSizeFormatter = CreateFormatter<int>(OverlayTextSize.ConvertToString, unit.ProductModel);
            Func<object, string> borderColorRedFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.RedString(value), unit.ProductModel);
            Func<object, string> borderColorGreenFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.GreenString(value), unit.ProductModel);
            Func<object, string> borderColorBlueFormatter = CreateFormatter<RGBColor>((model, value) => RGBColor.BlueString(value), unit.ProductModel);
            Func<object, string> borderSizeFormatter = CreateFormatter<int>(BorderSize.ConvertToString, unit.ProductModel);

            var windowPositionHSet = new XlsxTableSetColumnConditionSet(windowPositionPath, windowPositionHFormatter, "WINDOW POSITION(H)", 0);
            var windowPositionVSet = new XlsxTableSetColumnConditionSet(windowPositionPath, windowPositionVFormatter, "WINDOW POSITION(V)", 0);
            var windowSizeHSet = new XlsxTableSetColumnConditionSet(windowSizePath, windowSizeHFormatter, "WINDOW SIZE(H)", 0);
            var windowSizeVSet = new XlsxTableSetColumnConditionSet(windowSizePath, windowSizeVFormatter, "WINDOW SIZE(V)", 0);
            var imagePositionHSet = new XlsxTableSetColumnConditionSet(imagePositionPath, imagePositionHFormatter, "IMAGE POSITION(H)", 0);
            var imagePositionVSet = new XlsxTableSetColumnConditionSet(imagePositionPath, imagePositionVFormatter, "IMAGE POSITION(V)", 0);
            var imageSizeHSet = new XlsxTableSetColumnConditionSet(imageSizePath, imageSizeHFormatter, "IMAGE SIZE(H)", 0);
            var imageSizeVSet = new XlsxTableSetColumnConditionSet(imageSizePath, imageSizeVFormatter, "IMAGE SIZE(V)", 0);
            var backgroundColorRedSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorRedFormatter, "BACKGROUND COLOR(Red)", 0);
            var backgroundColorGreenSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorGreenFormatter, "BACKGROUND COLOR(Green)", 0);
            var backgroundColorBlueSet = new XlsxTableSetColumnConditionSet(backgroundColorPath, backgroundColorBlueFormatter, "BACKGROUND COLOR(Blue)", 0);
            var videoSwitchingEffectSet = new XlsxTableSetColumnConditionSet(videoSwitchingEffectPath, videoSwitchingEffectFormatter, null, 0);
            var windowEnableSet = new XlsxTableSetColumnConditionSet(windowEnablePath, windowEnableFormatter, null, 0);
            var overlayTextPositionSet = new XlsxTableSetColumnConditionSet(overlayTextPositionPath, overlayTextPositionFormatter, null, 0);
            var overlayTextSizeSet = new XlsxTableSetColumnConditionSet(overlayTextSizePath, overlayTextSizeFormatter, null, 0);
            var borderColorRedSet = new XlsxTableSetColumnConditionSet(borderColorPath, borderColorRedFormatter, "BORDER COLOR(Red)", 0);
            var borderColorGreenSet = new XlsxTableSetColumnConditionSet(borderColorPath, borderColorGreenFormatter, "BORDER COLOR(Green)", 0);
            var borderColorBlueSet = new XlsxTableSetColumnConditionSet(borderColorPath, borderColorBlueFormatter, "BORDER COLOR(Blue)", 0);
            var borderSizeSet = new XlsxTableSetColumnConditionSet(borderSizePath, borderSizeFormatter, null, 0);

            var outputCount = unit.ProductModel.Output();
            var outputBoardColums = GetOutputBoardRowHeaderColumns(unit, outputCount);
            // Rows are counted by Output() and carry the output SLOT and BOARD columns, even
            // though the row header text is "Window".
            var outputTable = factory.CreateRowHeaderColumns(outputBoardColums, $"Window", outputCount, windowPositionHSet, windowPositionVSet, windowSizeHSet, windowSizeVSet, imagePositionHSet, imagePositionVSet, imageSizeHSet, imageSizeVSet, backgroundColorRedSet, backgroundColorGreenSet, backgroundColorBlueSet, videoSwitchingEffectSet, windowEnableSet, overlayTextPositionSet, overlayTextSizeSet, borderColorRedSet, borderColorGreenSet, borderColorBlueSet, borderSizeSet).ToXlsxSheet();

            sheet.AddRight(outputTable, 0, 1);


            var priorityPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "MULTI_WINDOW", "WINDOW_PRIORITY");
            var name = "WINDOW PRIORITY";

            var prioritySet = new List<XlsxTableSetColumnConditionSet>();
            {
                // Four priority columns, fixed by the loop bound. For example, for i = 2 the title
                // is "WINDOW PRIORITY(Window=3)".
                for (int i = 0; i <= 3; i++)
                {
                    // Copied per iteration so that each priority formatter passes its own index to
                    // WindowPriorityFactory.PriorityString.
                    var priorityIndex = i;
                    Func<object, string> priorityFormatter = CreateFormatter<WindowPriorityGroup>((model, value) => WindowPriorityFactory.PriorityString(model, value, priorityIndex), unit.ProductModel);

                    var priority = $"{name}(Window=" + (priorityIndex + 1).ToString() + ")";

                    XlsxTableSetColumnConditionSet prioritySetValue = new XlsxTableSetColumnConditionSet(priorityPath, priorityFormatter, $"{priority}", 0);

                    prioritySet.Add(prioritySetValue);
                }
            }


            // factory.Create is used without row-header columns, so the priority rows, one per
            // output under "OUT", have no SLOT or BOARD cells.
            var priorityTable = factory.Create("OUT", outputCount, prioritySet.ToArray()).ToXlsxSheet();

            // The priority table goes after 20 blank columns right of the window table: AddRight
            // counts its offset from the column after the last filled one, so nothing overlaps.
            sheet.AddRight(priorityTable, 0, 20);

            // Called after both AddRight calls, so RowCount and the sheet border take in both
            // tables.
            XlsxSheetOptions options = GetSheetOptions(sheet, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;

        }

        /// <summary>
        /// A single row under SYSTEM_SETTINGS with path index 1. BUTTON_LOCK comes first, then
        /// three target columns, each passing a fixed index 0, 1 or 2 into
        /// OperationLockTargetFactory to read Channel, Menu and Preset from the same
        /// OperationLockTarget value.
        /// </summary>
        private static XlsxSheet GetOthersSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("SYSTEM SETTINGS");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var buttonLockPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "SYSTEM_SETTINGS", "BUTTON_LOCK", 1.ToString());

            Func<object, string> buttonLockFormatter = CreateFormatter<int>(OperationLockFactory.ConvertToString, unit.ProductModel);

            var buttonLockSet = new XlsxTableSetColumnConditionSet(buttonLockPath, buttonLockFormatter, "BUTTON_LOCK", 0);

            var buttonLockTarget = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "SYSTEM_SETTINGS", "BUTTON_LOCK_TARGET", 1.ToString());

            // The indexes are literal constants, so unlike the loops above, no captured copy is
            // needed.
            Func<object, string> buttonLockTargetFormatter0 = CreateFormatter<OperationLockTarget>((model, value) => OperationLockTargetFactory.OperationLockTargetString(model, value, 0), unit.ProductModel);
            Func<object, string> buttonLockTargetFormatter1 = CreateFormatter<OperationLockTarget>((model, value) => OperationLockTargetFactory.OperationLockTargetString(model, value, 1), unit.ProductModel);
            Func<object, string> buttonLockTargetFormatter2 = CreateFormatter<OperationLockTarget>((model, value) => OperationLockTargetFactory.OperationLockTargetString(model, value, 2), unit.ProductModel);

            var buttonLockTargetSet0 = new XlsxTableSetColumnConditionSet(buttonLockTarget, buttonLockTargetFormatter0, "BUTTON LOCK TARGET(Channel)", 0);
            var buttonLockTargetSet1 = new XlsxTableSetColumnConditionSet(buttonLockTarget, buttonLockTargetFormatter1, "BUTTON LOCK TARGET(Menu)", 0);
            var buttonLockTargetSet2 = new XlsxTableSetColumnConditionSet(buttonLockTarget, buttonLockTargetFormatter2, "BUTTON LOCK TARGET(Preset)", 0);

            var table = factory.CreateNonHeaderRow(buttonLockSet, buttonLockTargetSet0, buttonLockTargetSet1, buttonLockTargetSet2).ToXlsxSheet();

            sheet.AddRight(table, 0, 1);

            var options = GetSheetOptionsTable(table, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        /// <summary>
        /// The first sheet of the file. It holds a MODEL and VERSION table built straight from the
        /// unit's properties, then three slot tables for input boards, output boards and audio
        /// boards. These four tables are placed at column offsets 1, 2, 5 and 8.
        /// </summary>
        private static XlsxSheet GetBoardSheet(ProductModelUnit unit)
        {
            var sheet = new XlsxSheet("MODEL & VERSION & BOARD");

            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var set = new XlsxTableSet();

            // These cells are filled from unit.ProductModel.ToID() and unit.Version directly, not
            // through GetValue, so they are not tied to any setting path.
            var modelCells = new XlsxSheetCell[]
            {
                new XlsxSheetCell
                {
                    Value = unit.ProductModel.ToID()
                }
            };
            set.Register("MODEL", modelCells);

            var verrsionCells = new XlsxSheetCell[]
            {
                new XlsxSheetCell
                {
                    Value = unit.Version
                }
            };
            set.Register("VERSION", verrsionCells);

            var modelVersionTable = set.ToXlsxSheet();

            sheet.AddRight(modelVersionTable, 0, 1);

            var inputBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "INPUT_BOARD");
            Func<object, string> inputBoardFormatter = CreateFormatter<int>(InputBoard.ConvertToString, unit.ProductModel);

            var inputBoardSet = new XlsxTableSetColumnConditionSet(inputBoardPath, inputBoardFormatter, null, 0);

            // One slot row per four inputs, using integer division. For example, 16 inputs give 4
            // rows, 6 inputs give 1, and fewer than 4 give none.
            var inputCount1 = unit.ProductModel.Input() / 4;
            var inputBoardTable = factory.Create("SLOT", inputCount1, inputBoardSet).ToXlsxSheet();
            sheet.AddRight(inputBoardTable, 0, 2);

            var outputBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "OUTPUT_BOARD");
            Func<object, string> outputBoardFormatter = CreateFormatter<int>(OutputBoard.ConvertToString, unit.ProductModel);

            var outputBoardSet = new XlsxTableSetColumnConditionSet(outputBoardPath, outputBoardFormatter, null, 0);

            // The same division by four applies to outputs.
            var outputCount1 = unit.ProductModel.Output() / 4;
            var outputBoardTable = factory.Create("SLOT", outputCount1, outputBoardSet).ToXlsxSheet();
            sheet.AddRight(outputBoardTable, 0, 5);

            var audioBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "AUDIO_BOARD");
            Func<object, string> audioBoardFormatter = CreateFormatter<int>(AudioBoard.ConvertToString, unit.ProductModel);

            var audioBoardSet = new XlsxTableSetColumnConditionSet(audioBoardPath, audioBoardFormatter, null, 0);

            // Audio boards get one row per board, with no division.
            var audioCount = unit.ProductModel.AudioBoardCount();
            var audioBoardTable = factory.Create("SLOT", audioCount, audioBoardSet).ToXlsxSheet();
            sheet.AddRight(audioBoardTable, 0, 8);

            // Borders only, computed over all four tables together; this sheet gets no header
            // color range.
            var options = GetSheetOptionsTables(new List<XlsxTable> { modelVersionTable, inputBoardTable, outputBoardTable, audioBoardTable }, 1, 2);
            sheet.Sheet.SetOptions(options);

            return sheet;
        }

        #region private

        /// <summary>
        /// Wraps a typed conversion as the Func&lt;object, string&gt; that the condition sets take.
        /// The model is captured when the formatter is made, so every call formats with that same
        /// ProductModel. A value that is not a T first has its runtime type written to the console,
        /// and then the cast throws InvalidCastException.
        /// </summary>
        private static Func<object, string> CreateFormatter<T>(Func<ProductModel, T, string> function, ProductModel model)
        {
            return (s) =>
            {
                if (!(s is T))
                {
                    Console.WriteLine("s:" + s.GetType()?.ToString());
                }

                // For value types such as int, (T)s is an unboxing that needs the exact boxed
                // type: a stored long or short is not converted and fails here.
                return function(model, (T)s);
            };
        }

        /// <summary>
        /// Builds one InputSharpnessFormatter for each input number from 1 to count, in ascending
        /// order, and wraps them in a FormatterGroup. A count of 0 gives an empty group.
        /// </summary>
        private static FormatterGroup CreateInputSharpnessFormatterGroup<T>(Func<ProductModelUnit, int, int, string> function, ProductModelUnit unit, int count)
        {
            var list = new List<IFormatter>();

            for (var i = 1; i <= count; i++)
            {
                var formatter = new InputSharpnessFormatter(unit, i, function);
                list.Add(formatter);
            }
            return new FormatterGroup(list);
        }

        /// <summary>
        /// Returns the two leading row-header columns for output tables, SLOT and then BOARD, both
        /// sized by the same output count.
        /// </summary>
        private static XlsxTableSetColumn[] GetOutputBoardRowHeaderColumns(ProductModelUnit unit, int output)
        {
            var columns = new List<XlsxTableSetColumn>();
            var slotColumn = GetSlotColumn(unit, output);
            var outputBoard = GetOutputBoardColumn(unit, output);
            columns.Add(slotColumn);
            columns.Add(outputBoard);
            return columns.ToArray();
        }

        /// <summary>
        /// Input counterpart: SLOT and then BOARD, both sized by the input count.
        /// </summary>
        private static XlsxTableSetColumn[] GetInputBoardRowHeaderColumns(ProductModelUnit unit, int input)
        {
            var columns = new List<XlsxTableSetColumn>();
            var slotColumn = GetSlotColumn(unit, input);
            var inputBoard = GetInputBoardColumn(unit, input);
            columns.Add(slotColumn);
            columns.Add(inputBoard);
            return columns.ToArray();
        }

        /// <summary>
        /// For audio tables, the channel count is passed twice to GetSlotColumn, as both the row
        /// count and the rows per slot, with the board number as the first slot number. For 32
        /// channels on board 2, only row 1 is labelled, and its label is "Slot2".
        /// </summary>
        private static XlsxTableSetColumn[] GetAudioBoardRowHeaderColumns(ProductModelUnit unit, int output, int boardNumber)
        {
            var columns = new List<XlsxTableSetColumn>();
            var slotColumn = GetSlotColumn(unit, output, output, boardNumber);
            var audioBoard = GetAudioBoardColumn(unit, output, boardNumber);
            columns.Add(slotColumn);
            columns.Add(audioBoard);
            return columns.ToArray();
        }


        /// <summary>
        /// Builds the BOARD column for input tables from BOARD/INPUT_BOARD, formatted with
        /// InputBoard.ConvertToString. top is 3, one less than GetSlotColumn's default of four rows
        /// per label, and it is passed both to the condition set and to Create.
        /// </summary>
        private static XlsxTableSetColumn GetInputBoardColumn(ProductModelUnit unit, int count)
        {
            var columnFactory = new XlsxTableSetColumnFactory(unit.GetValue, unit.GetDefaultValue);

            var inputBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "INPUT_BOARD");
            Func<object, string> formatter = CreateFormatter<int>(InputBoard.ConvertToString, unit.ProductModel);

            var top = 3;
            var inputBoardSet = new XlsxTableSetColumnConditionSet(inputBoardPath, formatter, "BOARD", top);
            return columnFactory.Create(inputBoardSet.Name, inputBoardSet, count, 0, top, 1);

        }

        /// <summary>
        /// Same as GetInputBoardColumn but reads BOARD/OUTPUT_BOARD and formats with
        /// OutputBoard.ConvertToString; left is 0 and top is 3.
        /// </summary>
        private static XlsxTableSetColumn GetOutputBoardColumn(ProductModelUnit unit, int count)
        {
            var columnFactory = new XlsxTableSetColumnFactory(unit.GetValue, unit.GetDefaultValue);

            var outputBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "OUTPUT_BOARD");
            Func<object, string> formatter = CreateFormatter<int>(OutputBoard.ConvertToString, unit.ProductModel);

            var top = 3;
            var outputBoardSet = new XlsxTableSetColumnConditionSet(outputBoardPath, formatter, "BOARD", top);
            return columnFactory.Create(outputBoardSet.Name, outputBoardSet, count, 0, top, 1);

        }

        /// <summary>
        /// Audio variant of the BOARD column. top is the board's channel count minus one, which is
        /// 31 for every type GetChannel accepts, and left is the zero-based board index, so board 3
        /// gets left 2. GetChannel reads the stored type again here, so an unknown type also throws
        /// from this method.
        /// </summary>
        private static XlsxTableSetColumn GetAudioBoardColumn(ProductModelUnit unit, int count, int boardNumber)
        {
            var columnFactory = new XlsxTableSetColumnFactory(unit.GetValue, unit.GetDefaultValue);

            var audioBoardPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD", "AUDIO_BOARD");
            Func<object, string> formatter = CreateFormatter<int>(AudioBoard.ConvertToString, unit.ProductModel);

            var top = GetChannel(unit, boardNumber) - 1;
            var audioBoardSet = new XlsxTableSetColumnConditionSet(audioBoardPath, formatter, "BOARD", top);
            var left = boardNumber - 1;
            return columnFactory.Create(audioBoardSet.Name, audioBoardSet, count, left, top, 1);
        }


        /// <summary>
        /// Builds the SLOT column text. Row i gets a label only when i % channelInBoardCount is 1,
        /// and the label number is i / channelInBoardCount + firstNumber; every other row gets an
        /// empty string. A count of 0 gives a column with no cells.
        /// </summary>
        private static XlsxTableSetColumn GetSlotColumn(ProductModelUnit unit, int count, int channelInBoardCount = 4, int firstNumber = 1)
        {
            var coordinates = new List<XlsxSheetCell>();

            for (int i = 1; i <= count; i++)
            {
                var cell = new XlsxSheetCell();

                // With the defaults (4, 1), rows 1, 5 and 9 read Slot1, Slot2 and Slot3, and rows
                // 2–4 and 6–8 are blank. With channelInBoardCount set to 1, no row is labelled,
                // because i % 1 is always 0.
                var value = i % channelInBoardCount == 1 ? "Slot" + ((i / channelInBoardCount) + firstNumber).ToString() : string.Empty;

                cell.Value = value;

                coordinates.Add(cell);
            }
            return new XlsxTableSetColumn("SLOT", coordinates);

        }

        /// <summary>
        /// Builds options from the sheet as it stands. It returns a continuous border computed from
        /// xlsxSheet.Sheet and a header color range starting at (startLeft, startTop) whose extent
        /// uses the sheet's current RowCount. Calling it before the tables are added would size
        /// both from an emptier sheet.
        /// </summary>
        private static XlsxSheetOptions GetSheetOptions(XlsxSheet xlsxSheet, int startLeft = 1, int startTop = 2)
        {
            var border = RangeBorderLineGroup.CreateContinuousSheet(xlsxSheet.Sheet, 4, 1);
            var count = xlsxSheet.Sheet.RowCount;
            // The value 4 is used here and in the border call; GetAudioBoardSheettOptions passes
            // 32 in the same argument positions.
            var headerColor = RangeValueObjectGroup.Create(startLeft, startTop, 1, 4, 2, count);
            return new XlsxSheetOptions(headerColor, border);
        }

        /// <summary>
        /// Options for the picture adjustment sheet: one border for each table, laid left to right,
        /// plus two header color ranges.
        /// </summary>
        private static XlsxSheetOptions GetSheetPictureAdjustmentOptions(XlsxTable[] xlsxTables, int startLeft = 1, int startTop = 2)
        {
            RangeBorderLineGroup borders = null;
            var leftTemp = 1;
            foreach (var xlsxTable in xlsxTables)
            {
                var border = RangeBorderLineGroup.CreateContinuous(xlsxTable.RowCount, xlsxTable.ColumnCount, 4, 1, 1, leftTemp);

                if (borders != null)
                {
                    // Later tables' borders are merged into the first table's group with AddRange,
                    // and that first group becomes the returned border set.
                    borders.AddRange(border);
                }
                else
                {
                    borders = border;
                }
                // Each next border starts one column past the previous table. For example, a first
                // table of 7 columns moves leftTemp from 1 to 9.
                leftTemp = leftTemp + xlsxTable.ColumnCount + 1;
            }

            // The row count for both header ranges comes from the first table alone, so the array
            // must contain at least one table.
            var count = xlsxTables[0].RowCount;
            var headerColors1 = RangeValueObjectGroup.Create(startLeft, startTop, 1, 4, 2, count);
            // The second range starts at the fixed column 10, not at leftTemp, so it stays put if
            // the output table's column count changes.
            var headerColors2 = RangeValueObjectGroup.Create(10, startTop, 1, 4, 2, count);

            headerColors1.AddRange(headerColors2);


            return new XlsxSheetOptions(headerColors1, borders);
        }

        /// <summary>
        /// Uses the same left-to-right border layout as the picture adjustment options, but with 32
        /// in place of 4, and adds one header color range for each audio board.
        /// </summary>
        private static XlsxSheetOptions GetAudioBoardSheettOptions(XlsxTable[] xlsxTables, int audioBoardCount, int startLeft = 1, int startTop = 2)
        {

            RangeBorderLineGroup borders = null;
            var leftTemp = 1;
            foreach (var xlsxTable in xlsxTables)
            {
                var border = RangeBorderLineGroup.CreateContinuous(xlsxTable.RowCount, xlsxTable.ColumnCount, 32, 1, 1, leftTemp);

                if (borders != null)
                {
                    borders.AddRange(border);
                }
                else
                {
                    borders = border;
                }
                // Advances by each board table's ColumnCount plus one, independently of the
                // AddRight offsets used when the tables were placed.
                leftTemp = leftTemp + xlsxTable.ColumnCount + 1;
            }

            var count = xlsxTables[0].RowCount;

            RangeValueObjectGroup headerColors = null;
            for (var i = 1; i <= audioBoardCount; i++)
            {
                // Header ranges step 6 columns per board: for boards 1, 2 and 3 they start at
                // columns 1, 7 and 13. All of them start at startTop and are sized by the first
                // table's row count.
                var headerColor = RangeValueObjectGroup.Create(startLeft + (i - 1) * 6, startTop, 1, 32, 2, count);
                if (headerColors != null)
                {
                    headerColors.AddRange(headerColor);
                }
                else
                {
                    headerColors = headerColor;
                }
            }

            return new XlsxSheetOptions(headerColors, borders);
        }

        /// <summary>
        /// Border-only options spanning several tables; no header color range is created.
        /// </summary>
        private static XlsxSheetOptions GetSheetOptionsTables(IEnumerable<XlsxTable> tables, int startLeft = 1, int startTop = 2)
        {
            var border = RangeBorderLineGroup.CreateContinuousTables(tables, 1, 1, 1, 1);
            return new XlsxSheetOptions(null, border);
        }

        /// <summary>
        /// Border-only options for a single table, with no header color range.
        /// </summary>
        private static XlsxSheetOptions GetSheetOptionsTable(XlsxTable table, int startLeft = 1, int startTop = 2)
        {
            var border = RangeBorderLineGroup.CreateContinuousTable(table, 1, 1, 1, 1);
            return new XlsxSheetOptions(null, border);
        }

        #endregion
    }
}
