/*
 * Drawer that outlines a palette element with a frame several pixels thick, used as the last layer
 * when the element has focus.
 */
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
    internal class DrawFocusFrame : IPaletteElementDraw
    {
        public int X;
        //Y位置
        public int Y;
        //幅
        public int Width;
        //高さ
        public int Height;
        public int Size;

        public Color FrameColor = Color.Empty;

        public DrawFocusFrame()
        {
        }

        public DrawFocusFrame (Color frameColor, Rectangle rect, int size)
        {
            FrameColor = frameColor;
            X = rect.X;
            Y = rect.Y;
            Width = rect.Width;
            Height = rect.Height;
            this.Size = size;
        }

        public void Draw(IPaletteElement element, Graphics g)
        {
            Pen pen = new Pen(FrameColor); // border color
            // Draws Size nested rectangles, each one pixel further in, giving a border Size pixels
            // thick. With X 0, Width 34 and Size 2 it draws (0,0,34,34) and (1,1,32,32). Size 0,
            // as left by the empty constructor, draws nothing.
            for (int i=0; i<Size; i++)
            {
                g.DrawRectangle(
                    pen,
                    X+i,Y+i,Width-(i+i),Height-(i+i)); //border stile
            }
            pen.Dispose();
        }
    }
}
