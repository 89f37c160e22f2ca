/*
 * Drawer that paints the element's own color as a swatch inside a fixed rectangle and can outline
 * it.
 */
using System;
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// Summary description for FillColor.
    /// </summary>
    internal class FillPaletteColor : IPaletteElementDraw
    {
        //X位置
        public int X;
        //Y位置
        public int Y;
        //幅
        public int Width;
        //高さ
        public int Height;
        public int BorderSize;

        public Color BorderColor = Color.Empty;

        public FillPaletteColor()
        {
        }

        public FillPaletteColor(Rectangle rect, Color borderColor, int borderSize)
        {
            X = rect.X;
            Y = rect.Y;
            Width = rect.Width;
            Height = rect.Height;
            BorderColor = borderColor;
            BorderSize = borderSize;
        }

        public void Draw(IPaletteElement element, Graphics g) 
        {
            // The fill color comes from the element, not from this object, so one instance can
            // draw every element in the palette.
            SolidBrush brushFore = new SolidBrush(element.ForeColor);
            g.FillRectangle(brushFore, X, Y, Width, Height);
            brushFore.Dispose();
            // A border is drawn only when BorderColor was set. It is BorderSize rectangles, each
            // inset one more pixel, drawn over the swatch's edge. At DisplayExpand 2 the swatch is
            // (8,8,18,18) and the outline is (8,8,18,18) plus (9,9,16,16).
            if (!(Color.Empty).Equals(BorderColor))
            {
                Pen pen = new Pen(BorderColor); // border color
                for (int i=0; i<BorderSize; i++)
                {
                    g.DrawRectangle(
                        pen,
                        X+i,Y+i,Width-(i+i),Height-(i+i)); //border stile
                }
                pen.Dispose();
            }
        }
    }
}
