using System.Linq;
// Builds one set command from the stored value at a path, for the entry number given.
using Builder = System.Func<string, int, BRIVIRIO.ProductModelUnit, string>;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// Write side for the FDX2 series: every writable setting of the unit's store is sent with its
    /// set command, built from the stored value, entry by entry. The first failed send throws
    /// SendMessageException, so the later settings are not sent and the unit is left partly
    /// updated.
    /// </summary>
    public class FDX2SeriesClientCommand : BRIVIRIOClientCommand
    {
        /// <summary>
        /// Settings held once per output (the inputs are as many), in the order the unit is read.
        /// Pairs such as size and position go in one command, built from both entries.
        /// </summary>
        private static readonly (string Key, Builder Create)[] ChannelSettings =
        {
            ("CROSS_POINT,VIDEO", CrossPointCommand.Create),
            ("OUTPUT_IMAGE,RESOLUTION", OutputResolutionCommand.Create),
            ("OUTPUT_IMAGE,ASPECT_RATIO", (p, n, u) => OutputAspectCommand.CreateSendCommand(n, (int)u.GetValue(p))),
            ("OUTPUT_IMAGE,VIDEO_WALL_TYPE", (p, n, u) => VideoWallTypeAndPositionCommand.CreateSetCommand(p, Path(u, "OUTPUT_IMAGE,VIDEO_WALL_POSITION", n), n, u)),
            // The blank colour is not stored: the background goes in both, as every FDX2 writer sends it.
            ("OUTPUT_IMAGE,BACKGROUND_COLOR", (p, n, u) => BlankColorAndBackgroundColorCommand.Create(p, p, n, u)),
            ("OUTPUT_IMAGE,TEST_PATTERN", TestPatternCommand.Create),
            ("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING", VideoSyncProcessingCommand.Create),
            ("OUTPUT_IMAGE,VIDEO_SYNC_MODE", PerBoard(VideoSyncModeCommand.Create)),
            ("OUTPUT_SETTINGS,SYNC_SIGNAL_OUTPUT", SyncOutputCommand.Create),
            ("OUTPUT_SETTINGS,NO_SIGNAL_IMAGE", VideoOutputCommand.Create),
            ("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE", HDCPOutputCommand.Create),
            ("OUTPUT_SETTINGS,SIGNAL_FORMAT", SignalFormatCommand.Create),
            ("OUTPUT_SETTINGS,DEEP_COLOR", DeepColorCommand.Create),
            ("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT", VideoSwitchingEffectCommand.Create),
            ("OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE", HDMIModeCommand.Create),
            ("OUTPUT_SETTINGS,HOTPLUG_MASK", HotPlugOffMaskCommand.Create),
            ("OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV.", SDIColorSpaceConvCommand.Create),
            ("OUTPUT_SETTINGS,SDI_OUTPUT_MODE", PerBoard(SDIOutputModeCommand.Create)),
            ("INPUT_IMAGE,INPUT_ASPECT", AspectCommand.Create),
            ("INPUT_TIMING,START_POSITION", PositionInputCommand.Create),
            ("INPUT_TIMING,ACTIVE", SizeInputCommand.Create),
            ("INPUT_SETTINGS,NO_INPUT_MONITORING", DetectTimeCommand.Create),
            ("INPUT_SETTINGS,HDCP_INPUT_MODE", (p, n, u) => HDCPEnableCommand.CreateSendCommand(n, (int)u.GetValue(p))),
            ("INPUT_SETTINGS,SDI_AUDIO_GROUP", SDIAudioGroupCommand.Create),
            ("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM", _3GSDIDualStreamCommand.Create),
            ("INPUT_SETTINGS,SDI_INPUT_MODE", PerBoard(SDIInputModeCommand.Create)),
            ("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS", OutputBrightnessCommand.Create),
            ("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST", OutputContrastCommand.Create),
            ("PICTURE_ADJUSTMENT,OUTPUT_GAMMA", OutputGammaCommand.Create),
            ("PICTURE_ADJUSTMENT,INPUT_SHARPNESS", InputSharpnessCommand.Create),
            ("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS", InputBrightnessCommand.Create),
            ("PICTURE_ADJUSTMENT,INPUT_CONTRAST", InputContrastCommand.Create),
            ("PICTURE_ADJUSTMENT,INPUT_HUE", InputHueCommand.Create),
            ("PICTURE_ADJUSTMENT,INPUT_SATURATION", InputSaturationCommand.Create),
            ("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE", OutputMuteCommand.Create),
            ("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC", OutputLipSyncCommand.Create),
            ("OUTPUT_AUDIO_SETTINGS,EMBEDDED_AUDIO", EmbeddedAudioCommand.Create),
            ("OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP", SDIOutputAudioGroupCommand.Create),
            ("OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT", PerBoard(AudioOutSelectCommand.Create)),
            ("INPUT_AUDIO_SETTINGS,AUDIO_STABLE_WAIT", AudioStableWaitCommand.Create),
            ("EDID,RESOLUTION", EDIDResolutionCommand.Create),
            ("EDID,CH._FOR_EXTERNAL_MODE", EDIDExternalChannelCommand.Create),
            ("EDID,FRAME_RATE", FrameRateCommand.Create),
            ("EDID,DEEP_COLOR", DeepColorInputCommand.Create),
            ("EDID,AUDIO_FORMAT", AudioFormatCommand.Create),
            ("EDID,SPEAKER", SpeakerCommand.Create),
            ("BITMAP,BITMAP_OUTPUT", BitmapOutputCommand.Create),
            ("BITMAP,POWER_ON_BITMAP", StartupBitmapCommand.Create),
            ("MULTI_WINDOW,WINDOW_SIZE", (p, n, u) => WindowPositionAndSizeCommand.Create(p, Path(u, "MULTI_WINDOW,WINDOW_POSITION", n), n, u)),
            ("MULTI_WINDOW,IMAGE_SIZE", (p, n, u) => WindowImagePositionAndImageSizeCommand.Create(p, Path(u, "MULTI_WINDOW,IMAGE_POSITION", n), n, u)),
            ("MULTI_WINDOW,BACKGROUND_COLOR", WindowBackgroundColorCommand.Create),
            ("MULTI_WINDOW,WINDOW_PRIORITY", WindowPriorityCommand.Create),
            ("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT", WindowVideoSwitchingEffectCommand.Create),
            ("MULTI_WINDOW,WINDOW_ENABLE", (p, n, u) => WindowInvisibleCommand.CreateSendCommand(n, (int)u.GetValue(p))),
            ("MULTI_WINDOW,OVERLAY_TEXT_POSITION", OverlayTextPositionCommand.Create),
            ("MULTI_WINDOW,OVERLAY_TEXT_SIZE", OverlayTextSizeCommand.Create),
            ("MULTI_WINDOW,BORDER_SIZE", WindowFrameSizeCommand.Create),
            ("MULTI_WINDOW,BORDER_COLOR", WindowFrameColorCommand.Create),
        };

        /// <summary>
        /// Output image size and position: @SMR up to version 1.04 and @SSD after it, the commands
        /// the program reads and sets them with for that version.
        /// </summary>
        private static readonly (string Key, Builder Create)[] ImageSizeSettings =
        {
            ("OUTPUT_IMAGE,IMAGE_SIZE", (p, n, u) => VideoWallZoomAndPositionCommand.Create(p, Path(u, "OUTPUT_IMAGE,IMAGE_POSITION", n), n, u)),
        };

        private static readonly (string Key, Builder Create)[] ImageSizeSettings2 =
        {
            ("OUTPUT_IMAGE,IMAGE_SIZE", (p, n, u) => VideoWallZoomAndPositionCommand2.Create(p, Path(u, "OUTPUT_IMAGE,IMAGE_POSITION", n), n, u)),
        };

        /// <summary>
        /// Bitmap settings before version 1.01: one value per output.
        /// </summary>
        private static readonly (string Key, Builder Create)[] BitmapSettings =
        {
            ("BITMAP,BACKGROUND_COLOR", BitmapBackgroundColorCommand.Create),
            ("BITMAP,ASPECT", BitmapAspectCommand.Create),
            ("BITMAP,POSITION", BitmapPositionCommand.Create),
        };

        /// <summary>
        /// Bitmap settings from version 1.01: each output holds four bitmaps, each set on its own.
        /// </summary>
        private static readonly (string Key, Builder Create)[] BitmapSettings2 = Enumerable.Range(1, 4)
            .SelectMany(b => new (string Key, Builder Create)[]
            {
                ("BITMAP,BACKGROUND_COLOR", (p, n, u) => BitmapBackgroundColorCommand.Create(p, n, b, u)),
                ("BITMAP,ASPECT", (p, n, u) => BitmapAspectCommand.Create(p, n, b, u)),
                ("BITMAP,POSITION", (p, n, u) => BitmapPositionCommand.Create(p, n, b, u)),
            }).ToArray();

        /// <summary>
        /// Settings held once per crosspoint memory.
        /// </summary>
        private static readonly (string Key, Builder Create)[] MemorySettings =
        {
            ("PRESET_MEMORY,EDIT_CROSS_POINT", EditCrossPointMemoryCommand.Create),
        };

        /// <summary>
        /// Settings held once per unit. As in the LANLAREL write, the operation lock goes last and
        /// the communication settings (LAN, COM port) are not written.
        /// </summary>
        private static readonly (string Key, Builder Create)[] UnitSettings =
        {
            ("SYSTEM_SETTINGS,BUTTON_LOCK", (p, n, u) => ButtonLockCommand.Create(p, u)),
            ("SYSTEM_SETTINGS,BUTTON_LOCK_TARGET", (p, n, u) => OperationLockTargetCommand.Create(p, u)),
        };

        public FDX2SeriesClientCommand(ProductModelUnit unit, BRIVIRIOClient client) : base(unit, client)
        {

        }

        /// <summary>
        /// Full write: the per-output settings, then the crosspoint memories, then the unit-wide
        /// settings. Not sent: the preset names (saved with @SPM, which also stores the current
        /// settings), the audio-board channels (numbered by the board fitted), the status, and the
        /// equalizer, HDBaseT long-reach and DCC power entries, which FDX2 units neither report
        /// nor take.
        /// </summary>
        public override void ApplyAllSettingToUnit()
        {
            var outputs = this.Unit.ProductModel.Output();
            var version = VersionHelper.ConvertValue(this.Unit.Version);

            this.ApplySettingsToUnit(ChannelSettings, outputs);
            this.ApplySettingsToUnit(1.04 < version ? ImageSizeSettings2 : ImageSizeSettings, outputs);
            this.ApplySettingsToUnit(version < 1.01 ? BitmapSettings : BitmapSettings2, outputs);
            this.ApplySettingsToUnit(MemorySettings, this.Unit.ProductModel.CrossPointMemory());
            this.ApplySettingsToUnit(UnitSettings, 1);
        }

        /// <summary>
        /// Sends every setting for entries 1 to count, setting by setting. A builder that gives
        /// null has nothing to send for that entry.
        /// </summary>
        private void ApplySettingsToUnit((string Key, Builder Create)[] settings, int count)
        {
            foreach (var setting in settings)
            {
                for (var number = 1; number <= count; number++)
                {
                    var command = setting.Create(Path(this.Unit, setting.Key, number), number, this.Unit);
                    if (command == null)
                    {
                        continue;
                    }

                    var result = this.ApplySettingToUnit(command);
                    if (!result.IsSuccess)
                    {
                        throw new SendMessageException(result);
                    }
                }
            }
        }

        /// <summary>
        /// Store path of one entry: the unit "P", "OUTPUT_IMAGE,IMAGE_SIZE" and 3 give
        /// "P,OUTPUT_IMAGE,IMAGE_SIZE,3".
        /// </summary>
        private static string Path(ProductModelUnit unit, string key, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(unit.ProductID, key, number.ToString());
        }

        /// <summary>
        /// For a setting the unit holds per board of four channels (the store repeats it on each
        /// of the four): entries 1, 5, 9, ... are sent as boards 1, 2, 3, ...; the others send
        /// nothing.
        /// </summary>
        private static Builder PerBoard(Builder create)
        {
            return (p, n, u) => n % 4 == 1 ? create(p, n / 4 + 1, u) : null;
        }
    }
}
