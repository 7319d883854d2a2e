/*
 * Defines one query class per FDX2 series setting or status item. Each class passes a
 * comma-separated key, a menu path list holding that key, and a lambda that builds the get command
 * string to the ProductModelSettingQuery base, along with the unit and client groups. Each class
 * overrides UpdateValueAllFromUnit to choose which indexes to refresh for a product ID. The
 * choices are index 1 alone, one index per input, output, cross-point memory slot or board, or a
 * computed channel number per audio board channel. Every loop calls the inherited
 * UpdateValueFromUnit in ascending order and returns false at the first failure, so later indexes
 * go unqueried.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Refreshes the de-embedded audio setting for every channel of every audio board. Channel
    /// numbers start from per-board start values rather than from 1, so the numbers passed to
    /// UpdateValueFromUnit depend on the board sizes stored for the unit.
    /// </summary>
    class FDX2SeriesAudioDeEmbeddedProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesAudioDeEmbeddedProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        /// <summary>
        /// Walks boards 1..AudioBoardCount and, within each board, channels 1..GetChannel,
        /// requesting seqs[i - 1] + j. Example: boards STANDARD then MINI give seqs [300, 400] and
        /// channel counts 12 and 4, so the requests are 301 through 312, then 401 through 404. A
        /// NONE board has 0 channels, so its inner loop never runs. With zero boards the method
        /// returns true without making any request.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModelUnit = this.ProductModelUnits[productID];
            var productModel = productModelUnit.ProductModel;
            var boardCount = productModel.AudioBoardCount();
            // GetStartNumber adds exactly one entry per board or throws, so seqs[i - 1] lines up
            // with board i as long as AudioBoardCount returns the same count here and inside
            // GetStartNumber.
            var seqs = this.GetStartNumber(productID);
            for (var i = 1; i <= boardCount; i++)
            {
                // GetChannel reads the board size again, separately from GetStartNumber, so both
                // lookups must see the same stored size for a board's start number and channel
                // count to belong together.
                var apodCount = this.GetChannel(productID, i);
                for (var j = 1; j <= apodCount; j++)
                {
                    var apodNumber = seqs[i - 1] + j;
                    var result = this.UpdateValueFromUnit(productID, apodNumber);
                    // The first failed channel ends the whole refresh with false; no later channel
                    // or board is requested.
                    if (!result) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Maps the stored size of the 1-based audio board boardNumber to its channel count: MINI
        /// 4, STANDARD 12, MICRO 32, NONE 0. The size is read at the BOARD,AUDIO_BOARD path built
        /// with the board number. Any other size throws ArgumentException, which is not caught in
        /// this class.
        /// </summary>
        int GetChannel(string productID, int boardNumber)
        {
            var productModelUnit = this.ProductModelUnits[productID];
            var searchPath = BRIVIRIOAsidePath.CreatePath(productID, "BOARD,AUDIO_BOARD", boardNumber.ToString());
            var size = (AudioBoardSize)productModelUnit.GetValue(searchPath);
            if (size == AudioBoardSize.MINI) return 4;
            else if (size == AudioBoardSize.STANDARD) return 12;
            else if (size == AudioBoardSize.MICRO) return 32;
            else if (size == AudioBoardSize.NONE) return 0;
            else throw new ArgumentException();
        }
        /// <summary>
        /// Builds one start number per board, in board order. MINI and STANDARD boards share a
        /// pair: the first such board starts at 300 and a later one at 400. MICRO boards use 500
        /// first and 600 after. NONE gets 0. Example: sizes MICRO, STANDARD, MICRO give [500, 300,
        /// 600]. The test only checks whether 300 or 500 is already present, so a third board of
        /// the same pair also gets 400 or 600.
        /// </summary>
        List<int> GetStartNumber(string productID)
        {
            var productModelUnit = this.ProductModelUnits[productID];
            var result = new List<int>();
            var boardCount = productModelUnit.ProductModel.AudioBoardCount();
            for (var i = 1; i <= boardCount; i++)
            {
                var searchPath = BRIVIRIOAsidePath.CreatePath(productID, "BOARD,AUDIO_BOARD", i.ToString());
                var size = (AudioBoardSize)productModelUnit.GetValue(searchPath);
                var start = 0;
                if (size == AudioBoardSize.MINI)
                {
                    // Contains(300) is true after any earlier MINI or STANDARD board, because both
                    // branches add 300 first. A MINI that follows a STANDARD therefore starts at
                    // 400, and the reverse holds as well.
                    start = result.Contains(300) ? 400 : 300;
                    result.Add(start);
                }
                else if (size == AudioBoardSize.STANDARD)
                {
                    start = (result.Contains(300)) ? 400 : 300;
                    result.Add(start);
                }
                else if (size == AudioBoardSize.MICRO)
                {
                    // MICRO boards are checked against 500 only, so their numbering does not
                    // depend on how many MINI or STANDARD boards come before them.
                    start = (result.Contains(500)) ? 600 : 500;
                    result.Add(start);
                }
                else if (size == AudioBoardSize.NONE)
                {
                    // A NONE board still adds an entry so that later boards keep their position in
                    // the list. Its 0 never matches the Contains checks and is never used as a
                    // start, because GetChannel gives such a board no channels.
                    result.Add(0);
                }
                else throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// The key is a comma-separated pair handed to the base constructor; as a static property
        /// it is shared by every instance of this class.
        /// </summary>
        static string InitKey { get; set; } = "AUDIO_BOARD,AUDIO_DE-EMBEDDED";

        /// <summary>
        /// Static auto-property initializers run in textual order, so InitKey must stay declared
        /// above this line; otherwise the list would capture null.
        /// </summary>
        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// Builds the get command from s[0] unboxed to int, the same type as the channel numbers
        /// the loop above passes on. Unboxing anything other than a boxed int throws. The model
        /// argument is fixed at FDX_S16 whatever model the unit reports.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => EmbeddedAudioCommand.CreateGetCommand(ProductModel.FDX_S16, (int)s[0]);

        #endregion
    }

    /// <summary>
    /// Single-item EDID resolution query. Only index 1 is requested, and the lambda ignores its
    /// arguments, so the index has no effect on the command text.
    /// </summary>
    class FDX2SeriesEDIDResolutionProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesEDIDResolutionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "EDID,RESOLUTION";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => EDIDResolutionCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Single-item query for the external-mode EDID channel. It requests index 1 once, and its
    /// command takes no arguments from s.
    /// </summary>
    class FDX2SeriesEDIDChannelForExternalProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesEDIDChannelForExternalProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "EDID,CH._FOR_EXTERNAL_MODE";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => EDIDExternalChannelCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Single-item frame rate query. The result of the one UpdateValueFromUnit call is returned
    /// directly, so there is no partial-success case.
    /// </summary>
    class FDX2SeriesFrameRateProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesFrameRateProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "EDID,FRAME_RATE";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => FrameRateCommand.CreateGetCommand();
        #endregion
    }

    class FDX2SeriesDeepColorInputProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesDeepColorInputProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        /// <summary>
        /// Only index 1 is requested; the lambda does not read s, so the index plays no part in the
        /// command text.
        /// </summary>
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var result = this.UpdateValueFromUnit(productID, 1);
            return result;
        }

        static string InitKey { get; set; } = "EDID,DEEP_COLOR";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// The model argument is fixed to FDX_S16 for every unit this query serves, whatever
        /// ProductModel the unit reports.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => DeepColorInputCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Refreshes the audio format once per output, requesting indexes 1..Output() in order. An
    /// output count of 0 makes the method return true without any request.
    /// </summary>
    class FDX2SeriesAudioFormatProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesAudioFormatProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Output();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                // A failure at output k stops the refresh, so outputs after k keep whatever values
                // they held before.
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "EDID,AUDIO_FORMAT";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// s[0] is unboxed to int and becomes the output number in the command; a non-int value
        /// there throws before any command is built.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => AudioFormatCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Single-item speaker query. Like the LAN, fan and power queries further down, it builds its
    /// command for FDX_S16 regardless of the unit's model.
    /// </summary>
    class FDX2SeriesSpeakerProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSpeakerProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "EDID,SPEAKER";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => SpeakerCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Single-item query for the serial port parameters; neither a model nor an index reaches the
    /// command builder.
    /// </summary>
    class FDX2SeriesRS232CParametersProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesRS232CParametersProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "COM_PORT,PARAMETERS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => RS232CParametersCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Single-item IP address query; the command builder receives the fixed FDX_S16 model and no
    /// index.
    /// </summary>
    class FDX2SeriesIPAddressProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesIPAddressProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "LAN,IP_ADDRESS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => IPAddressCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Single-item subnet mask query, built the same way as the IP address query with the fixed
    /// FDX_S16 model.
    /// </summary>
    class FDX2SeriesSubnetMaskProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesSubnetMaskProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "LAN,SUBNET_MASK";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => SubnetMaskCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Single-item query for the LAN port number; it returns the one update result unchanged.
    /// </summary>
    class FDX2SeriesControlPortProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesControlPortProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var result = this.UpdateValueFromUnit(productID, 1);
            return result;
        }

        static string InitKey { get; set; } = "LAN,PORT_NUMBER";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => ControlPortCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Refreshes every cross-point memory slot from 1 to the CrossPointMemory() count for the
    /// unit's model, in order. Example: with a count of 8, slots 1 through 8 are requested; if slot
    /// 3 fails, slots 4 to 8 are skipped and the method returns false.
    /// </summary>
    class FDX2SeriesEditCrossPointMemoryProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesEditCrossPointMemoryProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.CrossPointMemory();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "PRESET_MEMORY,EDIT_CROSS_POINT";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// The slot number arrives as s[0] and must be a boxed int for the unboxing cast to
        /// succeed.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => EditCrossPointMemoryCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Single-item bitmap output query whose command takes no index.
    /// </summary>
    class FDX2SeriesBitmapOutputProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapOutputProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "BITMAP,BITMAP_OUTPUT";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapOutputCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Refreshes the bitmap background color once per output, putting each output number into the
    /// command through s[0].
    /// </summary>
    class FDX2SeriesBitmapBackgroundColorProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapBackgroundColorProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Output();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "BITMAP,BACKGROUND_COLOR";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapBackgroundColorCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Shares the key BITMAP,ASPECT with FDX2SeriesBitmapAspectProductModelSettingQuery2. This
    /// class requests only index 1 and builds the command without an index, while the other
    /// requests every output and passes the output number.
    /// </summary>
    class FDX2SeriesBitmapAspectProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapAspectProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "BITMAP,ASPECT";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapAspectCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Per-output counterpart of the class above, under the same key. It requests outputs
    /// 1..Output() in order and stops with false at the first failure.
    /// </summary>
    class FDX2SeriesBitmapAspectProductModelSettingQuery2 : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapAspectProductModelSettingQuery2(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Output();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "BITMAP,ASPECT";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapAspectCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Shares the key BITMAP,POSITION with FDX2SeriesBitmapPositionProductModelSettingQuery2. This
    /// class issues a single request whose command carries no index.
    /// </summary>
    class FDX2SeriesBitmapPositionProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapPositionProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "BITMAP,POSITION";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapPositionCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Per-output form of the bitmap position query. Each output number from 1 to Output() is
    /// placed into the command through s[0].
    /// </summary>
    class FDX2SeriesBitmapPositionProductModelSettingQuery2 : ProductModelSettingQuery
    {
        public FDX2SeriesBitmapPositionProductModelSettingQuery2(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Output();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "BITMAP,POSITION";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => BitmapPositionCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Single-item query for the startup bitmap; the lambda takes nothing from s.
    /// </summary>
    class FDX2SeriesStartupBitmapProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesStartupBitmapProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "BITMAP,POWER_ON_BITMAP";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => StartupBitmapCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Single-item button lock query with an argument-free command.
    /// </summary>
    class FDX2SeriesButtonLockProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesButtonLockProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "SYSTEM_SETTINGS,BUTTON_LOCK";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => ButtonLockCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// The menu key says BUTTON_LOCK_TARGET while the command comes from
    /// OperationLockTargetCommand. Only this class ties the two together, so a change to either
    /// side has to be made here.
    /// </summary>
    class FDX2SeriesButtonLockTargetProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesButtonLockTargetProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "SYSTEM_SETTINGS,BUTTON_LOCK_TARGET";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => OperationLockTargetCommand.CreateGetCommand();
        #endregion
    }

    /// <summary>
    /// Refreshes the input status once per input, from 1 to Input() for the unit's model. It
    /// returns false at the first failing input.
    /// </summary>
    class FDX2SeriesInputSignalProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputSignalProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Input();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "VIEW_STATUS,INPUT_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => InputStatusCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Refreshes the sink device status once per output, from 1 to Output(). The output number
    /// reaches OutputStatusCommand through s[0].
    /// </summary>
    class FDX2SeriesMonitorStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesMonitorStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var count = productModel.Output();
            for (var i = 1; i <= count; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "VIEW_STATUS,SINK_DEVICE_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => OutputStatusCommand.CreateGetCommand((int)s[0]);
        #endregion
    }

    /// <summary>
    /// Single-item fan status query built for the fixed FDX_S16 model.
    /// </summary>
    class FDX2SeriesFanStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesFanStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "VIEW_STATUS,FAN_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => FanStatusCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Single-item power status query, also built for the fixed FDX_S16 model.
    /// </summary>
    class FDX2SeriesPowerVoltageStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesPowerVoltageStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            return this.UpdateValueFromUnit(productID, 1);
        }

        static string InitKey { get; set; } = "VIEW_STATUS,POWER_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        static Func<object[], string> InitFunc { get; set; } =
            s => PowerVoltageCommand.CreateGetCommand(ProductModel.FDX_S16);
        #endregion
    }

    /// <summary>
    /// Requests one index per input board. The board count comes from passing the total input count
    /// to BoadMath.GetBoardNumber.
    /// </summary>
    class FDX2SeriesInputBoardStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesInputBoardStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var totalInput = productModel.Input();
            var boardInput = BoadMath.GetBoardNumber(totalInput);
            for (var i = 1; i <= boardInput; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "VIEW_STATUS,INPUT_BOARD_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// The first argument 0 separates this query from the output and audio board status
        /// queries, which pass 1 and 2 to the same command builder.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => BoardStatusCommand.CreateGetCommand(0, (int)s[0]);
        #endregion
    }

    /// <summary>
    /// Requests one index per output board. BoadMath.GetBoardNumber derives the count from the
    /// total output count, and the variable named boardInput holds that output board count.
    /// </summary>
    class FDX2SeriesOutputBoardStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesOutputBoardStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var totalOutput = productModel.Output();
            var boardInput = BoadMath.GetBoardNumber(totalOutput);
            for (var i = 1; i <= boardInput; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "VIEW_STATUS,OUTPUT_BOARD_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// Passes 1 as the first argument, where the input board query passes 0 and the audio board
        /// query passes 2.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => BoardStatusCommand.CreateGetCommand(1, (int)s[0]);
        #endregion
    }

    /// <summary>
    /// Requests exactly one index, 1. The loop bound is fixed at 1 and does not depend on the
    /// unit's model or audio board count.
    /// </summary>
    class FDX2SeriesAudioBoardStatusProductModelSettingQuery : ProductModelSettingQuery
    {
        public FDX2SeriesAudioBoardStatusProductModelSettingQuery(ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
            : base(InitKey, InitMenuPathes, InitFunc, productModelUnits, clients) { }

        #region regsion
        public override bool UpdateValueAllFromUnit(string productID)
        {
            var productModel = this.ProductModelUnits[productID].ProductModel;
            var size = 1;
            for (var i = 1; i <= size; i++)
            {
                var result = this.UpdateValueFromUnit(productID, i);
                if (!result) return false;
            }
            return true;
        }

        static string InitKey { get; set; } = "VIEW_STATUS,AUDIO_BOARD_STATUS";

        static List<string> InitMenuPathes { get; set; } = new List<string> { InitKey };

        /// <summary>
        /// Passes 2 as the first argument, where the input and output board status queries pass 0
        /// and 1.
        /// </summary>
        static Func<object[], string> InitFunc { get; set; } =
            s => BoardStatusCommand.CreateGetCommand(2, (int)s[0]);
        #endregion
    }
}
