/*
 * A flat, borderless button drawn like a hyperlink: blue text beside an image that turns
 * underlined with a hand cursor only while the mouse is over the measured text area. The text size
 * is measured again whenever Text changes, and OnMouseMove uses it for the hit test. Clicks on the
 * button are passed on to the LinkedClick event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
	public class LinkButton : Button
	{
		private System.ComponentModel.IContainer components;

		private LinkLabel LinkLabel
		{
			get;
			set;
		}

		private StringAlignment Alignment
		{
			get;
			set;
		}

		private SizeF StringSize
		{
			get;
			set;
		}

		private bool _LabelFocus { get; set; }
		private bool LabelFocus
		{
			get
			{
				return _LabelFocus;
			}
			set
			{
				if (_LabelFocus != value)
				{
					this.Refresh();
				}
				_LabelFocus = value;
			}
		}
		/// <summary>
		/// A null value is ignored and the previous image is kept. Any other image is scaled to
		/// 32x32 and centred on a 48x48 canvas, at offset (48-32)/2 = 8 on each axis.
		/// </summary>
		public new Image Image
		{
			get
			{
				return base.Image;
			}
			set
			{
				if (value == null)
				{
					return;
				}
				Bitmap image = new Bitmap(48, 48);
				using (Graphics g = Graphics.FromImage(image))
				{
					g.DrawImage(value, (image.Width - 32) / 2, (image.Height - 32) / 2, 32, 32);
				}
				base.Image = image;
			}
		}

		public event EventHandler LinkedClick;

		public LinkButton()
		{
			this.InitializeComponent();
			Initialize();
		}

		public void LinkedClickEvent(object sender, EventArgs e)
		{
			if (LinkedClick == null)
			{
				return;
			}
			LinkedClick(sender, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			SetStringSize();
		}

		private void SetStringSize()
		{
			// The measurement uses the current Font, so a later font change alone does not update
			// StringSize.
			var g = Graphics.FromImage(new Bitmap(this.Width, this.Height));
			StringSize = g.MeasureString(Text, this.Font);
		}

		private void Initialize()
		{
			SetStringSize();
			this.TextAlign = ContentAlignment.MiddleLeft;
			this.DoubleBuffered = true;
			this.Click += new EventHandler(this.button1_Click);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);
			// The hot area starts after the image, spans the measured text width and is centred
			// vertically. With Height 40, text height 16 and a 48-pixel image, it is x in (48, 48
			// + text width) and y in (12, 28), bounds excluded.
			var x1 = Image != null ? Image.Width : 0;
			var x2 = x1;
			var x3 = x1 + (int)StringSize.Width;
			var y1 = (Height / 2) + ((int)StringSize.Height / 2);
			var y2 = (Height / 2) - ((int)StringSize.Height / 2);
			var inside = false;
			// The position comes from the current cursor, not from mevent.
			var mouseX = this.PointToClient(Cursor.Position).X;
			var mouseY = this.PointToClient(Cursor.Position).Y;
			if (x2 < mouseX && mouseX < x3 && y2 < mouseY && mouseY < y1)
			{
				inside = true;
			}
			if (inside)
			{
				// A new Font is created only when the underline is not already applied.
				if (!this.Font.Underline)
				{
					this.Font = new Font(this.Font, FontStyle.Underline);
				}
				this.ForeColor = SystemColors.HighlightText;
				this.Cursor = Cursors.Hand;
			}
			else
			{
				SetDefaultTestStyle();
			}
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
		
		private void SetDefaultTestStyle()
		{
			if (this.Font.Style != FontStyle.Regular)
			{
				this.Font = new Font(this.Font, FontStyle.Regular);
			}
			this.ForeColor = Color.Blue;
			this.Cursor = Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Assigning this.Image here goes through the new Image property, so the resource image is
		/// also resized onto the 48x48 canvas.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkButton));
			this.SuspendLayout();
			this.FlatAppearance.BorderSize = 0;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ForeColor = System.Drawing.Color.Blue;
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
			this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.ResumeLayout(false);
		}
	}
}
