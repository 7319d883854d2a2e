/*
 * Holds grid settings for a combined video: column count, row count, line color, an attach width
 * and an attach-by-default flag. Every public setter stores the value and raises an event, even
 * when the value is unchanged. GridH and GridV share GridChanged, while each other setting has its
 * own event. Both constructors assign through the public setters, but no handler can be attached
 * yet, so no events fire during construction.
 */
using System;
using System.Drawing;

namespace BRIVIRIO.MultiView
{
    public class CombinationVideoGrid
    {
        private int _GridH { get; set; }
        private int _GridV { get; set; }
        private Color _GridColor { get; set; }
        private int _AttachWidth { get; set; }
        private bool _IsAttachDefault { get; set; }

        /// <summary>
        /// No range check is made here, yet the panel and WindowAdjuster divide by GridH and GridV,
        /// so a zero value leads to DivideByZeroException there.
        /// </summary>
        public int GridH
        {
            get { return _GridH; }
            set { _GridH = value; if (GridChanged != null) GridChanged(this, new EventArgs()); }
        }

        public int GridV
        {
            get { return _GridV; }
            set { _GridV = value; if (GridChanged != null) GridChanged(this, new EventArgs()); }
        }

        public Color GridColor
        {
            get { return _GridColor; }
            set { _GridColor = value; if (GridColorChanged != null) GridColorChanged(this, new EventArgs()); }
        }

        public int AttachWidth
        {
            get { return _AttachWidth; }
            set { _AttachWidth = value; if (AttachWidthChanged != null) AttachWidthChanged(this, new EventArgs()); }
        }

        public bool IsAttachDefault
        {
            get { return _IsAttachDefault; }
            set { _IsAttachDefault = value; if (IsAttachDefaultChanged != null) IsAttachDefaultChanged(this, new EventArgs()); }
        }

        public event EventHandler GridChanged;
        public event EventHandler GridColorChanged;
        public event EventHandler AttachWidthChanged;
        public event EventHandler IsAttachDefaultChanged;

        public CombinationVideoGrid()
        {
            // This constructor leaves IsAttachDefault at its default of false.
            this.GridH = 2;
            this.GridV = 2;
            this.GridColor = Color.Red;
            this.AttachWidth = 5;
        }

        public CombinationVideoGrid(int gridH, int gridV, Color gridColor, int attachWidth, bool isAttachDefault)
        {
            this.GridH = gridH;
            this.GridV = gridV;
            this.GridColor = gridColor;
            this.AttachWidth = attachWidth;
            this.IsAttachDefault = isAttachDefault;
        }
    }
}
