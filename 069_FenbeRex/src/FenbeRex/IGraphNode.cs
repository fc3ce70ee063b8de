/*
 * A node in a GraphContainer, chained both ways through Previous and Next. It carries axis,
 * position, length and size, hit tests a point to an element, paints at an offset and has a
 * BlockUpdates flag.
 */
using System.Drawing;

namespace FenbeRex
{
    public interface IGraphNode
    {
        GraphAxis Axis { get; set; }
        IGraphElement BkwdGraphElement { get; }
        IGraphElement FwdGraphElement { get; }
        bool BlockUpdates { get; set; }
        int Height { get; set; }
        float Length { get; set; }
        Point Location { get; set; }
        IGraphElement HitTest(Point pt);
        IGraphNode Next { get; set; }
        void OnLayoutChanged();
        void OnPaint(Size ptOffset, Graphics g);
        GraphContainer Owner { get; set; }
        IGraphNode Previous { get; set; }
        float Position { get; set; }
        Size Size { get; set; }
    }
}
