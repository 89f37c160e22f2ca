/*
 * Carries the color of the clicked palette element from PaletteControl to its ElementClickEvent
 * subscribers.
 */
using System;
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// Summary description for ElementClickEventArgs.
    /// </summary>
    public partial class ElementClickEventArgs : System.EventArgs
    {
        public Color ForeColor;

        public ElementClickEventArgs()
        {
        }
    }
}
