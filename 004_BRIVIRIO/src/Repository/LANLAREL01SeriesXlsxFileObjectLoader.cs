/*
 * Loads a LANLAREL-01 settings workbook into the device model. Load walks the sheets by fixed
 * position. Each private loader reads row 1 of its sheet's value grid, turns each cell into a
 * typed value with a matching parser, builds the setting path from the product ID, and dispatches
 * the value. Most paths are built for channel 1, while the video wall and others sheets use paths
 * that take no channel. The same header-row-then-values layout holds for every sheet, and a cell's
 * column alone decides which setting it feeds.
 */
using System;
using BRIVIRIO.Xlsx;
using BRIVIRIOFlux;

namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Reads a settings workbook for the LANLAREL-01 series and sends each cell value to the matching
    /// device setting through the dispatcher.
    /// </summary>
    public static class LANLAREL01SeriesXlsxFileObjectLoader
    {
        /// <summary>
        /// Sheets are found by position, not by name, so the workbook must hold these eight sheets
        /// in exactly this order. Dispatches happen one at a time, so if a later sheet's parser
        /// throws, every earlier value has already been sent.
        /// </summary>
        public static void Load(ProductModelUnit unit, Dispatcher dispatcher, XlsxFileObject fileObject)
        {
            //出力タイミング
            LANLAREL01SeriesXlsxFileObjectLoader.LoadOutputTimingSheet(unit.ProductID,dispatcher,fileObject.Sheets[0]);
            //出力設定
            LANLAREL01SeriesXlsxFileObjectLoader.LoadOutputSettingSheet(unit.ProductID, dispatcher, fileObject.Sheets[1]);
            //入力タイミング
            LANLAREL01SeriesXlsxFileObjectLoader.LoadInputTimingSheet(unit.ProductID, dispatcher, fileObject.Sheets[2]);
            //入力設定
            LANLAREL01SeriesXlsxFileObjectLoader.LoadInputSettingSheet(unit.ProductID, dispatcher, fileObject.Sheets[3]);
            //ビデオウォール
            LANLAREL01SeriesXlsxFileObjectLoader.LoadVideoWallSheet(unit.ProductID, dispatcher, fileObject.Sheets[4]);
            //音声
            LANLAREL01SeriesXlsxFileObjectLoader.LoadAudioSheet(unit.ProductID, dispatcher, fileObject.Sheets[5]);
            //EDID
            LANLAREL01SeriesXlsxFileObjectLoader.LoadEDIDSheet(unit.ProductID, dispatcher, fileObject.Sheets[6]);
            //その他
            LANLAREL01SeriesXlsxFileObjectLoader.LoadOthersSheet(unit.ProductID, dispatcher, fileObject.Sheets[7]);
        }

        //出力タイミング
        private static void LoadOutputTimingSheet(string productID, Dispatcher dispatcher,XlsxSheet sheet)
        {
            // The grid is indexed [row, column]. Row 1 holds the values and column 0 of this sheet
            // is not read, so the grid needs at least 2 rows and 10 columns.
            var values = sheet.Value;

            // Prints the row and column counts before any cell is read, so a sheet that is too
            // small shows its size in the console ahead of the failure.
            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());


            // Every path is built for channel 1, so this sheet sets only the first output.
            var resolutionPath = OutputTimingMenu.OutputResolution.ToPath(productID,1);
            var aspectPath = OutputTimingMenu.OutputAspect.ToPath(productID, 1);
            var rotatePath = OutputTimingMenu.OutputRotate.ToPath(productID, 1);
            var mirrorPath = OutputTimingMenu.OutputMirror.ToPath(productID, 1);
            var contrastPath = OutputTimingMenu.OutputContrast.ToPath(productID, 1);
            var brightnessPath = OutputTimingMenu.OutputBrightness.ToPath(productID, 1);
            var blankColorPath = OutputTimingMenu.BlankColor.ToPath(productID, 1);
            var backgrounColorPath = OutputTimingMenu.BackgoundColor.ToPath(productID, 1);
            var testPatternPath = OutputTimingMenu.TestPattern.ToPath(productID, 1);

            // Cells map by column: resolution in 1, aspect 2, rotate 3, mirror 4, contrast 5,
            // brightness 6, blank color 7, background color 8 and test pattern 9.
            var resolutionText = values[1, 1].ToString();
            var resolution = FDXResolution.Parse(resolutionText);
            var resolutionData = new APIData(resolutionPath,resolution);
            dispatcher.Dispatch(resolutionData);

            var aspectText = values[1, 2].ToString();
            var aspect = OutputAspectFactory.Parse(aspectText);
            var aspectData = new APIData(aspectPath, aspect);
            dispatcher.Dispatch(aspectData);

            var rotateText = values[1, 3].ToString();
            var rotate = OutputRotate.Parse(rotateText);
            var rotateData = new APIData(rotatePath,rotate);
            dispatcher.Dispatch(rotateData);

            var mirrorText = values[1, 4].ToString();
            var mirror = OutputMirror.Parse(mirrorText);
            var mirrorData = new APIData(mirrorPath, mirror);
            dispatcher.Dispatch(mirrorData);

            var constrastText = values[1, 5].ToString();
            // Contrast goes through the same RGBColor parser as the blank and background color
            // cells, so its cell must be written in that color format.
            var constrast = RGBColor.Parse(constrastText);
            var constrastData = new APIData(contrastPath, constrast);
            dispatcher.Dispatch(constrastData);

            var brightnessText = values[1, 6].ToString();
            int brightness;
            // The TryParse result is ignored. Text that is not a whole number leaves brightness at
            // 0, and that 0 is still dispatched.
            int.TryParse(brightnessText, out brightness);
            var brightnessData = new APIData(brightnessPath, brightness);
            dispatcher.Dispatch(brightnessData);

            var blankColorText = values[1, 7].ToString();
            var blankColor = RGBColor.Parse(blankColorText);
            var blankColorData = new APIData(blankColorPath, blankColor);
            dispatcher.Dispatch(blankColorData);

            var backgroundColorText = values[1, 8].ToString();
            var backgroundColor = RGBColor.Parse(backgroundColorText);
            var backgroundColorData = new APIData(backgrounColorPath, backgroundColor);
            dispatcher.Dispatch(backgroundColorData);

            var testPatternText = values[1, 9].ToString();
            var testPattern = TestPatternFactory.Parse(testPatternText);
            var testPatternData = new APIData(testPatternPath, testPattern);
            dispatcher.Dispatch(testPatternData);

        }

        //ビデオウォール
        private static void LoadVideoWallSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // This sheet reads columns 0 to 4 of row 1, so the grid needs at least 2 rows and 5
            // columns.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var externalSyncPath = VideoWallMenu.ExternalSync.ToPath(productID);
            var modePath = VideoWallMenu.VideoWallType.ToPath(productID);
            var frameIDPath = VideoWallMenu.VideoWallPosition.ToPath(productID);
            var frameVideoPositionPath = VideoWallMenu.VideoPosition.ToPath(productID);
            var frameVideoSizePath = VideoWallMenu.VideoSize.ToPath(productID);


            // Unlike the channel sheets, this sheet starts its values in column 0, and these paths
            // take no channel number.
            // The factory writes the text of ExternalSyncFactory.ConvertToString, so it is read back
            // with ExternalSyncFactory.Parse.
            var externalSyncText = values[1, 0].ToString();
            int exetrnalSync = ExternalSyncFactory.Parse(externalSyncText);
            var externalSyncData = new APIData(externalSyncPath, exetrnalSync);
            dispatcher.Dispatch(externalSyncData);

            var modeText = values[1, 1].ToString();
            VideoWallType videoWallType = VideoWallType.Parse(modeText);
            var modeData = new APIData(modePath, videoWallType);
            dispatcher.Dispatch(modeData);

            var frameIDText = values[1, 2].ToString();
            VideoWallPosition videoWallPosition = VideoWallPosition.Parse(frameIDText);
            var frameIDData = new APIData(frameIDPath, videoWallPosition);
            dispatcher.Dispatch(frameIDData);

            // Size comes from column 3 and position from column 4, the reverse of the order the
            // paths were built in above. The column index, not the path order, decides which cell
            // feeds which setting.
            var frameVideoSizeText = values[1, 3].ToString();
            VideoSize frameVideoSize = VideoSize.Parse(frameVideoSizeText);
            var frameVideoSizeData = new APIData(frameVideoSizePath, frameVideoSize);
            dispatcher.Dispatch(frameVideoSizeData);

            var frameVideoPositionText = values[1, 4].ToString();
            VideoPosition frameVideoPosition = VideoPosition.Parse(frameVideoPositionText);
            var frameVideoPositionData = new APIData(frameVideoPositionPath, frameVideoPosition);
            dispatcher.Dispatch(frameVideoPositionData);
        }

        //入力設定
        private static void LoadInputSettingSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Only columns 1 and 2 of row 1 are read: video detect, then HDCP enable.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var inputVideoDetectPath = InputSettingMenu.InputVideoDetect.ToPath(productID,1);
            var inputHDCPEnablePath = InputSettingMenu.InputHDCPEnable.ToPath(productID, 1);

            var inputVideoDetectString = values[1, 1].ToString();
            var inputVideoDetect = InputDetectFactory.Parse(inputVideoDetectString);
            var inputVideoDetectData = new APIData(inputVideoDetectPath, inputVideoDetect);
            dispatcher.Dispatch(inputVideoDetectData);

            var str = values[1, 2].ToString();
            // The path and raw text are logged before parsing, so a value the HDCP parser rejects
            // is still visible in the console.
            Console.WriteLine("Path:" + inputHDCPEnablePath + "Text:" + str);
            int inputHDCPModeValue = HDCPEnableFactory.Parse(str);
            var inputHDCPMode = new APIData(inputHDCPEnablePath,inputHDCPModeValue);
            dispatcher.Dispatch(inputHDCPMode);


        }


        //入力タイミング
        private static void LoadInputTimingSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Reads columns 1 to 9 of row 1 into nine channel-1 input settings, in the order
            // position, size, aspect, sharpness, contrast, brightness, hue, saturation and gamma.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());


            var inputVideoPositionPath = InputTimingMenu.InputPosition.ToPath(productID, 1);
            var inputVideoSizePath = InputTimingMenu.InputSize.ToPath(productID, 1);
            var inputAspectPath = InputTimingMenu.InputAspect.ToPath(productID, 1);
            var inputSharpnessPath = InputTimingMenu.InputSharpness.ToPath(productID, 1);
            var inputContrastPath = InputTimingMenu.InputContrast.ToPath(productID, 1);
            var inputBrightnessPath = InputTimingMenu.InputBrightness.ToPath(productID, 1);
            var hueValuePath = InputTimingMenu.InputHue.ToPath(productID, 1);
            var saturationValuePath = InputTimingMenu.InputSaturation.ToPath(productID, 1);
            var gammaValuePath = InputTimingMenu.InputGamma.ToPath(productID, 1);


            //position
            var inputVideoPositionString = values[1, 1].ToString();
            // Input position and size use the same VideoPosition and VideoSize parsers as the
            // video wall sheet, so both sheets share one text format for these cells.
            VideoPosition inputVideoPosition = VideoPosition.Parse(inputVideoPositionString);
            var videoPosition = new APIData(inputVideoPositionPath, inputVideoPosition);
            dispatcher.Dispatch(videoPosition);

            //size
            var inputVideoSizeString = values[1, 2].ToString();
            VideoSize inputVideoSize = VideoSize.Parse(inputVideoSizeString);
            var videoSize = new APIData(inputVideoSizePath, inputVideoSize);
            dispatcher.Dispatch(videoSize);

            //aspect
            var inputVideoAspectString = values[1, 3].ToString();
            var inputVideoAspect = AspectFactory.Parse(inputVideoAspectString);
            var videoAspect = new APIData(inputAspectPath, inputVideoAspect);
            dispatcher.Dispatch(videoAspect);

            //sharpness
            var inputSharpnessValueString = values[1, 4].ToString();
            int inputSharpnessValue;
            // Sharpness, brightness, hue, saturation and gamma all use int.TryParse with the
            // result ignored. Any cell that is not a whole number is sent as 0.
            int.TryParse(inputSharpnessValueString, out inputSharpnessValue);
            var sharpnessValue = new APIData(inputSharpnessPath, inputSharpnessValue);
            dispatcher.Dispatch(sharpnessValue);

            //contrast
            var inputContrastValueString = values[1, 5].ToString();
            // Input contrast is an RGBColor like the output contrast, while input brightness just
            // below is a plain integer.
            RGBColor inputContrastColor = RGBColor.Parse(inputContrastValueString);
            var constrastValue = new APIData(inputContrastPath, inputContrastColor);
            dispatcher.Dispatch(constrastValue);

            //brightness
            var inputBrightnessValueString = values[1, 6].ToString();
            int inputBrightnessColor;
            int.TryParse(inputBrightnessValueString, out inputBrightnessColor);
            var brightnessValue = new APIData(inputBrightnessPath, inputBrightnessColor);
            dispatcher.Dispatch(brightnessValue);

            //Hue
            var hueValueString = values[1, 7].ToString();
            int hueValue;
            int.TryParse(hueValueString, out hueValue);
            var hue = new APIData(hueValuePath, hueValue);
            dispatcher.Dispatch(hue);

            //Saturation
            var saturationValueString = values[1, 8].ToString();
            int saturationValue;
            int.TryParse(saturationValueString, out saturationValue);
            var saturation = new APIData(saturationValuePath, saturationValue);
            dispatcher.Dispatch(saturation);

            //Gamma
            var gammaValueString = values[1, 9].ToString();
            int gammaValue;
            int.TryParse(gammaValueString, out gammaValue);
            var gamma = new APIData(gammaValuePath, gammaValue);
            dispatcher.Dispatch(gamma);
        }


        //出力設定
        private static void LoadOutputSettingSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Reads columns 1 to 5 of row 1: mode, HDMI mode, HDCP mode, hot plug mask and deep
            // color.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());


            var modePath = OutputSettingMenu.OutputMode.ToPath(productID, 1);
            var hdmiModePath = OutputSettingMenu.OutputHDMIMode.ToPath(productID, 1);
            var hdcpModePath = OutputSettingMenu.OutputHDCPMode.ToPath(productID, 1);
            var hotPlugOffMaskPath = OutputSettingMenu.HotPlugOffMask.ToPath(productID, 1);
            var deepColorOutputPath = OutputSettingMenu.DeepColorOutput.ToPath(productID, 1);


            var modeString = values[1, 1].ToString();
            var modeCode = OutputModeFactory.Parse(modeString);
            // Here each value is logged after it is parsed. A parser that throws therefore leaves
            // no log line for that cell, unlike the input setting and EDID sheets, which log
            // first.
            Console.WriteLine("Path:" + modePath + "Text:" + modeString);
            var mode = new APIData(modePath,modeCode);
            dispatcher.Dispatch(mode);

            var hdmiModeString = values[1, 2].ToString();
            var hdmiModeCode = OutputHDMIModeFactory.Parse(hdmiModeString);
            Console.WriteLine("Path:" + hdmiModePath + "Text:" + hdmiModeString);
            var hdmiMode = new APIData(hdmiModePath, hdmiModeCode);
            dispatcher.Dispatch(hdmiMode);

            var hdcpModeString = values[1, 3].ToString();
            var hdcpModeCode = OutputHDCPModeFactory.Parse(hdcpModeString);
            Console.WriteLine("Path:" + hdcpModePath + "Text:" + hdcpModeString);
            var hdcpMode = new APIData(hdcpModePath, hdcpModeCode);
            dispatcher.Dispatch(hdcpMode);

            var hotPlugMaskString = values[1, 4].ToString();
            int hotPlugMaskCode = OutputHotPlugOffMaskFactory.Parse(hotPlugMaskString);
            Console.WriteLine("Path:" + hotPlugOffMaskPath + "Text:" + hotPlugMaskString);
            var hotPlugMask = new APIData(hotPlugOffMaskPath,hotPlugMaskCode);
            dispatcher.Dispatch(hotPlugMask);

            var deepColorString = values[1, 5].ToString();
            int deepColorCode = DeepColorFactory.Parse(deepColorString);
            Console.WriteLine("Path:" + deepColorOutputPath + "Text:" + deepColorString);
            var deepColor = new APIData(deepColorOutputPath, deepColorCode);
            dispatcher.Dispatch(deepColor);

        }

        //音声
        private static void LoadAudioSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Reads columns 1 to 5 of row 1. Level and lip sync are plain integers that fall back
            // to 0 on bad text. Mute, channel and test tone go through their own parsers.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var outputLevelPath = AudioMenu.OutputLevel.ToPath(productID, 1);
            var outputMutePath = AudioMenu.OutputMute.ToPath(productID, 1);
            var outputAudioChannelPath = AudioMenu.MultiAudio.ToPath(productID, 1);
            var outputLipSyncPath = AudioMenu.OutputLipSync.ToPath(productID, 1);
            var testTonePath = AudioMenu.TestTone.ToPath(productID, 1);

            var outputLevelText = values[1, 1].ToString();
            int outputLevel;
            int.TryParse(outputLevelText, out outputLevel);
            var outputLevelData = new APIData(outputLevelPath, outputLevel);
            dispatcher.Dispatch(outputLevelData);

            var outputMuteText = values[1, 2].ToString();
            int outputMute = AudioMuteFactory.Parse(outputMuteText);
            var outputMuteData = new APIData(outputMutePath, outputMute);
            dispatcher.Dispatch(outputMuteData);

            var outputAudioText = values[1, 3].ToString();
            int outputAudioChannel = AudioChannelFactory.Parse(outputAudioText);
            var outputAudioChannelData = new APIData(outputAudioChannelPath, outputAudioChannel);
            dispatcher.Dispatch(outputAudioChannelData);

            var outputLipSyncText = values[1, 4].ToString();
            int outputLipSync;
            int.TryParse(outputLipSyncText, out outputLipSync);
            var outputLipSyncData = new APIData(outputLipSyncPath, outputLipSync);
            dispatcher.Dispatch(outputLipSyncData);

            var testToneText = values[1, 5].ToString();
            var testTone = TestTone.Parse(testToneText);
            var testToneData = new APIData(testTonePath, testTone);
            dispatcher.Dispatch(testToneData);
        }

        //EDID
        private static void LoadEDIDSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Reads columns 1 to 4 of row 1 into the channel-1 EDID settings.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var edidDataPath = EDIDMenu.EDIDData.ToPath(productID, 1);
            var deepColorInputPath = EDIDMenu.DeepColorInput.ToPath(productID, 1);
            var speakerPath = EDIDMenu.Speaker.ToPath(productID, 1);
            var audioFormatPath = EDIDMenu.AudioFormat.ToPath(productID, 1);

            var edidDataText = values[1, 1].ToString();
            int edidData = EDIDDataFactory.Parse(edidDataText);
            var edidDataData = new APIData(edidDataPath, edidData);
            dispatcher.Dispatch(edidDataData);

            var deepColorInputText = values[1, 2].ToString();
            // The raw deep color text is printed before parsing, so a rejected value shows in the
            // console before the parser throws.
            Console.WriteLine("deepColorInputString:" + deepColorInputText);
            int deepColorInput = DeepColorInputFactory.Parse(deepColorInputText);
            var deepColorInputData = new APIData(deepColorInputPath, deepColorInput);
            dispatcher.Dispatch(deepColorInputData);

            var speakerText = values[1, 3].ToString();
            int speaker = SpeakerFactory.Parse(speakerText);
            var speakerData = new APIData(speakerPath, speaker);
            dispatcher.Dispatch(speakerData);

            var audioFormatText = values[1, 4].ToString();
            var audioFormat = AudioFormatFactory.Parse(audioFormatText);
            var audioFormatData = new APIData(audioFormatPath, audioFormat);
            dispatcher.Dispatch(audioFormatData);
        }

        /// <summary>
        /// Reads one row per preset from 1 to the LANLAREL_01UHD preset count. The same count is used
        /// for LANLAREL_01HD too, and the text is sent unparsed.
        /// </summary>
        private static void LoadPresetMemorySheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Unlike the other sheets, this one reads one row per preset, always from column 1.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            // The bound is recomputed on every pass. If it returns 8, rows 1 through 8 are read,
            // so the grid needs at least 9 rows.
            for (int i = 1; i <= ProductModel.LANLAREL_01UHD.PresetMemory(); i++)
            {
                // The loop counter is passed where the other sheets pass the channel number 1, so
                // preset i goes to the path built with i.
                var presetPath = PresetMemoryMenu.PresetMemory.ToPath(productID, i);

                var presetText = values[i, 1].ToString();
                var presetData = new APIData(presetPath, presetText);
                dispatcher.Dispatch(presetData);
            }
        }

        //LAN
        private static void LoadLANSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // Reads columns 1 to 3 of row 1. These paths take only the product ID.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var addressPath = LANMenu.IPAddress.ToPath(productID);
            var subnetMaskPath = LANMenu.SubnetMask.ToPath(productID);
            var controlPortPath = LANMenu.ControlPort.ToPath(productID);


            var addressText = values[1, 1].ToString();
            int addressNumber;
            // Each LAN cell must hold a whole decimal integer. Any other text leaves the value at
            // 0, and that 0 is still dispatched.
            int.TryParse(addressText, out addressNumber);
            var addressNumberData = new APIData(addressPath, addressNumber);
            dispatcher.Dispatch(addressNumberData);

            var subnetText = values[1, 2].ToString();
            int subnetNumber;
            int.TryParse(subnetText, out subnetNumber);
            var subnetNumberData = new APIData(subnetMaskPath, subnetNumber);
            dispatcher.Dispatch(subnetNumberData);

            var controlPortText = values[1, 3].ToString();
            int controlPortNumber;
            int.TryParse(controlPortText, out controlPortNumber);
            var controlPortNumberData = new APIData(controlPortPath, controlPortNumber);
            dispatcher.Dispatch(controlPortNumberData);
        }

        private static void LoadOthersSheet(string productID, Dispatcher dispatcher, XlsxSheet sheet)
        {
            // As on the video wall sheet, the single value sits in column 0 of row 1, and its path
            // takes no channel.
            var values = sheet.Value;

            Console.WriteLine(values.GetLength(0).ToString() + " " + values.GetLength(1).ToString());

            var operationLockPath = OthersMenu.OperationLock.ToPath(productID);

            var operationLockText = values[1, 0].ToString();
            int operationLock = OperationLockFactory.Parse(operationLockText);
            var operationLockData = new APIData(operationLockPath, operationLock);
            dispatcher.Dispatch(operationLockData);
        }


    }
}
