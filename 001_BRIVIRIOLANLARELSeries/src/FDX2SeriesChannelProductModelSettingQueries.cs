/*
 * Defines one settings query per device setting, each built by passing a comma-separated key, a
 * matching single-entry menu path list and a command factory to the ProductModelSettingQuery base
 * constructor. Each class overrides UpdateValueAllFromUnit and uses one of two read patterns. Some
 * read the setting once, always as channel 1. Others loop UpdateValueFromUnit from channel 1 to
 * the unit's output count and stop at the first failure. The final lip sync query takes its
 * channel count from the audio board setting already stored for the unit, so that board value must
 * be read before this query runs.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    #region FDX2の固有のやつ
    /// <summary>
    /// Reads the hot plug mask setting once per unit, with no per-channel loop.
    /// </summary>
    class FDX2SeriesHotPlugOffMaskModeProductModelSettingQuery : ProductModelSettingQuery
    {
        /// <summary>
        /// Accessing the static properties triggers the class's static initializers, so InitKey,
        /// InitMenuPathes and InitFunc already hold their values when this base call reads them.
        /// </summary>
        public FDX2SeriesHotPlugOffMaskModeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        /// <summary>
        /// Returns the base read result directly, so a failure to read channel 1 is the only way
        /// this returns false.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        /// <summary>
        /// The key and the only menu path are the same string, a section name and an item name
        /// joined by a comma; if one is edited, the other must be kept in step.
        /// </summary>
        static string InitKey { get; set; } = $"OUTPUT_SETTINGS,HOTPLUG_MASK";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_SETTINGS,HOTPLUG_MASK" };
        /// <summary>
        /// The factory never reads its arguments and always asks for the FDX_S16 form of the
        /// command, so the text it builds does not change between calls.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => HotPlugOffMaskCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads the input aspect setting once for each output channel of the unit.
    /// </summary>
    class FDX2SeriesInputAspectProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputAspectProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        /// <summary>
        /// The unit is found by productID in ProductModelUnits, and its model's output count sets
        /// how many channels are read. For example, if Output() returns 4, channels 1 to 4 are read
        /// in order. If channel 2 fails, the method returns false and channels 3 and 4 are never
        /// read.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            // Channels are 1-based, and Output() is called again on every pass of the loop
            // condition. A count of zero or less skips the loop and the method reports success.
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"INPUT_IMAGE,INPUT_ASPECT";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_IMAGE,INPUT_ASPECT" };
        /// <summary>
        /// The unboxing cast requires the first argument to be a boxed int. Any other type throws
        /// InvalidCastException, and a null first argument throws NullReferenceException.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => AspectCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads the no-input monitoring setting once per unit, as channel 1.
    /// </summary>
    class FDX2SeriesNoInputMonitoringProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesNoInputMonitoringProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"INPUT_SETTINGS,NO_INPUT_MONITORING";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_SETTINGS,NO_INPUT_MONITORING" };
        /// <summary>
        /// The command is built for the fixed FDX_S16 model, whatever arguments are passed in.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => DetectTimeCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads the HDCP input mode setting once per unit, as channel 1.
    /// </summary>
    class FDX2SeriesHDCPInputModeProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesHDCPInputModeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"INPUT_SETTINGS,HDCP_INPUT_MODE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_SETTINGS,HDCP_INPUT_MODE" };
        /// <summary>
        /// Ignores its arguments and builds the FDX_S16 form of the HDCP get command.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => HDCPEnableCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    #endregion
    #region FDX系列共通
    /// <summary>
    /// Reads the SDI audio group input setting once per unit, as channel 1.
    /// </summary>
    class FDX2SeriesSDIAudioGroupProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSDIAudioGroupProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"INPUT_SETTINGS,SDI_AUDIO_GROUP";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_SETTINGS,SDI_AUDIO_GROUP" };
        /// <summary>
        /// The command factory takes no model or channel, so every call builds the same request.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => SDIAudioGroupCommand.CreateGetCommand();
    }
    /// <summary>
    /// Reads the 3G-SDI dual stream setting once per unit, as channel 1.
    /// </summary>
    class FDX2Series3GSDIDualStreamProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2Series3GSDIDualStreamProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        /// <summary>
        /// The item name begins with an underscore and contains a hyphen. The key must match
        /// character for character wherever this setting is looked up.
        /// </summary>
        static string InitKey { get; set; } = $"INPUT_SETTINGS,_3G-SDI_DUAL_STREAM";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_SETTINGS,_3G-SDI_DUAL_STREAM" };
        /// <summary>
        /// Builds the get command with no arguments, so the value passed in s is not used.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => _3GSDIDualStreamCommand.CreateGetCommand();
    }
    /// <summary>
    /// Reads the SDI input mode setting once per unit, as channel 1.
    /// </summary>
    class FDX2SeriesSDIInputModeProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSDIInputModeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"INPUT_SETTINGS,SDI_INPUT_MODE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_SETTINGS,SDI_INPUT_MODE" };
        static Func<object[], string> InitFunc { get; set; } = s => SDIInputModeCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads the input start position once for each output channel.
    /// </summary>
    class FDX2SeriesStartPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesStartPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        /// <summary>
        /// Uses the same early-exit loop over output channels, so a unit with three outputs issues
        /// at most three reads.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"INPUT_TIMING,START_POSITION";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_TIMING,START_POSITION" };
        /// <summary>
        /// The channel arrives as the first argument and is unboxed to int before the position
        /// command is built.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => PositionInputCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads the active input size once for each output channel.
    /// </summary>
    class FDX2SeriesActiveProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesActiveProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"INPUT_TIMING,ACTIVE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_TIMING,ACTIVE" };
        /// <summary>
        /// Builds the size get command from the channel in the first argument, which must be a
        /// boxed int.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => SizeInputCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads output brightness once for each output channel, with the same stop-at-first-failure
    /// loop.
    /// </summary>
    class FDX2SeriesOutputBrightnessProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputBrightnessProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS" };
        /// <summary>
        /// The command carries the channel taken from s[0], so each loop pass can ask for a
        /// different channel.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => OutputBrightnessCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads output gamma once for each output channel.
    /// </summary>
    class FDX2SeriesOutputGammaProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputGammaProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,OUTPUT_GAMMA";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,OUTPUT_GAMMA" };
        static Func<object[], string> InitFunc { get; set; } = s => OutputGammaCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads output contrast once for each output channel.
    /// </summary>
    class FDX2SeriesOutputContrastProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputContrastProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,OUTPUT_CONTRAST";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,OUTPUT_CONTRAST" };
        static Func<object[], string> InitFunc { get; set; } = s => OutputContrastCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads input sharpness once for each output channel. The loop bound comes from the output
    /// count, not an input count.
    /// </summary>
    class FDX2SeriesInputSharpnessProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputSharpnessProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,INPUT_SHARPNESS";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,INPUT_SHARPNESS" };
        static Func<object[], string> InitFunc { get; set; } = s => InputSharpnessCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads input hue once for each output channel.
    /// </summary>
    class FDX2SeriesInputHueProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputHueProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,INPUT_HUE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,INPUT_HUE" };
        static Func<object[], string> InitFunc { get; set; } = s => InputHueCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads input saturation once for each output channel.
    /// </summary>
    class FDX2SeriesInputSaturationProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputSaturationProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,INPUT_SATURATION";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,INPUT_SATURATION" };
        /// <summary>
        /// Like the other picture adjustment queries, this unboxes the channel from the first
        /// argument.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => InputSaturationCommand2.CreateGetCommand((int)s[0]); // 旧のInputSaturationCommandがBugっているため気を付ける
    }
    /// <summary>
    /// Reads input contrast once for each output channel.
    /// </summary>
    class FDX2SeriesInputContrastProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputContrastProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,INPUT_CONTRAST";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,INPUT_CONTRAST" };
        static Func<object[], string> InitFunc { get; set; } = s => InputContrastCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads input brightness once for each output channel.
    /// </summary>
    class FDX2SeriesInputBrightnessProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputBrightnessProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS" };
        static Func<object[], string> InitFunc { get; set; } = s => InputBrightnessCommand.CreateGetCommand((int)s[0]);
    }
    /// <summary>
    /// Reads the output mute setting once per unit, as channel 1.
    /// </summary>
    class FDX2SeriesOutputMuteProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputMuteProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE" };
        /// <summary>
        /// Always builds the FDX_S16 form of the mute get command and ignores its arguments.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => OutputMuteCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads output lip sync once per unit under the output audio section. The board-based lip sync
    /// query near the end of this file reads the same command per audio channel under a different
    /// key.
    /// </summary>
    class FDX2SeriesOutputLipSyncProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputLipSyncProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID) => UpdateValueFromUnit(productID, 1);
        static string InitKey { get; set; } = $"OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC" };
        static Func<object[], string> InitFunc { get; set; } = s => OutputLipSyncCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads embedded audio once for each output channel.
    /// </summary>
    class FDX2SeriesEmbeddedAudioProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesEmbeddedAudioProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"OUTPUT_AUDIO_SETTINGS,EMBEDDED_AUDIO";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_AUDIO_SETTINGS,EMBEDDED_AUDIO" };
        /// <summary>
        /// This factory passes both the fixed FDX_S16 model and the channel unboxed from s[0], so
        /// it needs a boxed int first argument.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => EmbeddedAudioCommand.CreateGetCommand(ProductModel.FDX_S16, (int)s[0]);
    }
    /// <summary>
    /// Reads the SDI color space conversion setting once for each output channel.
    /// </summary>
    class FDX2SeriesSDIFormatConvProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSDIFormatConvProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
          : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        /// <summary>
        /// The trailing period is part of both the key and the menu path. It must be kept exactly,
        /// or lookups under this key will not match.
        /// </summary>
        static string InitKey { get; set; } = $"OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV.";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV." };
        static Func<object[], string> InitFunc { get; set; } = s => SDIColorSpaceConvCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads the SDI output audio group once for each output channel.
    /// </summary>
    class FDX2SeriesSDIOutputAudioGroupProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSDIOutputAudioGroupProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP" };
        /// <summary>
        /// Takes no model or channel, so the same get command is built on every loop pass.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => SDIOutputAudioGroupCommand.CreateGetCommand();
    }
    /// <summary>
    /// Reads the audio output selection once for each output channel.
    /// </summary>
    class FDX2SeriesAudioOutputSelectProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesAudioOutputSelectProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT" };
        static Func<object[], string> InitFunc { get; set; } = s => AudioOutSelectCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads the audio stable wait setting once for each output channel, even though its key is
    /// under the input audio section.
    /// </summary>
    class FDX2SeriesAudioStableWaitProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesAudioStableWaitProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"INPUT_AUDIO_SETTINGS,AUDIO_STABLE_WAIT";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"INPUT_AUDIO_SETTINGS,AUDIO_STABLE_WAIT" };
        static Func<object[], string> InitFunc { get; set; } = s => AudioStableWaitCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    #endregion
    /// <summary>
    /// Reads the SDI output mode once for each output channel. It uses the same base and loop as
    /// the queries above, but sits outside both regions.
    /// </summary>
    class FDX2SeriesSDIOutputModeProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSDIOutputModeProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var product = ProductModelUnits[productID].ProductModel;
            for (int ch = 1; ch <= product.Output(); ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        static string InitKey { get; set; } = $"OUTPUT_SETTINGS,SDI_OUTPUT_MODE";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"OUTPUT_SETTINGS,SDI_OUTPUT_MODE" };
        static Func<object[], string> InitFunc { get; set; } = s => SDIOutputModeCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
    /// <summary>
    /// Reads output lip sync per audio channel under the audio board section, with the channel
    /// count taken from the unit's installed board rather than its output count.
    /// </summary>
    class FDX2SeriesOutputLipSync2ProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputLipSync2ProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }
        /// <summary>
        /// The count is computed once before the loop. For example, a STANDARD board gives 12, so
        /// channels 1 to 12 are read until one fails, while a NONE board reads nothing and returns
        /// true.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            // OutputCh数分ループ
            var chSize = GetChannel(productID);
            // Any exception from GetChannel, such as an unknown board type, propagates out of this
            // method instead of being returned as false.
            for (int ch = 1; ch <= chSize; ch++)
                if (!UpdateValueFromUnit(productID, ch)) return false;
            return true;
        }
        /// <summary>
        /// Turns the stored audio board type into a channel count. It reads only values already
        /// held on the unit and sends nothing to the device itself.
        /// </summary>
        int GetChannel(string productID)
        {
            // The unit is fetched by productID in the same way as the output-count loops fetch it.
            var p = ProductModelUnits[productID];
            // The path combines the product ID, the board section and item, and the index "1". The
            // board setting must have been stored at exactly this path for the lookup to find it.
            var path = BRIVIRIOAsidePath.CreatePath(productID, "BOARD,AUDIO_BOARD", "1");
            // The stored value is cast straight to AudioBoardSize, so the board setting must
            // already be held for this unit as that enum. A missing value or one of another type
            // fails here before any lip sync query is sent.
            var boardType = (AudioBoardSize)p.GetValue(path);
            // Maps the installed audio board to the number of audio channels read: 4, 12 or 32.
            // NONE maps to 0, which makes the caller's loop run zero times and report success.
            // Any other board type throws ArgumentException, so a new AudioBoardSize value must be
            // added here before units with that board can be read.
            if (boardType == AudioBoardSize.MINI) return 4;
            else if (boardType == AudioBoardSize.STANDARD) return 12;
            else if (boardType == AudioBoardSize.MICRO) return 32;
            else if (boardType == AudioBoardSize.NONE) return 0;
            else throw new ArgumentException(); // ここは来ないはず
        }
        /// <summary>
        /// The key places lip sync under the audio board section, so it is kept apart from the
        /// single-channel OUTPUT_AUDIO_SETTINGS lip sync key used earlier in this file.
        /// </summary>
        static string InitKey { get; set; } = $"AUDIO_BOARD,OUTPUT_LIP_SYNC";
        static List<string> InitMenuPathes { get; set; } = new List<string> { $"AUDIO_BOARD,OUTPUT_LIP_SYNC" };
        /// <summary>
        /// Uses the same FDX_S16 lip sync factory as the single-channel query and ignores its
        /// arguments, so every channel in the loop is sent the same command text.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } = s => OutputLipSyncCommand.CreateGetCommand(ProductModel.FDX_S16);
    }
}
