#pragma warning disable CS1591
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRa.Common
{
    /// <summary>
    /// Scrolls its text across the control on a timer and raises ShowEndedHandler each time a
    /// left-to-right pass finishes.
    /// </summary>
    public class MarqueeLabel : Label
    {
        private int movepixel;
        private Timer timer1;
        private int? left;
        private int stringWidth;

        public MarqueeLabel()
        {
            this.movepixel = 1;
            // Double buffering keeps the 20 ms repaints from flickering.
            this.DoubleBuffered = true;
            this.timer1 = new Timer() { Interval = 20 };
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.VisibleChanged += new EventHandler(this.MarqueeLabel_VisibleChanged);
        }

        public event MarqueeLabel.ShowEnded ShowEndedHandler;

        public int Interval
        {
            get
            {
                return this.timer1.Interval;
            }
            set
            {
                this.timer1.Interval = value;
            }
        }

        private void MarqueeLabel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Restarts the text just past the right edge each time the label becomes visible,
                // so every showing begins a fresh pass.
                this.left = new int?(this.Width);
                this.timer1.Start();
                return;
            }
            // Stopping the timer while hidden avoids repainting an invisible control.
            this.timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // Lifted arithmetic on int? leaves left null if it was never set; OnPaint gives it
                // a value on the first paint.
                this.left += this.MovePixel;
                if (this.left > this.Width)
                {
                    this.left = new int?(-this.stringWidth);
                }
            }
            else
            {
                this.left -= this.MovePixel;
                // The pass ends only once the whole text has left the control: with stringWidth
                // 120, left must drop below -120.
                if (this.left < -this.stringWidth)
                {
                    this.left = new int?(this.Width);
                    // The event fires only in this direction; right-to-left passes wrap without
                    // raising it.
                    if (this.ShowEndedHandler != null)
                    {
                        this.ShowEndedHandler();
                    }
                }
            }
            // Forces OnPaint, which draws the text at the new left.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            // Measured on every paint so changes to Text or Font take effect at once; stringWidth
            // also sets the wrap limits in timer1_Tick.
            Size size = TextRenderer.MeasureText(this.Text, this.Font, new Size(0, 0), TextFormatFlags.SingleLine | TextFormatFlags.TextBoxControl);
            this.stringWidth = size.Width;
            if (!(this.left.HasValue))
            {
                this.left = new int?(this.Width);
            }
            TextFormatFlags textFormatFlags = TextFormatFlags.SingleLine | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                textFormatFlags |= TextFormatFlags.RightToLeft;
                if (!(this.left.HasValue))
                {
                    this.left = new int?(-this.stringWidth);
                }
            }
            // The rectangle is exactly the text width, so only left moves the text.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new System.Drawing.Rectangle(this.left.Value, 0, this.stringWidth, this.Height), this.ForeColor, this.BackColor, textFormatFlags);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is owned by this control and disposed with it.
                this.timer1.Dispose();
            }
            base.Dispose(disposing);
        }

        public int MovePixel
        {
            get
            {
                return this.movepixel;
            }
            set
            {
                this.movepixel = value;
            }
        }

        public delegate void ShowEnded();
    }
}
