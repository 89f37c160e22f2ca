/*
 * Drawer that paints an element's whole background in one color.
 */
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// Summary description for FillBackColor.
    /// </summary>
    internal class FillBackColor : IPaletteElementDraw
    {
        public int X;
        //Y位置
        public int Y;
        //幅
        public int Width;
        //高さ
        public int Height;
        //塗りつぶす色
        public Color BackColor = Color.Empty;

        public FillBackColor()
        {
        }

        public FillBackColor(Color backColor)
        {
            BackColor = backColor;
        }

        public void Draw(IPaletteElement element, Graphics g) 
        {
            SolidBrush brushFore = new SolidBrush(BackColor);
            // Fills from (0,0) over the element's own width and height, so the X, Y, Width and
            // Height fields do not affect what is drawn.
            g.FillRectangle(brushFore, 0, 0, element.Width, element.Height);
            brushFore.Dispose();
        }
    }
}
