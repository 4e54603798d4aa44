// STAND-IN for the outside gauge control "AGauge" (not served by any package registry).
// Only the members that the tester window's designer sets; it draws its base arc, its ranges
// and a needle at Value, enough to show the pump 1, pump 2 and stirrer speeds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public enum AGaugeNeedleColor { Gray, Red, Green, Blue, Yellow, Violet, Magenta }

    public enum NeedleType { Advance, Simple }

    public class AGaugeLabel
    {
        public Color Color { get; set; }
        public Font Font { get; set; }
        public string Name { get; set; }
        public Point Position { get; set; }
        public string Text { get; set; }
    }

    public class AGaugeRange
    {
        public Color Color { get; set; }
        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public int InnerRadius { get; set; }
        public int OuterRadius { get; set; }
        public bool InRange { get; set; }
        public string Name { get; set; }
    }

    public class AGauge : Control
    {
        public List<AGaugeLabel> GaugeLabels { get; } = new List<AGaugeLabel>();
        public List<AGaugeRange> GaugeRanges { get; } = new List<AGaugeRange>();

        public Color BaseArcColor { get; set; }
        public int BaseArcRadius { get; set; }
        public int BaseArcStart { get; set; }
        public int BaseArcSweep { get; set; }
        public int BaseArcWidth { get; set; }
        public Point Center { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public AGaugeNeedleColor NeedleColor1 { get; set; }
        public Color NeedleColor2 { get; set; }
        public int NeedleRadius { get; set; }
        public NeedleType NeedleType { get; set; }
        public int NeedleWidth { get; set; }
        /// <summary>
        /// The scale line and scale number settings from here on are only stored in this stub:
        /// OnPaint draws the ranges, the base arc, the labels and a plain line needle. AGauge, by
        /// contrast, paints tick marks and numbers from these settings and uses NeedleType and
        /// NeedleColor1 to style its needle.
        /// </summary>
        public Color ScaleLinesInterColor { get; set; }
        public int ScaleLinesInterInnerRadius { get; set; }
        public int ScaleLinesInterOuterRadius { get; set; }
        public int ScaleLinesInterWidth { get; set; }
        public Color ScaleLinesMajorColor { get; set; }
        public int ScaleLinesMajorInnerRadius { get; set; }
        public int ScaleLinesMajorOuterRadius { get; set; }
        public float ScaleLinesMajorStepValue { get; set; }
        public int ScaleLinesMajorWidth { get; set; }
        public Color ScaleLinesMinorColor { get; set; }
        public int ScaleLinesMinorInnerRadius { get; set; }
        public int ScaleLinesMinorOuterRadius { get; set; }
        public int ScaleLinesMinorTicks { get; set; }
        public int ScaleLinesMinorWidth { get; set; }
        public Color ScaleNumbersColor { get; set; }
        public string ScaleNumbersFormat { get; set; }
        public int ScaleNumbersRadius { get; set; }
        public int ScaleNumbersRotation { get; set; }
        public int ScaleNumbersStartScaleLine { get; set; }
        public int ScaleNumbersStepScaleLines { get; set; }

        private float _value;
        public float Value
        {
            get { return _value; }
            set
            {
                _value = Math.Min(Math.Max(value, MinValue), MaxValue);
                if (GaugeLabels.Count > 0) GaugeLabels[0].Text = _value.ToString();
                Invalidate();
            }
        }

        public AGauge()
        {
            DoubleBuffered = true;
        }

        private float AngleOf(float v)
        {
            float span = MaxValue - MinValue;
            return BaseArcStart + (span == 0 ? 0 : (v - MinValue) / span * BaseArcSweep);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            foreach (AGaugeRange r in GaugeRanges)
            {
                int rad = (r.InnerRadius + r.OuterRadius) / 2;
                using (Pen p = new Pen(r.Color, Math.Max(1, r.OuterRadius - r.InnerRadius)))
                    g.DrawArc(p, Center.X - rad, Center.Y - rad, 2 * rad, 2 * rad, AngleOf(r.StartValue), AngleOf(r.EndValue) - AngleOf(r.StartValue));
            }
            using (Pen p = new Pen(BaseArcColor, Math.Max(1, BaseArcWidth)))
                g.DrawArc(p, Center.X - BaseArcRadius, Center.Y - BaseArcRadius, 2 * BaseArcRadius, 2 * BaseArcRadius, BaseArcStart, BaseArcSweep);

            foreach (AGaugeLabel l in GaugeLabels)
                using (Brush b = new SolidBrush(l.Color))
                    g.DrawString(l.Text, l.Font ?? Font, b, l.Position);

            double rad2 = AngleOf(_value) * Math.PI / 180;
            Point tip = new Point(Center.X + (int)(NeedleRadius * Math.Cos(rad2)), Center.Y + (int)(NeedleRadius * Math.Sin(rad2)));
            using (Pen p = new Pen(NeedleColor2, Math.Max(1, NeedleWidth)))
                g.DrawLine(p, Center, tip);
        }
    }
}
