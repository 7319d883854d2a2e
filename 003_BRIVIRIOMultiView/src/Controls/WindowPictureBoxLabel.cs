/*
 * A small label acts as a drag handle on a window picture box's edge or corner, or as a Center
 * label that does not resize. Assigning Mode re-runs UpdateDisplay, which resets the size, colour,
 * border, text and cursor and re-registers the mouse handlers. MouseDown records the left-button
 * press point. Each MouseMove with the left button held turns the offset from that point into a
 * moved value. It then passes this value and the matching direction to the resizer given through
 * Subscribe.
 */
namespace BRIVIRIO.MultiView.Controls
{
    using BRIVIRIO.MultiView;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// WindowPictureBoxの拡縮用Label<para></para>
    /// </summary>
    public class WindowPictureBoxLabel : Label
    {
        /// <summary>
        /// Defaults to NW, the enum's zero value, so the constructor's UpdateDisplay sets up an NW
        /// handle until Mode is assigned.
        /// </summary>
        private WindowPictureBoxLabelMode _Mode { get; set; }

        public WindowPictureBoxLabelMode Mode
        {
            get
            {
                return this._Mode;
            }

            set
            {
                this._Mode = value;
                // Every assignment, even of the same value, re-applies the whole display setup and
                // re-registers the handlers.
                this.UpdateDisplay();
            }
        }

        private WindowPictureBoxResizer WindowPictureBoxResizer { get; set; }

        /// <summary>
        /// マウスをダウンしたX位置
        /// </summary>
        private int PreviousPositionX { get; set; }

        /// <summary>
        /// マウスをダウンしたY位置
        /// </summary>
        private int PreviousPositionY { get; set; }

        public WindowPictureBoxLabel()
        {
            UpdateDisplay();
        }

        public void Subscribe(WindowPictureBoxResizer initWindowPictureBoxResizer)
        {
            // Until this is called, MouseMove ignores drags, because the resizer is null.
            this.WindowPictureBoxResizer = initWindowPictureBoxResizer;
        }

        public void UpdateDisplay()
        {
            // サイズと設定
            this.Size = new System.Drawing.Size(10, 10);

            // Only a Center label sizes itself to its text; the other labels stay 10 by 10.
            this.AutoSize = this.Mode == WindowPictureBoxLabelMode.Center;
            // 背景色設定
            this.BackColor = System.Drawing.Color.White;
            // 枠座有りで表示
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // Handles carry no text; a Center label keeps whatever text it has.
            if (this.Mode != WindowPictureBoxLabelMode.Center)
            {
                // 文字表記クリア
                this.Text = "";
            }

            // カーソル設定
            this.SetCursor();
            // イベントハンドラを登録
            this.SetEventHanlder();
        }

        /// <summary>
        /// このラベルがの役割に応じたmouseカーソルの形を設定する
        /// </summary>
        private void SetCursor()
        {
            switch (this.Mode)
            {
                case WindowPictureBoxLabelMode.NW:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    break;
                case WindowPictureBoxLabelMode.N:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                    break;
                case WindowPictureBoxLabelMode.NE:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    break;
                case WindowPictureBoxLabelMode.E:
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    break;
                case WindowPictureBoxLabelMode.SE:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    break;
                case WindowPictureBoxLabelMode.S:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                    break;
                case WindowPictureBoxLabelMode.SW:
                    this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    break;
                case WindowPictureBoxLabelMode.W:
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    break;
                case WindowPictureBoxLabelMode.Center:
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    break;
            }
        }

        private void WindowPictureBoxLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // 回転ラベルの場合はスキップ
            if (this.Mode == WindowPictureBoxLabelMode.Center)
            {
                return;
            }

            if (this.WindowPictureBoxResizer == null)
            {
                return;
            }

            // The offset is always measured from the last press point, which is not updated while
            // moving.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.WindowPictureBoxResizer.Resize(this.CalculateMovedValue(e), this.ConvertModeToDirection());
            }
        }

        private DirectionNine ConvertModeToDirection()
        {
            switch (this.Mode)
            {
                case WindowPictureBoxLabelMode.NW:
                    return DirectionNine.NW;
                case WindowPictureBoxLabelMode.N:
                    return DirectionNine.N;
                case WindowPictureBoxLabelMode.NE:
                    return DirectionNine.NE;
                case WindowPictureBoxLabelMode.E:
                    return DirectionNine.E;
                case WindowPictureBoxLabelMode.SE:
                    return DirectionNine.SE;
                case WindowPictureBoxLabelMode.S:
                    return DirectionNine.S;
                case WindowPictureBoxLabelMode.SW:
                    return DirectionNine.SW;
                case WindowPictureBoxLabelMode.W:
                    return DirectionNine.W;
                default:
                    // Only Center reaches this branch, and MouseMove returns before calling it in
                    // that mode.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// RectLabelのMouseDownとMouseMoveを登録する
        /// </summary>
        private void SetEventHanlder()
        {
            // Removing first keeps one subscription per event however often UpdateDisplay runs;
            // removing a handler that is not attached has no effect.
            this.RemoveEventHanlder();

            this.MouseDown += this.WindowPictureBoxLabel_MouseDown;
            this.MouseMove += this.WindowPictureBoxLabel_MouseMove;
        }

        private void RemoveEventHanlder()
        {
            this.MouseDown -= this.WindowPictureBoxLabel_MouseDown;
            this.MouseMove -= this.WindowPictureBoxLabel_MouseMove;
        }

        /// <summary>
        /// RectLabelコントロール内でマウスがクリックされたとき:ラベルの移動開始位置を取得 
        /// <para></para>
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントハンドラ</param>
        private void WindowPictureBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetPreviousePosition(e);
        }

        private void SetPreviousePosition(MouseEventArgs e)
        {
            try
            {
                // Presses with other buttons leave the previous press point unchanged.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    this.PreviousPositionX = e.X;
                    this.PreviousPositionY = e.Y;

                    Console.WriteLine("SetPreviousPositionX " + e.X.ToString());
                    Console.WriteLine("SetPreviousPositionY " + e.Y.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.Write("Label8_MouseDown Error !!! =" + ex.Message);
            }
        }

        private XYValueObject CalculateMovedValue(MouseEventArgs e)
        {
            Console.WriteLine("PreviousPositionX " + PreviousPositionX.ToString());
            Console.WriteLine("PreviousPositionY " + PreviousPositionY.ToString());
            Console.WriteLine("e.X " + e.X.ToString());
            Console.WriteLine("e.Y " + e.Y.ToString());

            int nowX = e.X;
            int nowY = e.Y;

            Console.WriteLine("nowX " + nowX.ToString());
            Console.WriteLine("nowY  " + nowY.ToString());

            // The value is press minus current, in the label's own coordinates: a press at (5, 5)
            // and a move to (8, 2) give (-3, 3). A drag right or down is therefore negative.
            int movedValueX = this.PreviousPositionX - nowX;
            int movedValueY = this.PreviousPositionY - nowY;

            Console.WriteLine("movedValueX  " + movedValueX.ToString());
            Console.WriteLine("movedValueY " + movedValueY.ToString());

            var valueObject = new XYValueObject(movedValueX, movedValueY);
            return valueObject;
        }
    }
}
