/*
 * Pushes video-wall settings for a multi-display group down to FDX2-series units, one product
 * output channel at a time. Each per-setting update splits a monitor ID into a product ID and an
 * output channel. It then asks the validator built for the same menu path whether the unit already
 * holds the value, and only on a mismatch fetches an updater for that path and writes. Wall type
 * and position are recomputed for every known unit from current group membership, and the target
 * unit's rectangle is then resized through the rectangle manager.
 */
using BRIVIRIO.IO;
using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoWallUnitsUpdater
    {
        /// <summary>
        /// Shared model of units and groups; the constructor builds every validator, the updater
        /// creator and the query creator from this same instance, so checks and writes read one
        /// state.
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// Source of rectangle updaters; UpdateVideoPositionAndSize asks it for a new updater on
        /// each call.
        /// </summary>
        private VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        /// <summary>
        /// Hands out ProductModelSettingUpdater objects keyed by a comma-joined menu path such as
        /// OUTPUT_IMAGE,RESOLUTION; the same string is the menu path of the matching validator.
        /// </summary>
        private ProductModelSettingUpdaterCreator ProductModelSettingUpdaterCreator { get; set; }

        /// <summary>
        /// Each validator field answers, for one menu path, whether a unit already holds a given
        /// value; a true answer makes the matching Update method return without writing anything.
        /// </summary>
        private FDX2SeriesSetEqualsValueVideoWallTypeValidater VideoWallTypeValidater { get; set; }

        private FDX2SeriesSetEqualsValueVideoWallPositionValidater VideoWallPositionValidater { get; set; }

        private FDX2SeriesSetEqualsValueCrossPointValidater CrossPointValidater { get; set; }

        private FDX2SeriesSetEqualsValueResolutionValidater ResolutionValidater { get; set; }

        private FDX2SeriesSetEqualsValueAspectRatioValidater AspectRatioValidater { get; set; }
        

        private FDX2SeriesSetEqualsValueTestPatternValidater TestPatternValidater { get; set; }


        private FDX2SeriesSetEqualsValueBackgroundValidater BackgroundValidater { get; set; }

        private FDX2SeriesSetEqualsValueOutputBrightnessValidater OutputBrightnessValidater { get; set; }

        private FDX2SeriesSetEqualsValueOutputContrastValidater OutputContrastValidater { get; set; }

        private FDX2SeriesSetEqualsValueOutputGammaValidater OutputGammaValidater { get; set; }

        /// <summary>
        /// Used only to build the BoardValidater that decides which output channels may receive
        /// wall type and position.
        /// </summary>
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        /// <summary>
        /// All helpers are created here from the same FDX2SeriesObject, so every later call finds
        /// its validator or creator already set.
        /// </summary>
        public FDX2SeriesVideoWallUnitsUpdater(FDX2SeriesObject fdx2SeriesObject, VideoWallCreatorRectangleManager manager)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            VideoWallRectangleManager = manager;
            ProductModelSettingUpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            VideoWallTypeValidater = new FDX2SeriesSetEqualsValueVideoWallTypeValidater(fdx2SeriesObject);
            VideoWallPositionValidater = new FDX2SeriesSetEqualsValueVideoWallPositionValidater(fdx2SeriesObject);
            CrossPointValidater = new FDX2SeriesSetEqualsValueCrossPointValidater(fdx2SeriesObject);
            ResolutionValidater = new FDX2SeriesSetEqualsValueResolutionValidater(fdx2SeriesObject);
            AspectRatioValidater = new FDX2SeriesSetEqualsValueAspectRatioValidater(fdx2SeriesObject);
            TestPatternValidater = new FDX2SeriesSetEqualsValueTestPatternValidater(fdx2SeriesObject);
            BackgroundValidater = new FDX2SeriesSetEqualsValueBackgroundValidater(fdx2SeriesObject);
            OutputBrightnessValidater = new FDX2SeriesSetEqualsValueOutputBrightnessValidater(fdx2SeriesObject);
            OutputContrastValidater = new FDX2SeriesSetEqualsValueOutputContrastValidater(fdx2SeriesObject);
            OutputGammaValidater = new FDX2SeriesSetEqualsValueOutputGammaValidater(fdx2SeriesObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
        }



        /// <summary>
        ///  ビデオウォールの設定ダイアログから、ビデオ設定の内容をプロダクトに適用していく
        /// </summary>
        public void UpdateVideoWallSettingToUnitsInGroup(MultiDisplayUnitID id, VideoWallPosition position, MultiDisplayGroup group, FDX2SeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            // Runs first and covers every unit the object knows, not only id; the type and
            // position it writes come from current group membership, not from the dialog's Type
            // parameter.
            UpdateVideoWallTypeAndVideoWallPosition();
            // The following calls touch only id's product and output channel, and each skips its
            // write when the unit already holds the requested value.
            UpdateInput(id.ID, videoWallCommonParameter.Input);
            UpdateResolution(id.ID, videoWallCommonParameter.Resolution);
            UpdateAspectRatio(id.ID, videoWallCommonParameter.AspectRatio);
            UpdateTestPattern(id.ID, videoWallCommonParameter.TestPattern);
            UpdateBackgroundColor(id.ID, videoWallCommonParameter.BackgroundColor);
            UpdateOutputBrightness(id.ID, videoWallCommonParameter.OutputBrightness);
            UpdateOutputContrast(id.ID, videoWallCommonParameter.OutputContrast);
            UpdateOutputGamma(id.ID, videoWallCommonParameter.OutputGamma);
            // Runs last; the rectangle size comes from the dialog's Type multiplied by GetScale,
            // so 2x2 gives 2000 by 2000.
            UpdateVideoPositionAndSize(id, group, videoWallCommonParameter.Type);
        }

        /// <summary>
        /// バイスモードまたは、オフラインモードの場合、
        /// VideoWallRectangleManagerのアップデーターを取得してから呼び出すこと
        /// </summary>
        public void ApplyOneDisplayOneVideoOutput(MultiDisplayGroup group)
        {
            // Wall type and position are refreshed from group membership for all units before the
            // group's rectangles are reset.
            UpdateVideoWallTypeAndVideoWallPosition();

            foreach (MultiDisplayUnitID unitID in group.UnitIDs)
            {
                // Each unit of the group gets a 1x1 rectangle, so every one becomes 1000 by 1000,
                // or 10000 by 10000 when 12SDI is used.
                var type = new VideoWallType(1, 1);
                VideoWallPosition position = new VideoWallPosition(1, 1);
                UpdateVideoPositionAndSize(unitID, group, type);
            }
        }

        /// <summary>
        /// バイスモードまたは、オフラインモードの場合、
        /// VideoWallRectangleManagerのアップデーターを取得してから呼び出すこと
        /// </summary>
        public void ApplyMultiDisplayOneVideoOutput(MultiDisplayGroup group)
        {
            // Group dimensions are read once and shared by every unit below.
            int horizontal = group.Horizontal;
            int vertical = group.Vertical;

            // One type spans the whole group: with Horizontal 3 and Vertical 2, each unit's
            // rectangle becomes 3000 by 2000 at scale 1000.
            var type = new VideoWallType(horizontal, vertical);

            UpdateVideoWallTypeAndVideoWallPosition();

            foreach (MultiDisplayUnitID unitID in group.UnitIDs)
            {
                VideoWallPosition position = group.Monitors.Search(unitID.ID).Position;
                UpdateVideoPositionAndSize(unitID, group, type);
            }

        }

        /// <summary>
        /// Passes each monitor ID to the per-monitor overload, so monitors already showing
        /// testPattern are skipped one by one.
        /// </summary>
        public void UpdateTestPattern(MultiDisplayGroup group, int testPattern)
        {
            foreach (string productID in group.MonitorIDs)
            {
                UpdateTestPattern(productID, testPattern);
            }
        }

        /// <summary>
        /// Writes input to the CROSS_POINT,VIDEO setting of the monitor's output channel. The
        /// updater takes the input before the channel, unlike every other Update call in this
        /// class.
        /// </summary>
        public void UpdateInput(string monitorID,int input)
        {
            // The monitor ID carries both the product ID and the output channel; settings are
            // stored per channel within a product, so both parts are passed on.
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueCrossPoint(monitorID, input))
            {
                return;
            }

            // The updater key equals the menu path of the cross-point validator, so the check
            // above and this write address the same setting.
            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("CROSS_POINT,VIDEO");
            updater.Update(productID, input, channel);
        }

        /// <summary>
        /// The FDXResolution is compared and written as given. Auto is not replaced here, unlike in
        /// ApplyOutputResolutionToMonitor, which resolves it when reading back.
        /// </summary>
        public void UpdateResolution(string monitorID, FDXResolution resolution)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueResolution(monitorID, resolution))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,RESOLUTION");
            // From here on the channel comes before the value in each Update call.
            updater.Update(productID, channel, resolution);
        }

        /// <summary>
        /// Writes the aspect ratio code for one output channel unless it already matches.
        /// </summary>
        public void UpdateAspectRatio(string monitorID, int aspectRatio)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueAspectRatio(monitorID, aspectRatio))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,ASPECT_RATIO");
            updater.Update(productID, channel, aspectRatio);
        }

        /// <summary>
        /// Per-monitor form used by the group overload; it writes nothing when the channel already
        /// shows testPattern.
        /// </summary>
        public void UpdateTestPattern(string monitorID, int testPattern)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueTestPattern(monitorID, testPattern))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,TEST_PATTERN");
            updater.Update(productID, channel, testPattern);
        }

        /// <summary>
        /// Writes one RGBColor, supplied for both color arguments of the updater, so both receive
        /// the same value.
        /// </summary>
        public void UpdateBackgroundColor(string monitorID, RGBColor backgroundColor)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueBackgroundColor(monitorID, backgroundColor))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,BACKGROUND_COLOR");
            updater.Update(productID, channel, backgroundColor, backgroundColor);
        }

        /// <summary>
        /// Brightness is a plain int, compared and written under
        /// PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS.
        /// </summary>
        public void UpdateOutputBrightness(string monitorID, int outputBrightess)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueOutputBrightness(monitorID, outputBrightess))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS");
            updater.Update(productID, channel, outputBrightess);
        }

        /// <summary>
        /// Contrast is an RGBColor and, like the background color, is supplied for both color
        /// arguments.
        /// </summary>
        public void UpdateOutputContrast(string monitorID, RGBColor outputContrast)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueOutputContrast(monitorID, outputContrast))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST");
            updater.Update(productID, channel, outputContrast, outputContrast);
        }

        /// <summary>
        /// Same check-then-write sequence for gamma under PICTURE_ADJUSTMENT,OUTPUT_GAMMA.
        /// </summary>
        public void UpdateOutputGamma(string monitorID, int outputGamma)
        {
            string productID = FDX2SeriesPath.ExtractProductID(monitorID);
            int channel = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            //値の更新をしない場合
            if (IsSetEqualsValueOutputGamma(monitorID, outputGamma))
            {
                return;
            }

            ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
            updater.Update(productID, channel, outputGamma);
        }
        /// <summary>
        /// BRIVIRIOObjectのビデオ出力変更状態から、ビデオウォールの情報をSWIDKM上の画面配置データを取得し、
        /// 値が異なる場合に更新を行う。
        /// 更新する内容はVital情報に紐づくもののみ（映像出力デバイスの基板が取り付けられていいること）
        /// </summary>
        private void UpdateVideoWallTypeAndVideoWallPosition()
        {
            // The ID list feeds the BoardValidater, which has to exist before the loop because
            // every iteration asks it about the unit's channel.
            var unitIDs = FDX2SeriesObject.UnitIDs.ToList();
            var boardValidater = new BoardValidater(unitIDs, ProductModelSettingQueryCreator);


            foreach (MultiDisplayUnitID unitID in FDX2SeriesObject.UnitIDs)
            {
                // Fetched once per unit; this single OUTPUT_IMAGE,VIDEO_WALL_TYPE updater writes
                // both type and position in one Update call.
                ProductModelSettingUpdater updater = ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,VIDEO_WALL_TYPE");
                // Product ID and channel come from the unit ID itself, the same split the
                // per-monitor methods get from FDX2SeriesPath.
                string productID = unitID.IDToProductIDInFDX2Series();
                int channel = unitID.IDTOutputChannelInFDX2Series();

                // Channels that lack a scan converter slot board or the output channel are skipped
                // entirely, so their stored type and position stay unchanged.
                if (boardValidater.HasScanConverterSlotBoard(channel) == false || boardValidater.HasOutputChannel(channel) == false)
                {
                    continue;
                }
                //マルチディスプレイ画面に含まれているIDの場合
                if (FDX2SeriesObject.MultiDisplayGroups.Contains(unitID.ID))
                {
                    //値の更新をしない場合
                    MultiDisplayGroup group = FDX2SeriesObject.MultiDisplayGroups.Search(unitID.ID);
                    // The monitor is looked up by the full unit ID inside its group.
                    MultiDisplayMonitor monitor = group.Monitors.Search(unitID.ID);
                    // Every member gets the group's grid: a 3x2 group writes VideoWallType(3, 2)
                    // to each unit, while the position is the monitor's own cell.
                    var type = new VideoWallType(group.Horizontal, group.Vertical);
                    VideoWallPosition position = monitor.Position;

                    // A write happens when either type or position differs. The helper checks type
                    // first and skips the position check once the type already differs.
                    if (IsSetEqualsValueVideoWallTypeAndVideoWallPosition(unitID, type, position) ==false)
                    {
                        // Type and position are sent together, so both are rewritten even when
                        // only one of them differs.
                        updater.Update(productID, channel, type, position);
                    }
                }
                else
                {
                    //値の更新をしない場合
                    var type = new VideoWallType(0, 0);
                    // Units in no group are written type 0x0 at position 0,0 unless they already
                    // hold exactly that.
                    VideoWallPosition position = new VideoWallPosition(0, 0);

                    if (IsSetEqualsValueVideoWallTypeAndVideoWallPosition(unitID, type, position) == false)
                    {
                        updater.Update(productID, channel, type, position);
                    }
                }
            }
        }

        private void UpdateVideoPositionAndSize(MultiDisplayUnitID id, MultiDisplayGroup group, VideoWallType type)
        {
            // Size is grid cells times scale: a 2x3 type gives 2000 by 3000, or 20000 by 30000
            // when 12SDI is in use.
            var scale = GetScale();
            var size = new VideoSize(scale * type.Horizontal, scale * type.Vertical);
            // The position is always VideoPosition.Empty here; only the size varies.
            var position = VideoPosition.Empty;
          
            // A new updater is requested from the manager on every call.
            VideoWallRectangleManager.CreateUpdater().SetPositionAndSize(id, position, size);
        }

        /// <summary>
        /// Contacts the unit only in Synchronize mode; in every other mode it returns at once
        /// without creating a client.
        /// </summary>
        private void GetRemoteControlStartStatus(string productID)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            // A new status client is built for the given product ID on each call.
            var updater = new FDX2SeriesGetRemoteControlStartStatusClient(FDX2SeriesObject, productID);

            updater.GetStatusFromUnit(null);
        }

        /// <summary>
        /// True only when both the stored type and the stored position already match; false tells
        /// the caller to write.
        /// </summary>
        private bool IsSetEqualsValueVideoWallTypeAndVideoWallPosition(MultiDisplayUnitID id, VideoWallType videoWallType, VideoWallPosition videoWallPosition)
        {
            if(IsSetEqualsValueVideoWallType(id, videoWallType) == false)
            {
                return false;
            }

            if (IsSetEqualsValueVideoWallPosition(id, videoWallPosition) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each IsSetEqualsValue helper below delegates to the validator bound to its menu path;
        /// true means no write is needed.
        /// </summary>
        private bool IsSetEqualsValueVideoWallType(MultiDisplayUnitID id, VideoWallType videoWallType)
        {
            // VideoWallTypeValidater was built for OUTPUT_IMAGE,VIDEO_WALL_TYPE, and the position
            // counterpart below uses OUTPUT_IMAGE,VIDEO_WALL_POSITION.
            return VideoWallTypeValidater.IsSetEqualsValue(id, videoWallType);
        }

        private bool IsSetEqualsValueVideoWallPosition(MultiDisplayUnitID id, VideoWallPosition videoWallPosition)
        {
            return VideoWallPositionValidater.IsSetEqualsValue(id, videoWallPosition);
        }

        private bool IsSetEqualsValueCrossPoint(string monitorID, int input)
        {
            // Checks against CROSS_POINT,VIDEO, the same path the UpdateInput updater writes.
            return CrossPointValidater.IsSetEqualsValue(monitorID, input);
        }

        private bool IsSetEqualsValueResolution(string monitorID, FDXResolution resolution)
        {
            return ResolutionValidater.IsSetEqualsValue(monitorID, resolution);
        }

        private bool IsSetEqualsValueAspectRatio(string monitorID, int aspectRatio)
        {
            return AspectRatioValidater.IsSetEqualsValue(monitorID, aspectRatio);
        }

        private bool IsSetEqualsValueTestPattern(string monitorID,int testpattten)
        {
            return TestPatternValidater.IsSetEqualsValue(monitorID, testpattten);
        }

        private bool IsSetEqualsValueBackgroundColor(string monitorID, RGBColor backgroundColor)
        {
            return BackgroundValidater.IsSetEqualsValue(monitorID, backgroundColor);
        }

        private bool IsSetEqualsValueOutputBrightness(string monitorID, int outputBrightness)
        {
            return OutputBrightnessValidater.IsSetEqualsValue(monitorID, outputBrightness);
        }

        private bool IsSetEqualsValueOutputContrast(string monitorID, RGBColor outputContrast)
        {
            return OutputContrastValidater.IsSetEqualsValue(monitorID, outputContrast);
        }

        private bool IsSetEqualsValueOutputGamma(string monitorID, int outputGamma)
        {
            return OutputGammaValidater.IsSetEqualsValue(monitorID, outputGamma);
        }

        /// <summary>
        /// Rectangle units per wall cell: 10000 when Is12SDIUsed reports true, otherwise 1000.
        /// </summary>
        private int GetScale()
        {
            if (FDX2SeriesObject.Is12SDIUsed())
            {
                return 10000;
            }

            return 1000;
        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueVideoWallTypeValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,VIDEO_WALL_TYPE
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,VIDEO_WALL_TYPE";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueVideoWallTypeValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueVideoWallPositionValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,VIDEO_WALL_POSITION
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,VIDEO_WALL_POSITION";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueVideoWallPositionValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueTestPatternValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,TEST_PATTERN
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,TEST_PATTERN";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueTestPatternValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueBackgroundValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,BACKGROUND_COLOR
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,BACKGROUND_COLOR";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueBackgroundValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueCrossPointValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// CROSS_POINT,VIDEO
        /// </summary>
        protected static string InitMenuPath { get; set; } = "CROSS_POINT,VIDEO";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueCrossPointValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueResolutionValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,RESOLUTION
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,RESOLUTION";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueResolutionValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueAspectRatioValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// OUTPUT_IMAGE,ASPECT_RATIO
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,ASPECT_RATIO";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueAspectRatioValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }


    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueOutputBrightnessValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS
        /// </summary>
        protected static string InitMenuPath { get; set; } = "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueOutputBrightnessValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }


    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueOutputContrastValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// PICTURE_ADJUSTMENT,OUTPUT_CONTRAST
        /// </summary>
        protected static string InitMenuPath { get; set; } = "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueOutputContrastValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    /// <summary>
    /// 設定反映チェック
    /// </summary>
    public class FDX2SeriesSetEqualsValueOutputGammaValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// PICTURE_ADJUSTMENT,OUTPUT_GAMMA
        /// </summary>
        protected static string InitMenuPath { get; set; } = "PICTURE_ADJUSTMENT,OUTPUT_GAMMA";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FDX2SeriesSetEqualsValueOutputGammaValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }


}
