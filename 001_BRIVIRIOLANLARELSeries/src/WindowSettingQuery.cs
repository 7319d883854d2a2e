using System.Drawing;
using System.Linq;
using BRIVIRIO.MultiView;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>Provides functionality to get for multi-window setting.</summary>
    public class WindowSettingQuery : IMultiViewSettingQuery
    {
        /// <summary>Gets or sets a FDX2SeriesObject.</summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>Gets or sets a ProductModelSettingQueryCreator.</summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>Gets or sets a CombinationVideoPanel.</summary>
        private CombinationVideoPanel CombinationVideoPanel { get; set; }

        /// <summary>Initializes a new instance of the WindowSettingQuery class.</summary>
        /// <param name="fdx2SeriesObject">Sets a FDX2SeriesObject.</param>
        /// <param name="combinationVideoPanel">Sets a CombinationVideoPanel.</param>
        public WindowSettingQuery(FDX2SeriesObject fdx2SeriesObject, CombinationVideoPanel combinationVideoPanel)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            this.CombinationVideoPanel = combinationVideoPanel;
        }

        /// <summary>Get HPosition of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return HPosition of window.</returns>
        public int GetWindowHPosition(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE");
            // Index 1 of the window size setting holds the position; index 0 holds the size.
            var settingValue = (VideoPosition)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 1);
            var extendedSetting = GetOutputHPixel(this.CombinationVideoPanel.OutputNumber);
            // The multiplication is done first so integer division does not truncate the ratio to
            // zero.
            return settingValue.Horizontal * extendedSetting / 10000;
        }

        /// <summary>Get VPosition of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return VPosition of window.</returns>
        public int GetWindowVPosition(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE");
            var settingValue = (VideoPosition)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 1);
            var extendedSetting = GetOutputVPixel(this.CombinationVideoPanel.OutputNumber);
            return settingValue.Vertical * extendedSetting / 10000;
        }

        /// <summary>Get Height of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Height of window.</returns>
        public int GetWindowHeight(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE");
            var settingValue = (VideoSize)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
            var extendedSetting = GetOutputVPixel(this.CombinationVideoPanel.OutputNumber);
            // For example, 2500 on a 1080-line output gives 270 pixels.
            return settingValue.Vertical * extendedSetting / 10000;
        }

        /// <summary>Get Width of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Width of window</returns>
        public int GetWindowWidth(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE");
            var settingValue = (VideoSize)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
            var extendedSetting = GetOutputHPixel(this.CombinationVideoPanel.OutputNumber);
            return settingValue.Horizontal * extendedSetting / 10000;
        }

        /// <summary>Get Maximum Height of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Maximum Height of window.</returns>
        public int GetMaximumWindowHeight(int windowNumber)
        {
            return GetOutputVPixel(this.CombinationVideoPanel.OutputNumber);
        }

        /// <summary>Get Maximum Width of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Maximum Width of window.</returns>
        public int GetMaximumWindowWidth(int windowNumber)
        {
            return GetOutputHPixel(this.CombinationVideoPanel.OutputNumber);
        }

        /// <summary>Get Minimum Height of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Minimum Height of window.</returns>
        public int GetMinimumWindowHeight(int windowNumber)
        {
            // A window may shrink to one fifth of the output height, so 216 lines for 1080.
            return GetOutputVPixel(this.CombinationVideoPanel.OutputNumber) / 5;
        }

        /// <summary>Get Minimum Width of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Minimum Width of window.</returns>
        public int GetMinimumWindowWidth(int windowNumber)
        {
            // A window may shrink to one fifth of the output width, so 384 pixels for 1920.
            return GetOutputHPixel(this.CombinationVideoPanel.OutputNumber) / 5;
        }

        /// <summary>Get VideoInput Channel of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Video Channel of window.</returns>
        public int GetVideoInputChannel(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("CROSS_POINT,VIDEO");
            return (int)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
        }

        /// <summary>Get AudioInput Channel of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Audio Channel of window.</returns>
        public int GetAudioInputChannel(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("CROSS_POINT,VIDEO");
            return (int)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
        }

        /// <summary>Get Window Invisible of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Return Window Invisible of window.</returns>
        public int GetWindowInvisible(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_ENABLE");
            return (int)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
        }

        /// <summary>Get NoSignal Image of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Returns the number of images displayed when there is no signal.</returns>
        public int GetWindowNoSignalImage(int windowNumber)
        {
            // The no-signal image is looked up by window number with the same key as the other
            // window settings.
            var query = this.QueryCreator.GetQuery("OUTPUT_SETTINGS,NO_SIGNAL_IMAGE");
            return (int)query.GetValue(this.FDX2SeriesObject.ProductID, windowNumber, 0);
        }

        /// <summary>Get Window Priority of window.</summary>
        /// <param name="windowNumber">Sets the window number Configure it from output number.</param>
        /// <returns>Returns the window priority.</returns>
        public int GetWindowPriority(int windowNumber)
        {
            var query = this.QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_PRIORITY");
            var windowPriorities = (WindowPriorityGroup)query.GetValue(this.FDX2SeriesObject.ProductID, this.CombinationVideoPanel.OutputNumber, 0);
            // Converts the window number to its 1-based place in the output's group, for example
            // window 5 on output 5 becomes 1.
            var surplusWindowNumber = windowNumber - this.CombinationVideoPanel.OutputNumber + 1;
            return windowPriorities.SearchWindowPriority(surplusWindowNumber).Priority;
        }

        /// <summary> Get output width size.</summary>
        /// <param name="outputNumber">Sets the output number.</param>
        /// <returns>Returns output width size of pixel.</returns>
        public int GetOutputHPixel(int outputNumber)
        {
            var query = this.QueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION");
            var settingValue = (FDXResolution)query.GetValue(this.FDX2SeriesObject.ProductID, outputNumber, 0);

            // An extended-setting resolution has no fixed size in its type, so full HD width is
            // assumed.
            if (settingValue.Type == ResolutionType.Invalid)
            {
                return 1920;
            }

            return settingValue.Type.GetHorizontal();
        }

        /// <summary> Get output height size.</summary>
        /// <param name="outputNumber">Sets the output number.</param>
        /// <returns>Returns output height size of pixel.</returns>
        public int GetOutputVPixel(int outputNumber)
        {
            var query = this.QueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION");
            var settingValue = (FDXResolution)query.GetValue(this.FDX2SeriesObject.ProductID, outputNumber, 0);

            // Extended settings are assumed to be 1080 lines high, matching the 1920 width.
            if (settingValue.Type == ResolutionType.Invalid)
            {
                return 1080;
            }

            return settingValue.Type.GetVertical();
        }

        public Color GetOutputBackColor(int outputNumber)
        {
            var motoriseredZoomMagnification = this.QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR");
            var motoriseredZoomMagnificationValues = (RGBColor)motoriseredZoomMagnification.GetValue(this.FDX2SeriesObject.ProductID, outputNumber, 0);
            Color color;

            // If the stored colour cannot be converted, black is shown instead of letting the
            // error reach the form.
            try
            {
                color = motoriseredZoomMagnificationValues.ToColor();
            }
            catch (System.ArgumentException)
            {
                color = Color.FromArgb(0, 0, 0);
            }

            return color;
        }
    }
}
