/*
 * Copies one unit's output-channel settings to other units. For each setting path, in a fixed
 * group order (output image, output settings, output audio, picture adjustment), Copy reads the
 * value from the source's FDX2 output channel through the query for that path. It then writes that
 * value through the updater for the same path to every destination, on each destination's own
 * output channel. The query and updater creators are built from the same configurator object and
 * are looked up by the same path strings.
 */
using System.Windows;


namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesChannnelCopy
    {
        protected ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        protected ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesChannnelCopy(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(videoWallConfiguratorObject);
            this.QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
        }

        /// <summary>
        /// The destinations are enumerated once for each of the 15 paths, so a lazily built
        /// sequence is evaluated again on every pass. An empty sequence still runs every query but
        /// writes nothing. A source listed among the destinations is rewritten with its own values.
        /// </summary>
        public void Copy(MultiDisplayUnitID source, System.Collections.Generic.IEnumerable<MultiDisplayUnitID> destinations)
        {
            foreach (string pass in this.GetCopyPathes())
            {
                // The value stays an object and is handed to the updaters without conversion.
                object isMatched = this.QueryCreator.GetQuery(pass).GetValue(source, source.IDTOutputChannelInFDX2Series(), 0);
                // The background command carries the colour twice, as the other background writers
                // send it.
                object[] values = pass == "OUTPUT_IMAGE,BACKGROUND_COLOR" ? new[] { isMatched, isMatched } : new[] { isMatched };
                // Each destination is addressed on its own output channel, not on the source's
                // channel.
                foreach (var item in destinations)
                    this.UpdaterCreator.GetUpdater(pass).FDX2SeriesOutputChannelUpdate(item, item.IDTOutputChannelInFDX2Series(), values);
            }
        }

        /// <summary>
        /// Builds a new list on every call. The order of the AddRange calls is the order in which
        /// settings are written to the destinations.
        /// </summary>
        System.Collections.Generic.List<string> GetCopyPathes()
        {
            System.Collections.Generic.List<string> copyPathes = new System.Collections.Generic.List<string>();
            copyPathes.AddRange(this.GetCopyPathesOutputImage());
            copyPathes.AddRange(this.GetCopyPathesOutputSettings());
            copyPathes.AddRange(this.GetCopyPathesOutputAudioSettings());
            copyPathes.AddRange(this.GetCopyPathesPictureAdjustment());
            return copyPathes;
        }

        /// <summary>
        /// The background colour entry must be spelled exactly as the comparison in Copy, or it is
        /// sent with a single value.
        /// </summary>
        System.Collections.Generic.List<string> GetCopyPathesOutputImage()
        {
            return new System.Collections.Generic.List<string>
            {
                "OUTPUT_IMAGE,RESOLUTION",
                "OUTPUT_IMAGE,ASPECT_RATIO",
                "OUTPUT_IMAGE,BACKGROUND_COLOR",
                "OUTPUT_IMAGE,TEST_PATTERN"
            };
        }

        System.Collections.Generic.List<string> GetCopyPathesOutputSettings()
        {
            return new System.Collections.Generic.List<string>
            {
                "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE",
                "OUTPUT_SETTINGS,SIGNAL_FORMAT",
                "OUTPUT_SETTINGS,DEEP_COLOR",
                "OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT",
                "OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE",
                "OUTPUT_SETTINGS,HOTPLUG_MASK"
            };
        }

        System.Collections.Generic.List<string> GetCopyPathesOutputAudioSettings()
        {
            return new System.Collections.Generic.List<string>
            {
                "OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE",
                "OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC"
            };
        }

        System.Collections.Generic.List<string> GetCopyPathesPictureAdjustment()
        {
            return new System.Collections.Generic.List<string>
            {
                "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS",
                "PICTURE_ADJUSTMENT,OUTPUT_GAMMA",
                "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST"
            };
        }
    }
}
