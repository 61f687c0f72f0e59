// Stand-in for DevExpress XtraGauges (outside renderer, not served): circular gauges keep their scale values and labels and draw them as plain text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGauges.Win.Base
{
    public class LabelComponent : Component { string text; internal Control Owner; public string Text { get => text; set { text = value; Owner?.Invalidate(); } } public string Name { get; set; } }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public class ArcScaleComponent : Component
    {
        float value; internal Control Owner;
        public float Value { get => value; set { this.value = value; Owner?.Invalidate(); } }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public string Name { get; set; }
    }
    public class ArcScaleRangeBarComponent : Component { public ArcScaleComponent ArcScale { get; set; } public string Name { get; set; } }
    public class CircularGauge : Component
    {
        public List<ArcScaleComponent> Scales { get; } = new List<ArcScaleComponent>();
        public List<DevExpress.XtraGauges.Win.Base.LabelComponent> Labels { get; } = new List<DevExpress.XtraGauges.Win.Base.LabelComponent>();
        /// <summary>
        /// Range bars are kept but GaugeControl never draws them, while the library draws each as
        /// an arc on its ArcScale.
        /// </summary>
        public List<ArcScaleRangeBarComponent> RangeBars { get; } = new List<ArcScaleRangeBarComponent>();
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.State
{
    /// <summary>A state lamp: keeps the index of the state it shows.</summary>
    public class StateIndicatorComponent : Component { public int StateIndex { get; set; } }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Win.Gauges.Circular;
    /// <summary>Draws each gauge's labels and scale values as text.</summary>
    public class GaugeControl : Control
    {
        public GaugeControl() { DoubleBuffered = true; }
        public List<CircularGauge> Gauges { get; } = new List<CircularGauge>();
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = 4;
            foreach (var g in Gauges)
            {
                foreach (var l in g.Labels) { l.Owner = this; e.Graphics.DrawString(l.Text ?? "", Font, Brushes.Black, 4, y); y += Font.Height; }
                foreach (var s in g.Scales) { s.Owner = this; e.Graphics.DrawString(s.Value.ToString("N1"), Font, Brushes.DarkBlue, 4, y); y += Font.Height; }
            }
        }
    }
}
