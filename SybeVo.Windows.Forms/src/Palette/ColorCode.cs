/*
 * Holds the dialog's fixed color sets in one shared instance, created when the type is first used.
 * The private constructor fills Palette with 48 colors in six blocks of eight and Selection with
 * 16 colors. ColorDialog builds one palette element per Palette entry in list order, so each block
 * of eight becomes one row of the grid.
 */
using System.Drawing;


namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// A set of colors.
    /// </summary>
    /// <remarks>This class provides only one instance, because there is
    /// only one necessary set of colors in the standard dialog.</remarks>
    internal class ColorCode 
    {
        /// <summary>
        /// Created eagerly by the static initializer; GetInstance always hands out this same
        /// object, so any change to its lists is seen by every dialog.
        /// </summary>
        private static ColorCode colorCode = new ColorCode();

        /// <summary>Palette color list.</summary>
        /// <remarks>Initialized in the constructor.</remarks>
        public ColorList Palette = new ColorList();

        /// <summary>Selection color list.</summary>
        /// <remarks>Initialized in the cunstructor.</remarks>
        public ColorList Selection = new ColorList();
        
        /// <summary>
        /// Constructor
        /// </summary>
        private ColorCode() 
        {
            // Both lists are filled here, so they are complete before GetInstance can return the
            // instance.
            Set_PaletteColor();
            Set_SelectionColor();
        }
		
        /// <summary>
        /// This class provides only one instance, because there is only one
        /// necessary set of colors in the standard dialog.
        /// </summary>
        /// <returns></returns>
        public static ColorCode GetInstance()
        {
            return colorCode;
        }

        /// <summary>
        /// Set pulette color
        /// </summary>
        private void Set_PaletteColor()
        {
            // Order matters: an element's index follows its list position, and with eight elements
            // per row this first block becomes the top row, with each later block one row further
            // down.
            Palette.Add(Color.FromArgb(255,128,128));
            Palette.Add(Color.FromArgb(255,255,128));
            Palette.Add(Color.FromArgb(128,255,128));            
            Palette.Add(Color.FromArgb(  0,255,128));
            Palette.Add(Color.FromArgb(128,255,255));
            Palette.Add(Color.FromArgb(  0,128,255));
            Palette.Add(Color.FromArgb(255,128,192));
            Palette.Add(Color.FromArgb(255,128,255));

            Palette.Add(Color.Red);
            Palette.Add(Color.Yellow);
            Palette.Add(Color.FromArgb(128,255,  0));            
            Palette.Add(Color.FromArgb(  0,255, 64));
            Palette.Add(Color.Aqua);
            Palette.Add(Color.FromArgb(  0,128,192));
            Palette.Add(Color.FromArgb(128,128,192));
            Palette.Add(Color.Magenta);

            Palette.Add(Color.FromArgb(128, 64, 64));
            Palette.Add(Color.FromArgb(255,128, 64));
            Palette.Add(Color.Lime);			
            Palette.Add(Color.Teal);
            Palette.Add(Color.FromArgb(  0, 64,128));
            Palette.Add(Color.FromArgb(128,128,255));
            Palette.Add(Color.FromArgb(128,  0, 64));
            Palette.Add(Color.FromArgb(255,  0,128));

            Palette.Add(Color.Maroon);
            Palette.Add(Color.FromArgb(255,128,  0));
            Palette.Add(Color.FromArgb(  0,128,  0));            
            Palette.Add(Color.FromArgb(  0,128, 64));
            Palette.Add(Color.Blue);
            Palette.Add(Color.FromArgb(  0,  0,160));
            Palette.Add(Color.Purple);
            Palette.Add(Color.FromArgb(128,  0,255));
			
            Palette.Add(Color.FromArgb( 64,  0,  0));
            Palette.Add(Color.FromArgb(128, 64,  0));
            Palette.Add(Color.FromArgb(  0, 64,  0));			
            Palette.Add(Color.FromArgb(  0, 64, 64));
            Palette.Add(Color.Navy);
            Palette.Add(Color.FromArgb(  0,  0, 64));
            Palette.Add(Color.FromArgb( 64,  0, 64));
            Palette.Add(Color.FromArgb( 64,  0,128));
			
            Palette.Add(Color.Black);
            Palette.Add(Color.Olive);
            Palette.Add(Color.FromArgb(128,128, 64));
            Palette.Add(Color.Gray);
            Palette.Add(Color.FromArgb( 64,128,128));
            Palette.Add(Color.Silver);
            Palette.Add(Color.FromArgb( 64,  0, 64));
            Palette.Add(Color.White);
			
            // Trims capacity to the 48 entries just added. If more colors were added above, this
            // line would throw, because ArrayList rejects a capacity below its count; the dialog's
            // grid also places only six rows of eight.
            Palette.Capacity=48;
        }

        /// <summary>
        /// Set selection color
        /// </summary>
        private void Set_SelectionColor()
        {
            // A second, separate list of sixteen colors, filled after Palette by the constructor.
            Selection.Add(Color.Black);
            Selection.Add(Color.FromArgb(132,0,0));
            Selection.Add(Color.FromArgb(0,130,0));
            Selection.Add(Color.FromArgb(132,130,0));
            Selection.Add(Color.FromArgb(0,0,132));
            Selection.Add(Color.FromArgb(132,0,132));
            Selection.Add(Color.FromArgb(0,130,132));
            Selection.Add(Color.FromArgb(198,195,198));
            Selection.Add(Color.FromArgb(132,130,132));
            Selection.Add(Color.FromArgb(255,0,0));
            Selection.Add(Color.FromArgb(0,255,0));
            Selection.Add(Color.FromArgb(255,255,0));            
            Selection.Add(Color.FromArgb(0,0,255));
            Selection.Add(Color.FromArgb(255,0,255));
            Selection.Add(Color.FromArgb(0,255,255));
            Selection.Add(Color.FromArgb(255,255,255));
        }
    }
}
