/*
 * Connects an output timing panel to a set of stores, one per menu item. The constructor builds a
 * dispatcher and registers each store with its starting value, wiring the panel's matching handler
 * to that store's change event. The Set methods turn panel input into the value types the stores
 * hold and dispatch them under the ID the store was registered with, so a panel edit reaches the
 * panel again only by way of its store.
 */
using System.Drawing;
using BRIVIRIOFlux;

namespace BRIVIRIO.Controls
{
    /// <summary>
    /// 出力タイミング設定パネルのコントローラ。
    /// </summary>
    /// <remarks>
    /// Each value of the panel has a store with the ID "menu,item,Number" that the panel's
    /// handlers read. A change in the panel is dispatched to its store, and the store's change
    /// event brings the value back to the panel.
    /// </remarks>
    public class FDXOutputTimingController
    {
        /// <summary>
        /// 解像度リストの並び。パネルの解像度コンボボックスと同じ順。
        /// </summary>
        private static readonly ResolutionType[] ResolutionItems =
        {
            ResolutionType.Auto, ResolutionType.VGA_60, ResolutionType.SVGA_60, ResolutionType.XGA_60,
            ResolutionType.WXGA_60_1280_768, ResolutionType.WXGA_60_1280_800, ResolutionType.Quad_VGA_60,
            ResolutionType.SXGA_60, ResolutionType.WXGA_60_1360_768, ResolutionType.WXGA_60_1366_768,
            ResolutionType.SXGA_PLUS_60, ResolutionType.WXGA_PLUS_60, ResolutionType.WXGA_PLUS_PLUS_60,
            ResolutionType.UXGA_60, ResolutionType.WSXGA_PLUS_60, ResolutionType.VESAHD_60,
            ResolutionType.WUXGA_60, ResolutionType.QWXGA_60, ResolutionType.HD480p_59,
            ResolutionType.HD576p_50, ResolutionType.HD720p_50, ResolutionType.HD720p_59,
            ResolutionType.HD1080i_50, ResolutionType.HD1080i_59, ResolutionType.HD1080p_50,
            ResolutionType.HD1080p_59,
        };

        private FDXOutputTimingPanel View { get; set; }

        /// <summary>
        /// パネルの値を保持するストアへのディスパッチャー。
        /// </summary>
        private Dispatcher Dispatcher { get; set; }

        public FDXOutputTimingController(FDXOutputTimingPanel view)
        {
            // Must be set before any Register call, because GetID reads View.Number to build every
            // store ID.
            View = view;
            // Created before the stores, since each Store is constructed with this dispatcher.
            Dispatcher = new Dispatcher();

            // Index 0 pairs with ResolutionItems[0], Auto, so the starting resolution agrees with
            // the first list entry.
            Register(OutputTimingMenu.OutputResolution, new FDXResolution(0, ResolutionType.Auto), view.OnResolutionChanged);
            Register(OutputTimingMenu.Aspect, 0, view.OnOutputAspectChanged);
            Register(OutputTimingMenu.TestPattern, 0, view.OnTestPatternChanged);
            Register(OutputTimingMenu.OutputPosition, new VideoPosition(0, 0), view.OnOutputPositionChanged);
            Register(OutputTimingMenu.OutputSize, new VideoSize(100, 100), view.OnOutputSizeChanged);
            Register(OutputTimingMenu.BlankColor, new RGBColor(0, 0, 0), view.OnBlankColorChanged);
            Register(OutputTimingMenu.BackgoundColor, new RGBColor(0, 0, 0), view.OnBackgroundColorChanged);
            // Contrast and brightness start at 100, like the 100 by 100 output size registered
            // above.
            Register(OutputTimingMenu.OutputContrast, 100, view.OnContrastChanged);
            Register(OutputTimingMenu.OutputBrightness, 100, view.OnBrightnessChanged);
            Register(OutputTimingMenu.FadeOutIn, 0, view.OnFadeOutInChanged);
            // HDCP starts at 0, the automatic setting in SetHDCPOutput's mapping.
            Register(OutputTimingMenu.HDCPOutput, 0, view.OnHDCPOutputChanged);
        }

        public void SetResolution(int index)
        {
            // index is a position in ResolutionItems and must be 0 to 25; for example 3 gives
            // XGA_60, and a value outside that range throws before anything is dispatched.
            Dispatch(OutputTimingMenu.OutputResolution, new FDXResolution(index, ResolutionItems[index]));
        }

        public void SetOutputAspect(int aspect) => Dispatch(OutputTimingMenu.Aspect, aspect);

        public void SetTestPattern(int pattern) => Dispatch(OutputTimingMenu.TestPattern, pattern);

        public void SetOutputSize(int horizontal, int vertical) => Dispatch(OutputTimingMenu.OutputSize, new VideoSize(horizontal, vertical));

        public void SetOutputPosition(int horizontal, int vertical) => Dispatch(OutputTimingMenu.OutputPosition, new VideoPosition(horizontal, vertical));

        /// <summary>
        /// Only R, G and B are kept; the colour's alpha is dropped.
        /// </summary>
        public void SetBlankColor(Color color) => Dispatch(OutputTimingMenu.BlankColor, new RGBColor(color.R, color.G, color.B));

        public void SetBackgroundColor(Color color) => Dispatch(OutputTimingMenu.BackgoundColor, new RGBColor(color.R, color.G, color.B));

        public void SetContrast(int contrast) => Dispatch(OutputTimingMenu.OutputContrast, contrast);

        public void SetBrightness(int brightness) => Dispatch(OutputTimingMenu.OutputBrightness, brightness);

        public void SetFadeOutIn(int fadeOutIn) => Dispatch(OutputTimingMenu.FadeOutIn, fadeOutIn);

        /// <summary>
        /// 自動なら0、入力時のみなら1を保持する。
        /// </summary>
        public void SetHDCPOutput(bool isAuto) => Dispatch(OutputTimingMenu.HDCPOutput, isAuto ? 0 : 1);

        /// <summary>
        /// パネルのハンドラが受け付けるストアID。
        /// </summary>
        private string GetID(OutputTimingMenu item)
        {
            // View.Number is read on each call, so a Number changed after construction yields IDs
            // that differ from those the stores were registered under.
            return ProductModelMenu.OutputTiming.ToID() + "," + item.ToID() + "," + View.Number;
        }

        private void Register(OutputTimingMenu item, object initData, System.EventHandler handler)
        {
            var store = new Store(GetID(item), initData, Dispatcher);
            store.ValueChanged += handler;
        }

        private void Dispatch(OutputTimingMenu item, object value)
        {
            // Builds the ID the same way as Register, which is how a dispatched value finds its
            // store.
            Dispatcher.Dispatch(GetID(item), value);
        }
    }
}
