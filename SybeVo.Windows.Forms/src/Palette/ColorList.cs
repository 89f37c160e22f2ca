/*
 * Gives the ArrayList of colors a Color-typed indexer, so reads need no cast at the call site.
 */
using System.Collections;
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// Summary description for ColorList.
    /// </summary>
    internal class ColorList:ArrayList
    {
        /// <summary>
        /// Hides ArrayList's object indexer. The getter unboxes, so an entry that was added through
        /// the untyped Add and is not a Color throws InvalidCastException on read.
        /// </summary>
        public new Color this [int index] 
        {
            get 
            {
                return (Color)base[index];
            }

            set 
            {
                base[index] = value;
            }
        }
    }
}
