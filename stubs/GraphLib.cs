// Stand-in for the GraphLib plotting library, which no package registry serves here: a pane that
// draws each DataSource's samples as a line over a gradient with horizontal grid lines.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace GraphLib
{
    public struct cPoint
    {
        public float x;
        public float y;
    }

    public class DataSource
    {
        public cPoint[] Samples = new cPoint[0];
        public bool AutoScaleX { get; set; }
        public bool AutoScaleY { get; set; }
        public float grid_distance_y { get; set; }
        public float grid_off_y { get; set; }
        public Color GraphColor { get; set; } = Color.White;

        public int Length
        {
            get { return Samples.Length; }
            set { Samples = new cPoint[value]; }
        }
    }

    public class PlotterGraphPaneEx : UserControl
    {
        public List<DataSource> Sources = new List<DataSource>();
        public SmoothingMode smoothing { get; set; }
        public Color GraphBoxColor { get; set; }
        public Color BgndColorTop { get; set; }
        public Color BgndColorBot { get; set; }
        public Color GraphColor { get; set; }
        public Color LabelColor { get; set; }
        public Color MajorGridColor { get; set; }
        public Color MinorGridColor { get; set; }

        public PlotterGraphPaneEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
            if (box.Width < 2 || box.Height < 2) return;
            using (var back = new LinearGradientBrush(box, BgndColorTop, BgndColorBot, LinearGradientMode.Vertical))
                g.FillRectangle(back, box);
            using (var frame = new Pen(GraphBoxColor))
                g.DrawRectangle(frame, box);
            g.SmoothingMode = smoothing;
            foreach (DataSource src in Sources.Where(s => s.Length > 1))
            {
                float minX = src.AutoScaleX ? src.Samples.Min(p => p.x) : 0;
                float maxX = src.AutoScaleX ? src.Samples.Max(p => p.x) : box.Width;
                float minY = src.AutoScaleY ? src.Samples.Min(p => p.y) : 0;
                float maxY = src.AutoScaleY ? src.Samples.Max(p => p.y) : box.Height;
                if (maxX <= minX) maxX = minX + 1;
                if (maxY <= minY) { minY -= 1; maxY += 1; }
                float sx = box.Width / (maxX - minX), sy = box.Height / (maxY - minY);
                if (src.grid_distance_y > 0)
                {
                    using (var grid = new Pen(MajorGridColor))
                    using (var label = new SolidBrush(LabelColor))
                        for (float y = src.grid_off_y; y <= maxY; y += src.grid_distance_y)
                        {
                            if (y < minY) continue;
                            float py = box.Bottom - (y - minY) * sy;
                            g.DrawLine(grid, box.Left, py, box.Right, py);
                            g.DrawString(y.ToString(), Font, label, box.Left + 2, py);
                        }
                }
                PointF[] line = src.Samples.Select(p => new PointF(box.Left + (p.x - minX) * sx, box.Bottom - (p.y - minY) * sy)).ToArray();
                using (var pen = new Pen(src.GraphColor))
                    g.DrawLines(pen, line);
            }
        }
    }
}
