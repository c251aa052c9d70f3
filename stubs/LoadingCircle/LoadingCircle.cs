// Stand-in for the MRG LoadingCircle control, which no package registry serves. It draws a ring of
// spokes that turns while Active, with only the properties this program sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { IE7 }

        private readonly Timer timer = new Timer();
        private int offset;
        private StylePresets stylePreset;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Color = Color.DarkGray;
            RotationSpeed = 100;
            timer.Tick += delegate { offset = (offset + 1) % Math.Max(NumberSpoke, 1); Invalidate(); };
        }

        public Color Color { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }

        /// <summary>
        /// Milliseconds between two steps of the turn.
        /// </summary>
        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        /// <summary>
        /// IE7: 24 spokes, 4 pixels thick, from radius 8 to 9, a step every 100 ms.
        /// </summary>
        public StylePresets StylePreset
        {
            get { return stylePreset; }
            set
            {
                stylePreset = value;
                NumberSpoke = 24;
                SpokeThickness = 4;
                InnerCircleRadius = 8;
                OuterCircleRadius = 9;
                RotationSpeed = 100;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NumberSpoke < 1)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The spoke at the current offset is drawn darkest; the ones behind it fade out.
                int age = (offset - i + NumberSpoke) % NumberSpoke;
                int alpha = 255 - age * 200 / NumberSpoke;
                double angle = 2 * Math.PI * i / NumberSpoke;
                var inner = new PointF(center.X + InnerCircleRadius * (float)Math.Cos(angle), center.Y + InnerCircleRadius * (float)Math.Sin(angle));
                var outer = new PointF(center.X + OuterCircleRadius * (float)Math.Cos(angle), center.Y + OuterCircleRadius * (float)Math.Sin(angle));
                using (var pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
