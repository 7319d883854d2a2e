/*
 * Builds a spreadsheet export of one product unit's settings. Create asks a series of private
 * builders for one XlsxSheet each and adds them to a new XlsxFileObject in a fixed sequence. Every
 * builder follows the same steps. It names the sheet, creates an XlsxTableSetFactory bound to the
 * unit's GetValue and GetDefaultValue, turns menu items into item paths keyed by the unit's
 * ProductID, and wraps value-to-text converters with CreateFormatter. It then pairs each path with
 * an optional formatter to form a column. Per-channel sheets pass a row label and a count taken
 * from the unit's ProductModel (Output, Input or PresetMemory), while device-wide sheets call
 * CreateNonHeaderRow with no count. Each table set is converted to a sheet and placed into the
 * named sheet at a fixed offset, and builders share no state beyond the unit they all read.
 */
using System;
using BRIVIRIO.Xlsx;

namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Holds no fields and only static methods. Each call to Create builds everything from scratch,
    /// so exporting the same unit twice yields two independent file objects.
    /// </summary>
    public class MSD62SeriesXlsxFileObjectFactory
    {
        /// <summary>
        /// 生成を行います。
        /// </summary>
        public static XlsxFileObject Create(ProductModelUnit unit)
        {
            // The sheets are handed to the file object one by one in the order of these calls, so
            // moving a line changes where that sheet falls. No builder depends on another having
            // run first, because each one reads only the unit.
            var result = new XlsxFileObject();
            result.Add(GetChannelSelect(unit));
            result.Add(GetOutputTimingSheet(unit));
            result.Add(GetVideoFunctionSheet(unit));
            result.Add(GetImageEffectSheet(unit));
            result.Add(GetInputSettingSheet(unit));
            result.Add(GetInputTimingSheet(unit));
            result.Add(GetOutputSettingSheet(unit));
            result.Add(GetAudioSheet(unit));
            result.Add(GetEDIDSheet(unit));
            result.Add(GetLANSheet(unit));
            result.Add(GetPresetMemorySheet(unit));
            result.Add(GetOthersSheet(unit));
            // The same unit is passed to all twelve builders. A builder that needs a count asks
            // unit.ProductModel itself, so changing the model changes every per-channel sheet at
            // once.
            return result;
        }

        /// <summary>
        /// Builds the sheet literally named ChannelSelect, the only sheet here whose name is not
        /// taken from a ProductModelMenu ID. It draws its nine columns from OutputTimingMenu items
        /// and lays out one labelled group per output. Four columns are formatted (aspect, rotate,
        /// mirror, test pattern), and the other five carry no converter.
        /// </summary>
        private static XlsxSheet GetChannelSelect(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet("ChannelSelect");
            // Passes the unit's GetValue and GetDefaultValue as delegates bound to this unit
            // instance rather than passing values. The factory therefore pulls each cell's current
            // and default value from the unit only when it needs them.
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var outputResolution = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputResolution);
            var outputAspect = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputAspect);
            var outputRotate = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputRotate);
            var outputMirror = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputMirror);
            var outputContrast = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputContrast);
            var outputBrightness = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputBrightness);
            var outputBlankColor = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.BlankColor);
            // BlankColor and BackgoundColor are separate menu items and become two separate
            // columns (seventh and eighth). Both are left without a formatter.
            var outputBackgoundColor = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.BackgoundColor);
            var outputTestPatternGeneration = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.TestPattern);
            // 値の整形の定義
            var aspectFormatter = CreateFormatter<int>(OutputAspectFactory.ConvertToString, unit.ProductModel);
            // CreateFormatter wraps a converter that takes the product model and a typed value
            // into a Func<object, string> that takes only the cell value. It captures the model
            // and the converter, and it casts the incoming object to T on every call. Rotate and
            // Mirror are typed to those types rather than int, so the value handed to these two
            // formatters must unbox or cast to that type. If it cannot, the cast throws
            // InvalidCastException when the formatter runs, not when it is created here.
            var rotateFormatter = CreateFormatter<Rotate>(OutputRotate.ConvertToString, unit.ProductModel);
            var mirrorFormatter = CreateFormatter<Mirror>(OutputMirror.ConvertToString, unit.ProductModel);
            var testPatternFormatter = CreateFormatter<int>(TestPatternFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(outputResolution);
            // A column built with a formatter hands its value through that function when it is
            // written. Columns built from a path alone, such as column01 and column05 to column08
            // here, carry no converter of their own.
            var column02 = new XlsxTableSetColumnConditionSet(outputAspect, aspectFormatter);
            var column03 = new XlsxTableSetColumnConditionSet(outputRotate, rotateFormatter);
            var column04 = new XlsxTableSetColumnConditionSet(outputMirror, mirrorFormatter);
            var column05 = new XlsxTableSetColumnConditionSet(outputContrast);
            var column06 = new XlsxTableSetColumnConditionSet(outputBrightness);
            var column07 = new XlsxTableSetColumnConditionSet(outputBlankColor);
            var column08 = new XlsxTableSetColumnConditionSet(outputBackgoundColor);
            var column09 = new XlsxTableSetColumnConditionSet(outputTestPatternGeneration, testPatternFormatter);
            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // The count is the model's output count, passed with the label "OUT". For example, a
            // model whose Output() returns 4 gives that same 4 to every output-based sheet in this
            // file (OutputTiming, OutputSetting, Audio and this one).
            var count = productModel.Output();
            var table = factory.Create("OUT", count, column01, column02, column03, column04, column05, column06, column07, column08, column09).ToXlsxSheet();
            // Places the table with offsets (0, 1), the pair most builders here use. InputTiming
            // and the input half of ImageEffect use SetValue at (0, 0) instead, so changing one
            // pattern does not change the others.
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// 出力のタイミング
        /// </summary>
        private static XlsxSheet GetOutputTimingSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.OutputTiming.ToID());
            // Same layout as ChannelSelect but with twelve columns. Only aspect (column02) and
            // test pattern (column12) are formatted, and the remaining ten columns carry no
            // converter.
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var outputResolution = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputResolution);
            var outputAspect = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputAspect);
            var aspectProcess = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.AspectProcess);
            var overScan = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OverScan);
            var inputPosition = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.InputPosition);
            var inputSize = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.InputSize);
            var inputMasking = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.InputMasking);
            var outputPosition = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputPosition);
            var outputSize = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputSize);
            var outputMasking = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputMasking);
            var outputBackgoundColor = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.BackgoundColor);
            var outputTestPatternGeneration = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.TestPattern);
            // 値の整形の定義
            var aspectFormatter = CreateFormatter<int>(OutputAspectFactory.ConvertToString, unit.ProductModel);
            // Both formatters here are typed to int. For T = int, a null cell value would throw on
            // unboxing, and a value boxed as another numeric type throws InvalidCastException.
            var testPatternFormatter = CreateFormatter<int>(TestPatternFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(outputResolution);
            var column02 = new XlsxTableSetColumnConditionSet(outputAspect, aspectFormatter);
            var column03 = new XlsxTableSetColumnConditionSet(aspectProcess);
            var column04 = new XlsxTableSetColumnConditionSet(overScan);
            var column05 = new XlsxTableSetColumnConditionSet(inputPosition);
            var column06 = new XlsxTableSetColumnConditionSet(inputSize);
            var column07 = new XlsxTableSetColumnConditionSet(inputMasking);
            var column08 = new XlsxTableSetColumnConditionSet(outputPosition);
            var column09 = new XlsxTableSetColumnConditionSet(outputSize);
            var column10 = new XlsxTableSetColumnConditionSet(outputMasking);
            var column11 = new XlsxTableSetColumnConditionSet(outputBackgoundColor);
            var column12 = new XlsxTableSetColumnConditionSet(outputTestPatternGeneration, testPatternFormatter);
            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // The count again comes from Output(), so this table follows the same output count as
            // ChannelSelect, with the same "OUT" label.
            var count = productModel.Output();
            var table = factory.Create("OUT", count, column01, column02, column03, column04, column05, column06,
                                       column07, column08, column09, column10, column11, column12).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// ビデオ機能
        /// </summary>
        private static XlsxSheet GetVideoFunctionSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.VideoWall.ToID());
            // The sheet name comes from the ProductModelMenu.VideoWall ID, while its four columns
            // come from VideoFunctionMenu items resolved with ToPath. That sheet name is fixed by
            // the enum value used here, not by the method name.
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var VideoFunctionMode = VideoFunctionMenu.VideoFunctionMode.ToPath(unit.ProductID);
            var WindowPriority = VideoFunctionMenu.WindowPriority.ToPath(unit.ProductID);
            var WindowFlipH = VideoFunctionMenu.WindowFlipH.ToPath(unit.ProductID);
            var WindowInvisible = VideoFunctionMenu.WindowInvisible.ToPath(unit.ProductID);
            // 値の整形の定義
            var ExtSyncFormatter = CreateFormatter<int>(ExternalSyncFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(VideoFunctionMode, ExtSyncFormatter);
            var column02 = new XlsxTableSetColumnConditionSet(WindowPriority);
            var column03 = new XlsxTableSetColumnConditionSet(WindowFlipH);
            var column04 = new XlsxTableSetColumnConditionSet(WindowInvisible);

            // SheetにTableを追加
            var table = factory.CreateNonHeaderRow(column01, column02, column03, column04).ToXlsxSheet();
            // CreateNonHeaderRow takes neither a label nor a count, so this table does not scale
            // with the model's input or output count. Compare the per-channel sheets, which pass a
            // count to Create.
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// Builds the input settings sheet with one labelled group per input ("IN"). All seven
        /// columns are formatted, which makes this the only per-channel sheet here where no column
        /// carries a value without a converter.
        /// </summary>
        private static XlsxSheet GetInputSettingSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.InputSetting.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var inputVideoDetect = InputSettingMenu.InputVideoDetect.ToPath(unit.ProductID);
            var inputHDCPEnable = InputSettingMenu.InputHDCPEnable.ToPath(unit.ProductID);
            var analogInputType = InputSettingMenu.AnalogInputType.ToPath(unit.ProductID);
            var inputOffCheck = InputSettingMenu.InputOffCheck.ToPath(unit.ProductID);
            var inputADType = InputSettingMenu.InputADType.ToPath(unit.ProductID);
            var longReachMode = InputSettingMenu.LongReachMode.ToPath(unit.ProductID);
            var inputTableFixed = InputSettingMenu.InputTableFixed.ToPath(unit.ProductID);
            // 値の整形の定義
            var inputVideoDetectFormatter = CreateFormatter<int>(InputDetectFactory.ConvertToString, unit.ProductModel);
            var inputHDCPEnableFormatter = CreateFormatter<int>(HDCPEnableFactory.ConvertToString, unit.ProductModel);
            var analogInputTypeFormatter = CreateFormatter<int>(AnalogInputTypeFactory.ConvertToString, unit.ProductModel);
            var inputOffCheckFormatter = CreateFormatter<int>(InputOffCheckFactory.ConvertToString, unit.ProductModel);
            var inputADTypeFormatter = CreateFormatter<int>(InputADTypeFactory.ConvertToString, unit.ProductModel);
            var longReachModeFormatter = CreateFormatter<int>(InputHDBaseTLongReachMode.ConvertToString, unit.ProductModel);
            // InputTableFixed is the one formatter on this sheet typed to something other than
            // int. The cell value for that column must therefore cast to InputTableFixed when the
            // formatter runs.
            var inputTableFixedFormatter = CreateFormatter<InputTableFixed>(InputTableFixedFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(inputVideoDetect, inputVideoDetectFormatter);
            var column02 = new XlsxTableSetColumnConditionSet(inputHDCPEnable, inputHDCPEnableFormatter);
            var column03 = new XlsxTableSetColumnConditionSet(analogInputType, analogInputTypeFormatter);
            var column04 = new XlsxTableSetColumnConditionSet(inputOffCheck, inputOffCheckFormatter);
            var column05 = new XlsxTableSetColumnConditionSet(inputADType, inputADTypeFormatter);
            var column06 = new XlsxTableSetColumnConditionSet(longReachMode, longReachModeFormatter);
            var column07 = new XlsxTableSetColumnConditionSet(inputTableFixed, inputTableFixedFormatter);
            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // The count comes from Input() instead of Output(). For example, a model whose Input()
            // returns 8 and Output() returns 4 gives this table 8 under "IN", while output sheets
            // get 4.
            var count = productModel.Input();
            var table = factory.Create("IN", count, column01, column02, column03, column04, column05, column06, column07).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }
        
        /// <summary>
        /// Builds the input timing sheet with ten columns per input. Only InputAspect (column04) is
        /// formatted, through AspectFactory rather than the OutputAspectFactory used on output
        /// sheets.
        /// </summary>
        private static XlsxSheet GetInputTimingSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.InputTiming.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var totalDot = InputTimingMenu.TotalDot.ToPath(unit.ProductID);
            var inputPosition = InputTimingMenu.InputPosition.ToPath(unit.ProductID);
            var inputSize = InputTimingMenu.InputSize.ToPath(unit.ProductID);
            var inputAspect = InputTimingMenu.InputAspect.ToPath(unit.ProductID);
            var inputSharpness = InputTimingMenu.InputSharpness.ToPath(unit.ProductID);
            var inputContrast = InputTimingMenu.InputContrast.ToPath(unit.ProductID);
            var inputBrightness = InputTimingMenu.InputBrightness.ToPath(unit.ProductID);
            var inputHue = InputTimingMenu.InputHue.ToPath(unit.ProductID);
            var inputSaturation = InputTimingMenu.InputSaturation.ToPath(unit.ProductID);
            var inputGamma = InputTimingMenu.InputGamma.ToPath(unit.ProductID);

            // 値の整形の定義
            var inputAspectFormatter = CreateFormatter<int>(AspectFactory.ConvertToString, unit.ProductModel);

            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(totalDot);
            var column02 = new XlsxTableSetColumnConditionSet(inputPosition);
            var column03 = new XlsxTableSetColumnConditionSet(inputSize);
            // InputAspect uses the AspectFactory formatter. Keeping it distinct from the output
            // aspect formatter lets input and output aspect codes convert differently.
            var column04 = new XlsxTableSetColumnConditionSet(inputAspect, inputAspectFormatter);
            var column05 = new XlsxTableSetColumnConditionSet(inputSharpness);
            var column06 = new XlsxTableSetColumnConditionSet(inputContrast);
            var column07 = new XlsxTableSetColumnConditionSet(inputBrightness);
            var column08 = new XlsxTableSetColumnConditionSet(inputHue);
            var column09 = new XlsxTableSetColumnConditionSet(inputSaturation);
            var column10 = new XlsxTableSetColumnConditionSet(inputGamma);

            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // The count comes from Input(), the same count that InputSetting, ImageEffect's input
            // table and EDID use.
            var count = productModel.Input();
            var table = factory.Create("IN", count, column01, column02, column03, column04, column05, column06,
                                       column07, column08, column09, column10).ToXlsxSheet();
            // Unlike most builders, this one places the table with SetValue at (0, 0) rather than
            // AddRight at (0, 1). The table's position on this sheet therefore differs from the
            // output-based sheets.
            result.SetValue(table, 0, 0);
            return result;
        }

        /// <summary>
        /// Builds one sheet that holds two tables from a single factory. The first is an input
        /// table of five columns counted by Input() and placed with SetValue at (0, 0). The second
        /// is an output table of three columns counted by Output() and added with AddRight at (0,
        /// 4). Sharing the factory works because it only reads values through the unit's delegates,
        /// so nothing from the first table carries over into the second.
        /// </summary>
        private static XlsxSheet GetImageEffectSheet(ProductModelUnit unit)
        {
            var result = new XlsxSheet(ProductModelMenu.ImageEffect.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            var inputSharpness = ImageEffectMenu.InputSharpness.ToPath(unit.ProductID);
            var inputContrast = ImageEffectMenu.InputContrast.ToPath(unit.ProductID);
            var inputBrightness = ImageEffectMenu.InputBrightness.ToPath(unit.ProductID);
            var inputHue = ImageEffectMenu.InputHue.ToPath(unit.ProductID);
            var inputSaturation = ImageEffectMenu.InputSaturation.ToPath(unit.ProductID);
            var inputAspectFormatter = CreateFormatter<int>(AspectFactory.ConvertToString, unit.ProductModel);
            // None of the five input columns is formatted, so every input effect value is written
            // without a converter.
            var inputColumn01 = new XlsxTableSetColumnConditionSet(inputSharpness);
            var inputColumn02 = new XlsxTableSetColumnConditionSet(inputContrast);
            var inputColumn03 = new XlsxTableSetColumnConditionSet(inputBrightness);
            var inputColumn04 = new XlsxTableSetColumnConditionSet(inputHue);
            var inputColumn05 = new XlsxTableSetColumnConditionSet(inputSaturation);
            var productModel = unit.ProductModel;
            // This count fixes how many input groups the first table gets under "IN". For example,
            // an Input() of 8 gives eight groups no matter how many outputs the model has.
            var count = productModel.Input();
            var inputTable = factory.Create("IN", count, inputColumn01, inputColumn02, inputColumn03, inputColumn04, inputColumn05).ToXlsxSheet();
            // The input table is written first with SetValue. The output table is added
            // afterwards, so the output table's AddRight call comes after the input table is
            // already in place.
            result.SetValue(inputTable, 0, 0);

            // 出力
            var outputContrast = ImageEffectMenu.OutputContrast.ToPath(unit.ProductID);
            var outputBrightness = ImageEffectMenu.OutputBrightness.ToPath(unit.ProductID);
            var outputGamma = ImageEffectMenu.OutputGamma.ToPath(unit.ProductID);
            var column01 = new XlsxTableSetColumnConditionSet(outputContrast);
            var column02 = new XlsxTableSetColumnConditionSet(outputBrightness);
            var column03 = new XlsxTableSetColumnConditionSet(outputGamma);
            // Reuses the productModel read for the input half, but asks it for Output(). For
            // example, a model with 8 inputs and 4 outputs yields an 8-group input table beside a
            // 4-group output table.
            var outputCount = productModel.Output();
            var outputTable = factory.Create("OUT", outputCount, column01, column02, column03).ToXlsxSheet();
            // Offset (0, 4) differs from the (0, 1) used elsewhere. Changing it moves only the
            // output table within this sheet.
            result.AddRight(outputTable, 0, 4);

            return result;
        }

        /// <summary>
        /// Builds the output settings sheet, the widest here with thirteen columns per output under
        /// "OUT". Eight of the columns are formatted, and switching speed, wipe color, connector,
        /// auto switching mask and auto switching on carry no converter.
        /// </summary>
        private static XlsxSheet GetOutputSettingSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.OutputSetting.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);
            var equalizer = OutputSettingMenu.Equalizer.ToPath(unit.ProductID);
            var outputMode = OutputSettingMenu.OutputMode.ToPath(unit.ProductID);
            var syncOutput = OutputSettingMenu.SyncOutput.ToPath(unit.ProductID);
            var videoOutput = OutputSettingMenu.VideoOutput.ToPath(unit.ProductID);
            var videoSwitching = OutputSettingMenu.VideoSwitching.ToPath(unit.ProductID);
            var switchingSpeed = OutputSettingMenu.SwitchingSpeed.ToPath(unit.ProductID);
            var wipeColor = OutputSettingMenu.WipeColor.ToPath(unit.ProductID);
            var outputConnecter = OutputSettingMenu.OutputConnecter.ToPath(unit.ProductID);
            var outputHDCPMode = OutputSettingMenu.OutputHDCPMode.ToPath(unit.ProductID);
            var hDCPErrorRetry = OutputSettingMenu.HDCPErrorRetry.ToPath(unit.ProductID);
            var deepColorOutput = OutputSettingMenu.DeepColorOutput.ToPath(unit.ProductID);
            var cecConnection = OutputSettingMenu.CECConnection.ToPath(unit.ProductID);
            var autoSwitchingMode = OutputSettingMenu.AutoSwitchingMode.ToPath(unit.ProductID);
            var autoSwitchingMask = OutputSettingMenu.AutoSwitchingMask.ToPath(unit.ProductID);
            var autoSwitchingOn = OutputSettingMenu.AutoSwitchingOn.ToPath(unit.ProductID);

            // Every formatter in this block is typed to int. Each one captures unit.ProductModel
            // when it is created, so the model used for conversion is fixed at this point.
            var equalizerFormatter = CreateFormatter<int>(OutputEqualizer.ConvertToString, unit.ProductModel);
            var outputModeFormatter = CreateFormatter<int>(OutputModeFactory.ConvertToString, unit.ProductModel);
            var syncOutputFormatter = CreateFormatter<int>(SyncOutput.ConvertToString, unit.ProductModel);
            var outputHDCPModeFormatter = CreateFormatter<int>(OutputHDCPModeFactory.ConvertToString, unit.ProductModel);
            var noSignalImageFormatter = CreateFormatter<int>(NoSignalImage.ConvertToString, unit.ProductModel);
            var videoSwitchingFormatter = CreateFormatter<int>(VideoSwitchingEffect.ConvertToString, unit.ProductModel);
            var deepColorOutputFormatter = CreateFormatter<int>(DeepColorFactory.ConvertToString, unit.ProductModel);
            var hDCPErrorRetryFormatter = CreateFormatter<int>(HDCPRetry.ConvertToString, unit.ProductModel);
            var deepColorFormatter = CreateFormatter<int>(DeepColorFactory.ConvertToString, unit.ProductModel);
            var autoSwitchingModeFormatter = CreateFormatter<int>(AutoSwitchingMode.ConvertToString, unit.ProductModel);
            var deepColorColumnFormatter = CreateFormatter<int>(DeepColorFactory.ConvertToString, unit.ProductModel);

            // Columns are identified by the path and formatter pair passed here, not by the
            // variable name; no output setting path is used twice.
            var column01 = new XlsxTableSetColumnConditionSet(outputMode, outputModeFormatter);
            var column02 = new XlsxTableSetColumnConditionSet(syncOutput, syncOutputFormatter);
            // The VideoOutput column renders through NoSignalImage.ConvertToString. A column's
            // text comes from whichever formatter is paired with its path on this line.
            var column03 = new XlsxTableSetColumnConditionSet(videoOutput, noSignalImageFormatter);
            var column04 = new XlsxTableSetColumnConditionSet(videoSwitching, videoSwitchingFormatter);
            var column05 = new XlsxTableSetColumnConditionSet(equalizer, equalizerFormatter);
            var column06 = new XlsxTableSetColumnConditionSet(switchingSpeed);
            var column07 = new XlsxTableSetColumnConditionSet(wipeColor);
            var column08 = new XlsxTableSetColumnConditionSet(outputConnecter);
            var column09 = new XlsxTableSetColumnConditionSet(hDCPErrorRetry, hDCPErrorRetryFormatter);
            var column10 = new XlsxTableSetColumnConditionSet(deepColorOutput, deepColorFormatter);
            var column11 = new XlsxTableSetColumnConditionSet(autoSwitchingMode, autoSwitchingModeFormatter);
            var column12 = new XlsxTableSetColumnConditionSet(autoSwitchingMask);
            var column13 = new XlsxTableSetColumnConditionSet(autoSwitchingOn);

            var productModel = unit.ProductModel;
            // The count comes from Output(), so this sheet follows the same output count as
            // ChannelSelect, OutputTiming and Audio.
            var output = productModel.Output();
            var table = factory.Create("OUT", output, column01, column02, column03, column04, column05, column06, column07, column08, column09, column10, column11, column12, column13).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// Builds the audio sheet with five columns per output. Only mute (AudioMuteFactory) and
        /// multi audio (AudioChannelFactory) are formatted, while level, lip sync and test tone
        /// carry no converter.
        /// </summary>
        private static XlsxSheet GetAudioSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.Audio.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var outputLevel = AudioMenu.OutputLevel.ToPath(unit.ProductID);
            var outputMute = AudioMenu.OutputMute.ToPath(unit.ProductID);
            var multiAudio = AudioMenu.MultiAudio.ToPath(unit.ProductID);
            var outputLipSync = AudioMenu.OutputLipSync.ToPath(unit.ProductID);
            var testTone = AudioMenu.TestTone.ToPath(unit.ProductID);
            // 値の整形の定義
            var outputMuteFormatter = CreateFormatter<int>(AudioMuteFactory.ConvertToString, unit.ProductModel);
            var multiAudioFormatter = CreateFormatter<int>(AudioChannelFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(outputLevel);
            var column02 = new XlsxTableSetColumnConditionSet(outputMute, outputMuteFormatter);
            var column03 = new XlsxTableSetColumnConditionSet(multiAudio, multiAudioFormatter);
            var column04 = new XlsxTableSetColumnConditionSet(outputLipSync);
            var column05 = new XlsxTableSetColumnConditionSet(testTone);
            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // The "OUT" label and Output() count match the other output-based sheets. For example,
            // a model whose Output() returns 4 yields four audio groups.
            var output = productModel.Output();
            var table = factory.Create("OUT", output, column01, column02, column03, column04, column05).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// Builds the EDID sheet with four columns, each formatted. Despite being grouped with
        /// output-style code, it lays out one group per input.
        /// </summary>
        private static XlsxSheet GetEDIDSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.EDID.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var edidData = EDIDMenu.EDIDData.ToPath(unit.ProductID);
            var deepColorInput = EDIDMenu.DeepColorInput.ToPath(unit.ProductID);
            var speaker = EDIDMenu.Speaker.ToPath(unit.ProductID);
            var audioFormat = EDIDMenu.AudioFormat.ToPath(unit.ProductID);
            // 値の整形の定義
            var edidDataFormatter = CreateFormatter<int>(EDIDDataFactory.ConvertToString, unit.ProductModel);
            var deepColorInputFormatter = CreateFormatter<int>(DeepColorInputFactory.ConvertToString, unit.ProductModel);
            var speakerFormatter = CreateFormatter<int>(SpeakerFactory.ConvertToString, unit.ProductModel);
            // AudioFormat is typed to its own type rather than int. The value for the audio format
            // column must therefore cast to AudioFormat, while the other three formatters here
            // take int.
            var audioFormatFormatter = CreateFormatter<AudioFormat>(AudioFormatFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(edidData, edidDataFormatter);
            var column02 = new XlsxTableSetColumnConditionSet(deepColorInput, deepColorInputFormatter);
            var column03 = new XlsxTableSetColumnConditionSet(speaker, speakerFormatter);
            var column04 = new XlsxTableSetColumnConditionSet(audioFormat, audioFormatFormatter);

            // SheetにTableを追加
            var productModel = unit.ProductModel;
            // Although the variable is called output, the count comes from Input() and the label
            // is "IN". EDID rows therefore follow the input count, for example 8 groups on a model
            // whose Input() returns 8.
            var output = productModel.Input();
            var table = factory.Create("IN", output, column01, column02, column03, column04).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// プリセットメモリ
        /// </summary>
        private static XlsxSheet GetPresetMemorySheet(ProductModelUnit unit)
        {
            // Builds the preset memory sheet from a single unformatted column. The label is
            // "Number" and the count comes from the model's PresetMemory().
            var result = new XlsxSheet(ProductModelMenu.PresetMemory.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // The column is built inline from PresetMemoryMenu.PresetMemory without a formatter,
            // so each preset value is written without a converter.
            var column = new XlsxTableSetColumnConditionSet(PresetMemoryMenu.PresetMemory.ToPath(unit.ProductID));

            var productModel = unit.ProductModel;
            var output = productModel.PresetMemory();
            // The count comes from PresetMemory() rather than Input() or Output(). For example, a
            // model reporting 16 presets yields 16 numbered groups regardless of its channel
            // counts.
            var table = factory.Create("Number", output, column).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// Builds the LAN sheet as a single device-wide block of three unformatted columns: IP
        /// address, subnet mask and control port.
        /// </summary>
        private static XlsxSheet GetLANSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.LAN.ToID());
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var iPAddress = LANMenu.IPAddress.ToPath(unit.ProductID);
            var subnetMask = LANMenu.SubnetMask.ToPath(unit.ProductID);
            var controlPort = LANMenu.ControlPort.ToPath(unit.ProductID);

            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(iPAddress);
            var column02 = new XlsxTableSetColumnConditionSet(subnetMask);
            var column03 = new XlsxTableSetColumnConditionSet(controlPort);

            // SheetにTableを追加
            var table = factory.CreateNonHeaderRow(column01, column02, column03).ToXlsxSheet();
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// Builds the Others sheet from one column, OthersMenu.OperationLock, rendered through
        /// OperationLockFactory. The local names automaticALC and automaticALCFormatter hold that
        /// operation lock path and its formatter.
        /// </summary>
        private static XlsxSheet GetOthersSheet(ProductModelUnit unit)
        {
            // シートの作成
            var result = new XlsxSheet(ProductModelMenu.Others.ToID());
            // Like the LAN and video function sheets, this table has no per-channel count. The
            // sheet's shape therefore does not depend on the product model's input or output
            // numbers.
            var factory = new XlsxTableSetFactory(unit.GetValue, unit.GetDefaultValue);

            // 項目名の生成
            var automaticALC = OthersMenu.OperationLock.ToPath(unit.ProductID);
            // 値の整形の定義
            var automaticALCFormatter = CreateFormatter<int>(OperationLockFactory.ConvertToString, unit.ProductModel);
            // 列データの定義
            var column01 = new XlsxTableSetColumnConditionSet(automaticALC, automaticALCFormatter);

            // SheetにTableを追加
            var table = factory.CreateNonHeaderRow(column01).ToXlsxSheet();
            // Uses the same (0, 1) offset as the other AddRight builders, so this single-column
            // table lines up with the other sheets that use that pair.
            result.AddRight(table, 0, 1);
            return result;
        }

        /// <summary>
        /// 関数を生成します。
        /// </summary>
        private static Func<object, string> CreateFormatter<T>(Func<ProductModel, T, string> function, ProductModel model)
        {
            // Funcの釜を作成
            return s =>
            {
                // 引数情報を保持した本体部の呼び出し
                return function.Invoke(model, (T)s);
            };
        }
    }
}
