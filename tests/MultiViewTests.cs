using System.Drawing;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using Xunit;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// The rules the multi-window jobs rest on: a window box on a 480 x 270 video area showing a
    /// 1920 x 1080 output (a quarter scale), split 2 x 2 with an attach width of 5 screen pixels.
    /// </summary>
    public class MultiViewTests
    {
        /// <summary>
        /// One window of output 1 as the unit holds it; updates are written back, as the store does.
        /// </summary>
        private class Unit : IMultiViewSettingQuery, IWindowSettingUpdater, IWindowPictureBoxRuleSet
        {
            public int X, Y, Width, Height;
            public int PositionSent, SizeSent;

            public int GetWindowHPosition(int windowNumber) { return X; }
            public int GetWindowVPosition(int windowNumber) { return Y; }
            public int GetWindowHeight(int windowNumber) { return Height; }
            public int GetWindowWidth(int windowNumber) { return Width; }
            public int GetMaximumWindowHeight(int windowNumber) { return 1080; }
            public int GetMaximumWindowWidth(int windowNumber) { return 1920; }
            public int GetMinimumWindowWidth(int windowNumber) { return 1920 / 5; }
            public int GetMinimumWindowHeight(int windowNumber) { return 1080 / 5; }
            public int GetVideoInputChannel(int windowNumber) { return 2; }
            public int GetAudioInputChannel(int windowNumber) { return 2; }
            public int GetWindowInvisible(int windowNumber) { return 1; }
            public int GetWindowNoSignalImage(int windowNumber) { return 0; }
            public int GetWindowPriority(int windowNumber) { return 1; }
            public int GetOutputHPixel(int outputNumber) { return 1920; }
            public int GetOutputVPixel(int outputNumber) { return 1080; }
            public Color GetOutputBackColor(int outputNumber) { return Color.Black; }

            public void UpdateOutputPosition(int windowNumber, int x, int y) { X = x; Y = y; PositionSent++; }
            public void UpdateOutputSize(int windowNumber, int width, int height) { Width = width; Height = height; SizeSent++; }
            public void UpdateWindowPriority(int[] sort) { }

            public int WindowInvisibleValue { get { return 0; } }
            public int CombinationVideoOutputNumber(int windowNumber) { return 1; }
            public Color WindowColor(int windowNumber) { return Color.Blue; }
        }

        /// <summary>
        /// Lets a test press, drag and release the box as the mouse does.
        /// </summary>
        private class MouseWindowPictureBox : WindowPictureBox
        {
            public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public void Drag(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
            public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        }

        private readonly CombinationVideoFrontPanel2 panel = new CombinationVideoFrontPanel2 { Size = new Size(480, 270), OutputNumber = 1 };
        private readonly CombinationVideoGrid grid = new CombinationVideoGrid(2, 2, Color.Red, 5, false);
        private readonly MouseWindowPictureBox box = new MouseWindowPictureBox { WindowIndex = 0 };
        private readonly Unit unit = new Unit();

        public MultiViewTests()
        {
            panel.Controls.Add(box);
            new WindowPictureBoxGroup(unit, unit, panel, grid, unit).Add(box);
        }

        private void Show(int x, int y, int width, int height)
        {
            unit.X = x; unit.Y = y; unit.Width = width; unit.Height = height;
            box.UpdateDisplay();
        }

        [Fact]
        public void ScreenAndVideoPixelsConvertBothWaysAndADragSendsVideoPixels()
        {
            Show(960, 540, 640, 360);
            var converter = ApplicationFormPixelConverter.CreateConverter(unit, panel, 1);
            var form = converter.ConvertToFormPixel(new XYValueObject(960, 540));
            var video = converter.ConvertToVideoPixel(new XYValueObject(240, 135));
            Assert.Equal(new[] { 240, 135, 960, 540 }, new[] { form.X, form.Y, video.X, video.Y });
            Assert.Equal(new Rectangle(240, 135, 160, 90), box.Bounds);
            Assert.Equal(new Size(96, 54), box.MinimumSize);

            // Dragged 50 right and 400 down: the box stops at the bottom of the video area.
            box.Press(10, 10);
            box.Drag(60, 410);
            box.Release();
            Assert.Equal(new[] { 1160, 720, 0 }, new[] { unit.X, unit.Y, unit.SizeSent });
        }

        [Fact]
        public void DragResizeStaysInsideTheVideoAreaAndKeepsItsMinimum()
        {
            Show(960, 540, 640, 360);
            var resizer = new WindowPictureBoxResizer(box);

            // The SE handle dragged far past the corner: the box ends at the area's right and bottom.
            resizer.Resize(new XYValueObject(-400, -400), DirectionNine.SE);
            Assert.Equal(new Rectangle(240, 135, 240, 135), box.Bounds);

            // The W handle dragged far past the right edge: the box keeps its minimum width and its right edge.
            resizer.Resize(new XYValueObject(-1000, 0), DirectionNine.W);
            Assert.Equal(new Rectangle(384, 135, 96, 135), box.Bounds);

            box.Release();
            Assert.Equal(new[] { 1536, 540, 384, 540 }, new[] { unit.X, unit.Y, unit.Width, unit.Height });
        }

        [Fact]
        public void AWindowNearADivisionLineAttachesToItWithinTheAttachWidth()
        {
            // The attach width is 5 screen pixels, 20 video pixels.
            Show(970, 20, 640, 360);
            var attacher = new WindowAttacher2(grid, panel, unit, unit);
            Assert.True(attacher.AttachPositionToBorder(box));
            Assert.Equal(new[] { 960, 0 }, new[] { unit.X, unit.Y });
            Assert.Equal(new Point(240, 0), box.Location);

            // Right and bottom edges 10 and 15 pixels short of the outer border.
            Show(1270, 705, 640, 360);
            Assert.True(attacher.AttachPositionToBorder(box));
            Assert.Equal(new[] { 1280, 720 }, new[] { unit.X, unit.Y });

            // 21 pixels away: the window stays where it is.
            Show(981, 561, 640, 360);
            Assert.False(attacher.AttachPositionToBorder(box));
            Assert.Equal(new[] { 981, 561 }, new[] { unit.X, unit.Y });
        }
    }
}
