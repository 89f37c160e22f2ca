/*
 * Shows a full-screen modal palette of 48 colors and returns the chosen one in the public Color
 * field. The constructor reads localized texts and builds the title, panel and two-item menu. On
 * Load, SetForm computes the layout, and InitializePalettes fills a PaletteControl with one
 * element per ColorCode palette entry and places them on the panel. Arrow keys move the palette
 * focus, and Return, the Select menu item or a click on an element all go through ActionClose,
 * which stores the color and sets DialogResult to OK. Cancel sets DialogResult to Cancel, and the
 * Closing handler then resets Color to Color.Empty.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Drawing;

using SybeVo.Windows.Forms;
using SybeVo.Windows.Forms.Palette;

namespace SybeVo.Windows.Forms
{
    /// <summary>
    /// Opens a dialog for choosing a color from a palette.
    /// </summary>
    /// <example>
    /// This example shows how to use the <see cref="Form.ShowDialog()"/>
    /// method to display a <see cref="ColorDialog"/>.
    /// <code>
    /// try
    /// {
    /// 	ColorDialog colDlg = new ColorDialog();
    /// 	colDlg.ShowDialog();
    /// }
    /// catch(Exception ex)
    /// {
    /// 	MessageBox.Show(ex.ToString());
    /// }
    /// </code>
    /// </example>
    public class ColorDialog : DialogBase
    {
        protected System.Windows.Forms.Label PaletteTitle;
        protected System.Windows.Forms.Panel PalettePanel;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem MenuAction;
        private System.Windows.Forms.MenuItem MenuCancel;
        /// <summary>
        /// Every dialog reads this one shared ColorCode instance for its palette.
        /// </summary>
        internal ColorCode cc = ColorCode.GetInstance();

        protected CultureInfo culture; //ローカライズのためリソースリード用カルチャー
        protected ResourceManager resMan; 
         
        /// <summary>
        /// Holds the palette elements and the current focus index; it is filled only once the form
        /// loads, so GetColor and the arrow keys need Load to have run first.
        /// </summary>
        internal PaletteControl pc = new PaletteControl();

        /// <summary>
        /// Supplies the Color, Select and Cancel texts used for captions and menu items; it must be
        /// assigned before InitializeComponent reads it.
        /// </summary>
        internal LoadString ls;

        /// <summary>
        /// The dialog's result: the picked color after OK, and Color.Empty until a color is picked
        /// or after Cancel.
        /// </summary>
        public Color Color = Color.Empty;

        /// <summary>
        /// DefaultControl
        /// </summary>
        public ColorDialog()
        {
            culture = CultureInfo.CurrentCulture;
            resMan = new ResourceManager("ColorDialog.ColorDialog", this.GetType().Assembly);
            // Built before InitializeComponent because the captions come from it; the edition is
            // derived from the same platform value that is passed first.
            ls = new LoadString(
                SybeVo.WMDevice.ColorDialog.PlatformInfo.GetPlatform(),
                SybeVo.WMDevice.ColorDialog.PlatformInfo.GetPlatformEdition(
                    SybeVo.WMDevice.ColorDialog.PlatformInfo.GetPlatform())
                );
            InitializeComponent();
        }

        /// <summary>
        /// InitComponent
        /// </summary>
        protected virtual void InitializeComponent() {
            this.PaletteTitle = new System.Windows.Forms.Label();
            this.PalettePanel = new System.Windows.Forms.Panel();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuAction = new System.Windows.Forms.MenuItem();
            this.MenuCancel = new System.Windows.Forms.MenuItem();
			// 
			// PaletteTitle
			// 
			this.PaletteTitle.Text = ls.Color;
			this.PaletteTitle.Font = new Font(FontFamily.GenericSansSerif ,9, FontStyle.Regular);
			this.PaletteTitle.Parent = this;
			// 
			// PalettePanel
			// 
			this.PalettePanel.Parent = this;
			// 
			// MenuAction
			// 
			this.MenuAction.Text = ls.Select;
			this.MenuAction.Click += new System.EventHandler(this.MenuAction_Click);
			// 
			// MenuCancel
			// 
			this.MenuCancel.Text = ls.Cancel;
			this.MenuCancel.Click += new System.EventHandler(this.MenuCancel_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(MenuAction);
			this.mainMenu1.MenuItems.Add(MenuCancel);
			this.Menu = this.mainMenu1;
			// 
			// ColorDialog
			// 
			this.Text = ls.Color;
			this.Load += new System.EventHandler(this.ColorDialog_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ColorDialog_Closing);
            this.GotFocus += new System.EventHandler(this.ColorDialog_GotFocus);
            this.KeyDown += new KeyEventHandler (this.ColorDialog_KeyDown);
            this.Font = new Font(FontFamily.GenericSansSerif ,9, FontStyle.Regular);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
        }

        /// <summary>
        /// Builds one PaletteElement per palette color, all sharing the same three drawer objects,
        /// then places them on the panel. Sizes are in 18-pixel cells scaled by DisplayExpand: at
        /// DisplayExpand 2 a cell is 36 pixels, the swatch is (8,8,18,18) with a 2-pixel border,
        /// and the focus frame is (0,0,34,34), also 2 pixels thick.
        /// </summary>
        internal virtual void InitializePalettes(IPaletteControl paletteController,
                                                 Panel panel)
        {
            #region パレット部品作製
            // 描画用オブジェクト
            FillPaletteColor drawPalette = 
                 new FillPaletteColor(
                     new Rectangle(4 * DisplayExpand, 4 * DisplayExpand, 9 * DisplayExpand, 9 * DisplayExpand),
                     Color.FromArgb(172, 168, 153), DisplayExpand);

            // Background fills are white when unfocused and beige when focused; they cover the
            // whole element before the swatch is drawn.
            FillBackColor backLost = new FillBackColor(Color.White);
            FillBackColor backFocus = new FillBackColor(Color.Beige);

            // フォーカスがある時のフレーム描画オブジェクト
            DrawFocusFrame focus = 
                new DrawFocusFrame(
                    Color.FromArgb(0, 0, 128),
                    new Rectangle(0 * DisplayExpand, 0 * DisplayExpand, 
                                  17 * DisplayExpand, 17 * DisplayExpand), 
                    DisplayExpand);
            #endregion

            // MaxRowSize is the number of elements per row and MaxColSize the number of rows, as
            // Locate and Up/Down use them; 8 × 6 leaves room for all 48 palette colors, and zero
            // margins make the cells touch.
            paletteController.MaxColSize	= 6;
            paletteController.MaxRowSize  = 8;
            paletteController.ColMargin   = 0;
            paletteController.RowMargin   = 0;
                    
            // Subscribed before any element is added; PaletteControl acts on a click only when a
            // handler is attached, so without this line clicks would select nothing.
            paletteController.ElementClickEvent += new ElementClickEventHandler(this.ElementClickEvent);
            foreach (Color i in cc.Palette) 
            {
                // 背景に対する描画オブジェクト
                PaletteElement pe = 
                    new PaletteElement(new Size(18 * DisplayExpand, 18 * DisplayExpand), i);
                // Drawers run in array order: background first, then the swatch over it, and in
                // the focused set the frame last, on top.
                pe.LostFocusDrawer = new IPaletteElementDraw[] 
                {
                    backLost, 
                    drawPalette
                };
                pe.GotFocusDrawer = new IPaletteElementDraw[] 
                {
                    backFocus, 
                    drawPalette, 
                    focus
                };
                paletteController.Add(pe);
            }
            // Elements are positioned relative to the panel's top-left corner.
            paletteController.Locate(panel, 0,0);
        }

        /// <summary>
        /// 選択されたら
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">Palette's Element イベント</param>
        private void ElementClickEvent(object sender, ElementClickEventArgs e) 
        {
            // A click picks the clicked element's color and closes the dialog with OK.
            ActionClose(e.ForeColor);
        }


        /// <summary>
        /// when the color dialog is started
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">event</param>
        protected virtual void ColorDialog_Load(object sender, EventArgs e)
        {
            // From here on, every size change reruns SetForm.
            this.Resize += new EventHandler(this.ColorDialog_Resize);
            this.PaletteTitle.Font = this.Font;

            SetForm();
            InitializePalettes(pc, this.PalettePanel);
            // Must follow InitializePalettes, because the FocusIndex setter indexes the element
            // list; setting it marks element 0 focused and redraws it.
            pc.FocusIndex = 0;
        }

        /// <summary>
        /// when the color dialog is closing
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">event</param>
        private void ColorDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing runs for both outcomes; only a Cancel result clears Color, so an OK keeps
            // the picked value.
            DialogResult dr = this.DialogResult;
            if (dr == DialogResult.Cancel)
            {
                this.Color = Color.Empty;
            }
        }

        /// <summary>
        /// When form's size is changed
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">event</param>
        protected void ColorDialog_Resize(object sender, EventArgs e)
        {
            SetForm();
        }

        /// <summary>
        /// When the form gets focus
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">event</param>
        protected void ColorDialog_GotFocus(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 用紙画面上の部品を配置する。
        /// </summary>
        protected virtual void SetForm()
        {
            // Sizes the form to the full screen width and the working-area height. It then centres
            // a title 21 units high and, directly below it, a panel 108 units high (six 18-pixel
            // rows); the title sits a quarter of the leftover height down.
            int screenWidth;
            int screenHeight;
            int offset;
            int paletteX;
            int wordWidth;

            //表示幅
            screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // Height comes from the working area, while width comes from the full screen bounds.
            screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            //Colorの並びの開始位置をの間隔
            offset = (screenHeight - 108 * DisplayExpand) / 4;
            
            // At DisplayExpand 1, take a screen 240 wide with a working area 268 high. Then offset
            // = (268 - 108) / 4 = 40, paletteX = (240 - 144) / 2 = 48 and wordWidth = 144.
            // Title and panel are centred and exactly eight cells wide; an odd leftover pixel goes
            // to wordWidth.
            paletteX = ( screenWidth - 16 * 9 * DisplayExpand ) / 2 ;
            wordWidth = screenWidth - paletteX * 2;

            this.ClientSize = new Size(screenWidth, screenHeight);    // 用紙幅
            this.PaletteTitle.Bounds = new Rectangle(paletteX, offset , wordWidth , 21 * DisplayExpand);
            // The panel is placed from the title's Bottom, so moving or resizing the title moves
            // the palette too.
            this.PalettePanel.Bounds = new Rectangle(paletteX, this.PaletteTitle.Bottom , wordWidth, 108 * DisplayExpand);
        }
            
		

        /// <summary>
        /// Shared exit for every selection path. It stores the color, and setting DialogResult on a
        /// modal form closes it; the Closing handler then keeps Color because the result is OK.
        /// </summary>
        protected void ActionClose(Color c)
        {
            Color = c;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected virtual void MenuAction_Click(object sender, System.EventArgs e) 
        {
            // Selects the currently focused color, the same as pressing Return.
            ActionClose(pc.GetColor());
		}

        private void MenuCancel_Click(object sender, System.EventArgs e) 
        {
            // Closes with Cancel; the Closing handler then clears Color to Color.Empty.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected virtual void ColorDialog_KeyDown (Object sender, KeyEventArgs e) 
        {
            // Up and Down move by a whole row of eight. Left and Right move by one element and so
            // run on into the next or previous row. PaletteControl wraps indexes past either end:
            // Right at 47 goes to 0, and Up at 3 gives -5, which becomes 47.
            if (e.KeyCode == Keys.Up) 
            {
                pc.Up();
            }
			
            if (e.KeyCode == Keys.Down) 
            {
                pc.Down();
            }
			
            if (e.KeyCode == Keys.Left) 
            {
                pc.Prev();
            }
			
            if (e.KeyCode == Keys.Right) 
            {
                pc.Next();
            }

            // Return confirms the focused color, just as the Select menu item does.
            if (e.KeyCode == Keys.Return) 
            {
                ActionClose(pc.GetColor());
            }
        }
    }
}
