/*
 * Applies a drag offset from a handle label to one window picture box. It moves the edge or corner
 * named by the direction and keeps the opposite edge in place where the method sets Top or Left
 * from a saved or clamped edge. The offset is press point minus current point, so a drag right
 * gives a negative X and a drag up a positive Y. Each method catches every exception and writes it
 * to the console, so a failed resize never reaches the mouse handler. After any resize the window
 * is marked as being in resize mode.
 */
namespace BRIVIRIO.MultiView.Controls
{
    using System;

    public class WindowPictureBoxResizer
    {
        private WindowPictureBox WindowPictureBox { get; set; }

        public WindowPictureBoxResizer(WindowPictureBox windowPictureBox)
        {
            this.WindowPictureBox = windowPictureBox;
        }

        public void Resize(XYValueObject movedValue, DirectionNine directionNine)
        {
            // All eight directions are handled; no case falls through, and there is no default.
            switch (directionNine)
            {
                case DirectionNine.NW:
                    this.ResizNW(movedValue);
                    break;
                case DirectionNine.N:
                    this.ResizeN(movedValue);
                    break;
                case DirectionNine.NE:
                    this.ResizeNE(movedValue);
                    break;
                case DirectionNine.E:
                    this.ResizeE(movedValue);
                    break;
                case DirectionNine.SE:
                    this.ResizeSE(movedValue);
                    break;
                case DirectionNine.S:
                    this.ResizeS(movedValue);
                    break;
                case DirectionNine.SW:
                    this.ResizeSW(movedValue);
                    break;
                case DirectionNine.W:
                    this.ResizeW(movedValue);
                    break;
            }

            // This is set after every call, including calls where the handler returned early
            // because of the minimum-size guard.
            this.WindowPictureBox.Mode = WindowPictureBoxMode.Resize;
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        public void ResizNW(XYValueObject movedValue)
        {
            try
            {
                // Both edges are saved before the size changes, so the bottom-right corner stays
                // fixed while the top-left corner follows the drag.
                int windowRight = this.WindowPictureBox.Right;
                int windowBottom = this.WindowPictureBox.Bottom;

                this.WindowPictureBox.Height += movedValue.Y;
                this.WindowPictureBox.Top = windowBottom - this.WindowPictureBox.Height;
                this.WindowPictureBox.ApplyWidthByAspect();
                // Left is set after the aspect call, so the right edge is computed from the final
                // width.
                this.WindowPictureBox.Left = windowRight - this.WindowPictureBox.Width;
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and swallowed, leaving the window partly
                // changed if a later step failed.
                Console.Write("Label1_MouseMove Error !!! =" + ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeN(XYValueObject movedValue)
        {
            try
            {
                // 縦方向のサイズ変更かつ最小サイズを下回った時動かさない
                if (this.WindowPictureBox.Height <= this.WindowPictureBox.MinimumSize.Height && movedValue.Y < 0)
                {
                    return;
                }

                Console.WriteLine("WindowPictureBox.Top1 " + this.WindowPictureBox.Top.ToString());
                Console.WriteLine("WindowPictureBox.Height1 " + this.WindowPictureBox.Height.ToString());
                Console.WriteLine("movedValue.Y " + movedValue.Y.ToString());

                // The height is clamped to the minimum with the bottom edge held. For example,
                // with height 60, minimum 50 and Y of -15, the result 45 is too small, so Top
                // moves down by 10 and the height becomes 50.
                if (this.WindowPictureBox.Height + movedValue.Y <= this.WindowPictureBox.MinimumSize.Height)
                {
                    this.WindowPictureBox.Top = this.WindowPictureBox.Top - (this.WindowPictureBox.MinimumSize.Height - this.WindowPictureBox.Height);
                    this.WindowPictureBox.Height = this.WindowPictureBox.MinimumSize.Height;
                    return;
                }

                // A drag up by 10 gives Y of 10, which raises Top by 10 and adds 10 to Height, so
                // the bottom edge stays put.
                this.WindowPictureBox.Top -= movedValue.Y;
                this.WindowPictureBox.Height += movedValue.Y;

                Console.WriteLine("WindowPictureBox.Top2 " + this.WindowPictureBox.Top.ToString());
                Console.WriteLine("WindowPictureBox.Height2 " + this.WindowPictureBox.Height.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeNE(XYValueObject movedValue)
        {
            try
            {
                int windowBottom = this.WindowPictureBox.Bottom;
                // Only the horizontal offset is used; the height follows the aspect call, and Top
                // is reset so the bottom edge stays where it was.
                this.WindowPictureBox.Width = this.WindowPictureBox.Width - movedValue.X;
                this.WindowPictureBox.ApplyHeightByAspect();
                this.WindowPictureBox.Top = windowBottom - this.WindowPictureBox.Height;

                Console.Write("Label3!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeE(XYValueObject movedValue)
        {
            try
            {
                // 横方向のサイズ変更かつ最小サイズを下回った時動かさない
                if (this.WindowPictureBox.Width <= this.WindowPictureBox.MinimumSize.Width && 0 < movedValue.X)
                {
                    return;
                }

                // A drag right of 10 gives X of -10, so the width grows by 10 with the left edge
                // fixed.
                this.WindowPictureBox.Width = this.WindowPictureBox.Width - movedValue.X;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeSE(XYValueObject movedValue)
        {
            try
            {
                // The top-left corner stays fixed; the vertical offset is ignored, and the height
                // comes from the aspect call.
                this.WindowPictureBox.Width = this.WindowPictureBox.Width - movedValue.X;
                this.WindowPictureBox.ApplyHeightByAspect();
                Console.Write("Label5!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeS(XYValueObject movedValue)
        {
            try
            {
                // The top edge stays fixed; a drag down of 10 gives Y of -10 and adds 10 to the
                // height. There is no minimum check here.
                this.WindowPictureBox.Height = this.WindowPictureBox.Height - movedValue.Y;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeSW(XYValueObject movedValue)
        {
            try
            {
                // 横方向のサイズ変更かつ最小サイズを下回った時動かさない
                if (this.WindowPictureBox.Width <= this.WindowPictureBox.MinimumSize.Width && movedValue.X < 0)
                {
                    return;
                }

                // The width is clamped to the minimum with the right edge held, the same way
                // ResizeN clamps the height, and the height is then re-derived.
                if (this.WindowPictureBox.Width + movedValue.X <= this.WindowPictureBox.MinimumSize.Width)
                {
                    this.WindowPictureBox.Left = this.WindowPictureBox.Left - (this.WindowPictureBox.MinimumSize.Width - this.WindowPictureBox.Width);
                    this.WindowPictureBox.Width = this.WindowPictureBox.MinimumSize.Width;
                    this.WindowPictureBox.ApplyHeightByAspect();
                    return;
                }

                // A drag left of 10 gives X of 10, moving Left 10 to the left and adding 10 to
                // Width, so the right edge stays fixed.
                this.WindowPictureBox.Left = this.WindowPictureBox.Left - movedValue.X;
                this.WindowPictureBox.Width = this.WindowPictureBox.Width + movedValue.X;
                this.WindowPictureBox.ApplyHeightByAspect();

                Console.Write("Label7!!!");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 現在の枠サイズサイズを変更する(WindowPictureBoxが変わる)
        /// </summary>
        /// <param name="movedValue">movedValue</param>
        private void ResizeW(XYValueObject movedValue)
        {
            try
            {
                // 横方向のサイズ変更かつ最小サイズを下回った時動かさない
                if (this.WindowPictureBox.Width <= this.WindowPictureBox.MinimumSize.Width && movedValue.X < 0)
                {
                    return;
                }

                // 次のLabel移動でサイズ変更制限を超えるならば今の現状にあわせて移動量を算出
                if (this.WindowPictureBox.Width + movedValue.X <= this.WindowPictureBox.MinimumSize.Width)
                {
                    this.WindowPictureBox.Left = this.WindowPictureBox.Left - (this.WindowPictureBox.MinimumSize.Width - this.WindowPictureBox.Width);
                    this.WindowPictureBox.Width = this.WindowPictureBox.MinimumSize.Width;
                    Console.Write("Label8:WindowNumber:" + this.WindowPictureBox.WindowNumber + ":Width:" + this.WindowPictureBox.Width);
                    return;
                }
                // Left is moved before the width changes, so the right edge stays where it was.
                this.WindowPictureBox.Left = this.WindowPictureBox.Left - movedValue.X;

                Console.Write("Label8_Left !!! =" + this.WindowPictureBox.Left);

                this.WindowPictureBox.Width = this.WindowPictureBox.Width + movedValue.X;
                Console.Write("Label8:WindowNumber:" + this.WindowPictureBox.WindowNumber + ":Width:WindowPictureBox.Width");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
