/*
 * Holds the settings shared by one video wall: layout type, input, resolution, aspect ratio, test
 * pattern, background colour and output brightness, contrast and gamma. Values are set once
 * through the constructor and have private setters, so nothing outside the class can reassign
 * them. Default supplies a starting set.
 */
using System;

namespace BRIVIRIO.LANLARELSeries {
    public class FDX2SeriesVideoWallCommonParameter {

        public VideoWallType Type { get; private set; }
        public int Input { get; private set; }
        public FDXResolution Resolution { get; private set; }
        public int AspectRatio { get; private set; }
        public int TestPattern { get; private set; }
        public RGBColor BackgroundColor { get; private set; }
        public int OutputBrightness { get; private set; }
        public RGBColor OutputContrast { get; private set; }
        public int OutputGamma { get; private set; }


        /// <summary>
        /// Stores each argument unchanged, with no range checks. The arguments follow the same
        /// order as the properties, which matters because several are plain ints that the compiler
        /// cannot tell apart.
        /// </summary>
        public FDX2SeriesVideoWallCommonParameter(VideoWallType type,
                                                  int input,
                                                  FDXResolution resolution,
                                                  int aspectRatio,
                                                  int testPattern,
                                                  RGBColor backgroundColor,
                                                  int outputBrightness,
                                                  RGBColor outputContrast,
                                                  int outputGamma) {

            this.Type = type;
            this.Input = input;
            this.Resolution = resolution;
            this.AspectRatio = aspectRatio;
            this.TestPattern = testPattern;
            this.BackgroundColor = backgroundColor;
            this.OutputBrightness = outputBrightness;
            this.OutputContrast = outputContrast;
            this.OutputGamma = outputGamma;
        }

        /// <summary>
        /// Returns a new instance on every call, so callers may hold it without sharing state: a
        /// 1x1 wall, input 0, automatic resolution, black background, brightness 100, contrast 100
        /// per channel and gamma 10.
        /// </summary>
        public static FDX2SeriesVideoWallCommonParameter Default {
            get {
                // Arguments map by position: the two zeros after the resolution are aspect ratio
                // and test pattern, and the final 10 is gamma.
                return new FDX2SeriesVideoWallCommonParameter(
                    new VideoWallType(1, 1),
                    0,
                    FDX2Resolution.CreateInFDX2Series(27, true),
                    0,
                    0,
                    new RGBColor(0 ,0 ,0 ),
                    100,
                    new RGBColor(100, 100, 100),
                    10);
            }
        }


    }
}
