/*
 * Draws an endlessly sliding gradient band as a busy indicator. StartAnimation starts a timer
 * whose ticks move the band's position and invalidate the control, and OnPaint redraws the
 * background and band from that position. Nothing moves until StartAnimation is called, and
 * disposing the control disposes the timer.
 */
using System.Drawing.Drawing2D;

namespace CarManagerV3
{
    /// <summary>
    /// An indeterminate progress bar: once started, a band in PrimaryColor fading to
    /// SecondaryColor keeps sliding across ProgressBackColor until the control is disposed.
    /// </summary>
    public class AnimatedProgressBar : Control
    {
        /// <summary>
        /// Ticks every 30 ms once StartAnimation runs; each tick moves the band 6 pixels.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
        /// <summary>
        /// Right edge of the band in pixels, kept between 0 and Width + BandWidth - 1 by the tick
        /// handler.
        /// </summary>
        private int offset = 0;

        public Color PrimaryColor { get; set; } = Color.FromArgb(0, 120, 215);
        public Color SecondaryColor { get; set; } = Color.FromArgb(100, 180, 255);
        public Color ProgressBackColor { get; set; } = Color.FromArgb(240, 240, 240);

        public AnimatedProgressBar()
        {
            // All painting happens in OnPaint into a buffer, and ResizeRedraw repaints on resize
            // so the band width follows Width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // Example: at Width 300 the band is 100 wide and the cycle is 400, so offset goes 0,
            // 6, …, 396, then 402 % 400 = 2.
            timer.Tick += (s, e) =>
            {
                // The band leaves on the right and comes back in from the left.
                offset = (offset + 6) % (Width + BandWidth);
                Invalidate();
            };
        }

        private int BandWidth
        {
            // Never 0, so the tick modulus Width + BandWidth stays at least 1 even when Width is
            // 0.
            get { return Math.Max(1, Width / 3); }
        }

        public void StartAnimation()
        {
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(ProgressBackColor))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
            }

            // The band ends at offset, so at offset 0 it lies wholly left of the control and
            // slides in.
            var band = new Rectangle(offset - BandWidth, 0, BandWidth, Height);
            // A gradient brush needs a rectangle of nonzero size; BandWidth keeps the width at
            // least 1 and this check covers the height.
            if (Height > 0)
            {
                using (var brush = new LinearGradientBrush(band, SecondaryColor, PrimaryColor, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, band);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops the ticks, so Invalidate is no longer called on a disposed control.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
