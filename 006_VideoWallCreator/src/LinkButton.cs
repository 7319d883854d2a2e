/*
 * A Button that styles itself like a hyperlink. It sizes its text once at creation and again
 * whenever Text changes, and stores that size. On each mouse move it tests the cursor against a
 * box built from that size. Inside the box the text is underlined in the highlight color with a
 * hand cursor; elsewhere it is bold Tomato with the default cursor. Losing focus resets the
 * default style, and the button's own Click is forwarded to LinkedClick subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VideoWallCreator
{
    public class LinkButton : Button
    {
        private IContainer components;

        SizeF StringSize { get; set; }
        bool _LabelFocus { get; set; } = false;
        bool LabelFocus
        {
            get
            {
                return _LabelFocus;
            }
            set
            {
                if(_LabelFocus != value)
                {
                    Refresh();
                }

                _LabelFocus = value;
            }
        }

        /// <summary>
        /// Raised from the button's own Click, wired in Initialize, through button1_Click and
        /// LinkedClickEvent; with no subscribers a click does nothing.
        /// </summary>
        public event EventHandler LinkedClick;
        public LinkButton()
        {
            InitializeComponent();
            Initialize();
        }

        public void LinkedClickEvent(object sender, EventArgs e)
        {
            if (LinkedClick == null)
                return;
            LinkedClick(sender, e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            SetStringSize();
        }

        /// <summary>
        /// Measures Text in the current Font on a Graphics made from a control-sized bitmap, and
        /// stores the result in StringSize for the mouse-move hit test.
        /// </summary>
        private void SetStringSize()
        {
            Bitmap b = new Bitmap(Width, Height);
            Graphics f = Graphics.FromImage(b);
            StringSize = f.MeasureString(Text, Font);
        }

        private void Initialize()
        {
            SetStringSize();
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.DoubleBuffered = true;
            this.Click += new EventHandler(button1_Click);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            //Set vi trí cản trái phải của nút để mà có thể check xem con trỏ có được trỏ vào chính xác ở button của mình không
            int cloop = Image != null ? Image.Width : 0;

            int MinX = cloop;
            int MaxX = cloop + (int)StringSize.Width;

            // The box is centered vertically. For example, a height of 30 and a text height of 14
            // give MinY 8 and MaxY 22; with a 16-pixel image and 60-pixel text, X runs from 16 to
            // 76.
            int MaxY = Height / 2 + (int)StringSize.Height / 2;
            int MinY = Height / 2 - (int)StringSize.Height / 2;

            bool focusLabel = false;
            int mouseX = PointToClient(Cursor.Position).X;
            int mouseY = PointToClient(Cursor.Position).Y;

            // Strict comparisons, so a cursor exactly on an edge pixel counts as outside.
            if (MinX < mouseX && mouseX < MaxX && MinY < mouseY && mouseY < MaxY)
            {
                focusLabel = true;
            }

            if (focusLabel == true)
            {
                // Builds a new Font only when the style differs, so underline replaces
                // bold rather than adding to it.
                if (this.Font.Style != FontStyle.Underline)
                    this.Font = new Font(this.Font, FontStyle.Underline);
                this.ForeColor = SystemColors.HighlightText;
                this.Cursor = Cursors.Hand;
            }
            else
            {
                // Runs on every move outside the box, so the style goes back as soon as the
                // pointer leaves the text.
                SetDefaultTestStyle();
            }

            Console.WriteLine(FlatAppearance.BorderSize);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            LinkedClickEvent(sender, e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            SetDefaultTestStyle();
        }

        /// <summary>
        /// Like the underline branch, this builds a new bold Font only when the style differs,
        /// which avoids a new Font on every mouse move.
        /// </summary>
        private void SetDefaultTestStyle()
        {
            if (this.Font.Style != FontStyle.Bold)
                this.Font = new Font(this.Font, FontStyle.Bold);
            this.ForeColor = Color.Tomato;
            this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
    }
}
