using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace BellaTor
{
    /// <summary>
    /// 图表上横跨整个宽度的水平线（限值线），Value 为 Y 轴上的值。
    /// </summary>
    public class HLine
    {
        private readonly LineObj obj;

        public HLine(LineObj obj)
        {
            this.obj = obj;
        }

        public DashStyle Style { get { return obj.Line.Style; } set { obj.Line.Style = value; } }
        public float Width { get { return obj.Line.Width; } set { obj.Line.Width = value; } }
        public object Tag { get { return obj.Tag; } set { obj.Tag = value; } }
        public double Value
        {
            get { return obj.Location.Y; }
            set { obj.Location.Y = value; }
        }
    }

    public static class HLineExtensions
    {
        public static HLine AddHLine(this GraphPane pane, Color c, object tag)
        {
            LineObj obj = new LineObj(c, 0, 0, 1, 0);
            obj.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            obj.Tag = tag;
            obj.ZOrder = ZOrder.E_BehindCurves;
            obj.IsClippedToChartRect = true;
            pane.GraphObjList.Add(obj);
            return new HLine(obj);
        }
    }
}
