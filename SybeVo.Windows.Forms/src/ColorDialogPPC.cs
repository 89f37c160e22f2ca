/*
 * Adds a custom-color area beside the palette of a color dialog: a combo box of sixteen named
 * colors, red, green and blue spinners, and a sample button showing the mixed color. A zero-sized
 * multiline text box holds keyboard focus while the palette is in use. Its focus events are passed
 * on to the palette, and its key presses move the palette cursor. Left and Right arrows move focus
 * around a ring: palette, combo, R, G, B, then back to the palette. selectType records whether the
 * palette or the custom area was used last, and the menu action returns that source's color.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using SybeVo.Windows.Forms.Palette;
using SybeVo.WMDevice.ColorDialog;

namespace SybeVo.Windows.Forms
{
	//*********************************   ColorDialog class   *********************************
	public sealed class ColorDialogPPC : ColorDialog
	{
		private Panel CustomPalette;
		private Button Color_Sample;
		private Label Color_Label_R;
		private Label Color_Label_G;
		private Label Color_Label_B;
		private NumericUpDown Color_R;
		private NumericUpDown Color_G;
		private NumericUpDown Color_B;
		private ComboBox Color_Selector;
		private TextBox DummyBox;
		/// <summary>
		/// Set to PaletteControl by any key press on the dummy box, and to CustomPalette by any
		/// change to the combo or the spinners.
		/// </summary>
		private ColorSelectType selectType ;		// Menu[Select] Color Select Status

		private enum ColorSelectType {
			PaletteControl,     // Standard Color selector
			CustomPalette,		// Custom color selector
		}

		/// <summary>
		/// The controls are created before base.InitializeComponent runs. The base may call
		/// InitializePalettes, which parents and positions them.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.CustomPalette	= new Panel();
			this.Color_Sample	= new Button();
			this.Color_Label_R	= new Label();
			this.Color_Label_G	= new Label();
			this.Color_Label_B	= new Label();
			this.Color_R		= new NumericUpDown();
			this.Color_G		= new NumericUpDown();
			this.Color_B		= new NumericUpDown();
			this.Color_Selector	= new ComboBox();
			this.DummyBox		= new TextBox();

			this.DummyBox.Parent		= this;
			this.CustomPalette.Parent	= this;

			//	Dummy ColorDialogPPC.TextBox 
			// Visible but 0 x 0: out of sight, and still able to take focus.
			this.DummyBox.Size	= new Size(0, 0);
			this.DummyBox.Multiline	= true;
			this.DummyBox.AcceptsReturn	= true;
            this.DummyBox.LostFocus += new System.EventHandler(DummyBox_LostFocus);
            this.DummyBox.GotFocus += new System.EventHandler(DummyBox_GotFocus);

			//	Standard Panel ColorDialogPPC.ComboBox 
			this.Color_Selector.Items.Add(ls.Black);
			this.Color_Selector.Items.Add(ls.DarkRed);
			this.Color_Selector.Items.Add(ls.Green);
			this.Color_Selector.Items.Add(ls.DarkYellow);
			this.Color_Selector.Items.Add(ls.DarkBlue);
			this.Color_Selector.Items.Add(ls.Violet);
			this.Color_Selector.Items.Add(ls.Teal);
			this.Color_Selector.Items.Add(ls.GrayQuarter);
			this.Color_Selector.Items.Add(ls.GrayHalf);
			this.Color_Selector.Items.Add(ls.Red);
			this.Color_Selector.Items.Add(ls.BrightGreen);
			this.Color_Selector.Items.Add(ls.Yellow);
			this.Color_Selector.Items.Add(ls.Blue);
			this.Color_Selector.Items.Add(ls.Pink);
			this.Color_Selector.Items.Add(ls.Turquoise);
			this.Color_Selector.Items.Add(ls.White);
            this.Color_Selector.KeyDown += new KeyEventHandler(Color_Selector_KeyDown);
            this.Color_Selector.SelectedIndexChanged += new EventHandler(Color_Selector_SelectedIndexChanged);
			this.Color_Selector.Font	= new Font(FontFamily.GenericSansSerif, 
                9f, FontStyle.Regular);

			//	Custom ColorDialog	 Button
			this.Color_Sample.Click		+= new EventHandler(Color_Sample_Click);

			this.Color_Label_R.Text		= ls.R;
			this.Color_Label_R.Font		= new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular);
			this.Color_Label_G.Text		= ls.G;
			this.Color_Label_G.Font		= new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular);
			this.Color_Label_B.Text		= ls.B;
			this.Color_Label_B.Font		= new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular);

			this.Color_R.Minimum		= 0;
			this.Color_R.Maximum		= 255;
            this.Color_R.KeyDown += new KeyEventHandler(Color_R_KeyDown);
            this.Color_R.ValueChanged += new EventHandler(Color_Change);

			this.Color_G.Minimum		= 0;
			this.Color_G.Maximum		= 255;
            this.Color_G.KeyDown += new KeyEventHandler(Color_G_KeyDown);
            this.Color_G.ValueChanged += new EventHandler(Color_Change);

			this.Color_B.Minimum		= 0;
			this.Color_B.Maximum		= 255;
            this.Color_B.KeyDown += new KeyEventHandler(Color_B_KeyDown);
            this.Color_B.ValueChanged += new EventHandler(Color_Change);

			base.InitializeComponent();
		}

		/// <summary>
		/// Moves the custom controls into CustomPalette before the base sets up the palette. Every
		/// size is scaled by DisplayExpand.
		/// </summary>
		internal override void InitializePalettes(  IPaletteControl paletteController , Panel panel )
		{
			this.Color_Selector.Parent	= this.CustomPalette;
			this.Color_Sample.Parent 	= this.CustomPalette;
			this.Color_Label_R.Parent	= this.CustomPalette;
			this.Color_Label_G.Parent	= this.CustomPalette;
			this.Color_Label_B.Parent	= this.CustomPalette;
			this.Color_R.Parent			= this.CustomPalette;
			this.Color_G.Parent			= this.CustomPalette;
			this.Color_B.Parent			= this.CustomPalette;

			// The label and spinner rows for R, G and B start 20 units apart, at y = 31, 51 and
			// 71. Each label and spinner reuses the X position of the R row.
			this.Color_Selector.Bounds	= new Rectangle(3*DisplayExpand, 3*DisplayExpand, 136*DisplayExpand, 20*DisplayExpand);
			this.Color_Sample.Bounds	= new Rectangle(3*DisplayExpand, 31*DisplayExpand, 50*DisplayExpand, 60*DisplayExpand);
			this.Color_Sample.BackColor	= Color.White;

			this.Color_Label_R.Bounds	= new Rectangle(56*DisplayExpand, 31*DisplayExpand, 10*DisplayExpand, 20*DisplayExpand);
			this.Color_Label_G.Bounds	= new Rectangle(this.Color_Label_R.Bounds.X, 51*DisplayExpand, 10*DisplayExpand, 20*DisplayExpand);
			this.Color_Label_B.Bounds	= new Rectangle(this.Color_Label_R.Bounds.X, 71*DisplayExpand, 10*DisplayExpand, 20*DisplayExpand);
			this.Color_R.Bounds	= new Rectangle(69*DisplayExpand, 31*DisplayExpand, 70*DisplayExpand, 20*DisplayExpand);
			this.Color_G.Bounds	= new Rectangle(this.Color_R.Bounds.X, 51*DisplayExpand, 70*DisplayExpand, 20*DisplayExpand);
			this.Color_B.Bounds	= new Rectangle(this.Color_R.Bounds.X, 71*DisplayExpand, 70*DisplayExpand, 20*DisplayExpand);

			base.InitializePalettes(paletteController, panel);
		}

        protected override void ColorDialog_Load(object sender, EventArgs e)
        {
            // The base load runs first, and then the hidden box takes focus, so the palette shows
            // its focus when the dialog opens.
            base.ColorDialog_Load(sender, e);

            this.DummyBox.Focus();
        }

		/// <summary>
		/// Portrait stacks title, palette and custom area in one column. Landscape places the
		/// custom area to the right of the palette.
		/// </summary>
		protected override void SetForm()
		{
			int Disp_Width;
			int Scr_Height;
			int y;
			int Element_X, Element_Width, Element_Y;

			// ***** Get Screen Width *****
			Disp_Width = Screen.PrimaryScreen.Bounds.Width;
			Scr_Height = Screen.PrimaryScreen.WorkingArea.Height;
			if(Screen.PrimaryScreen.Bounds.Height > Screen.PrimaryScreen.Bounds.Width)
			{	// ***** Horizontal Highspot *****
				// With DisplayExpand 1 and a width of 240: Element_X = (240-144)/2 = 48, and
				// Element_Width = 240 - 96 = 144.
				Element_Y		 = (Scr_Height - 249*DisplayExpand)/2;
				Element_X		 = (Disp_Width - 144*DisplayExpand)/2;
				Element_Width	 = Disp_Width - Element_X * 2;

				this.ClientSize	= new Size( Disp_Width, Scr_Height );

				this.PaletteTitle.Bounds	= new Rectangle( Element_X, Element_Y                       ,
															 Element_Width, 21*DisplayExpand   );
				this.PalettePanel.Bounds	= new Rectangle( Element_X, this.PaletteTitle.Bottom      ,		
															 Element_Width, 108*DisplayExpand  );
				this.CustomPalette.Bounds	= new Rectangle( Element_X, this.PalettePanel.Bottom      ,		
															 Element_Width, 120*DisplayExpand  );
			}
			else
			{	// ***** Vertical Highspot *****
				// The vertical offset is a quarter of the spare height. With a width of 320,
				// Element_X = (320-283)/2 = 18 after integer division, and the combined width is
				// 144 + 139 = 283.
				y    		=	(Scr_Height - 129*DisplayExpand)/4;
				Element_X	= 	(Disp_Width - 283*DisplayExpand)/2;
				Element_Width = Disp_Width - Element_X*2;

				this.ClientSize	= new Size( Disp_Width, Scr_Height );

				this.PaletteTitle.Bounds	= new Rectangle( Element_X, y                        , 
															 Element_Width, 21*DisplayExpand  );
				this.PalettePanel.Bounds	= new Rectangle( Element_X, this.PaletteTitle.Bottom, 
															144*DisplayExpand, 108*DisplayExpand);
				this.CustomPalette.Bounds= new Rectangle( Element_X + 144*DisplayExpand, this.PalettePanel.Top,		
															139*DisplayExpand, 120*DisplayExpand);
			}
		}

		protected override void ColorDialog_KeyDown(object sender, KeyEventArgs e)
		{
			//	Do not operate the keys except ColorDialog.DummyBox. 
			if ( !this.DummyBox.Focused ) {
				return;
			}

			// This runs for every key that reaches the dummy box, including keys the switch
			// ignores.
			this.selectType = ColorSelectType.PaletteControl;

			switch (e.KeyCode){
			case Keys.Up:
				pc.Up();
				break;

			case Keys.Down:
				pc.Down();
				break;

				// ***** Keyboard Input : Right *****
			case Keys.Right:
				// At the last palette cell, Right resets the cursor to 0 and leaves the palette
				// for the combo box, closing the focus ring.
				if (this.pc.FocusIndex == pc.Count - 1) {
					this.pc.FocusIndex = 0;
					this.Color_Selector.Focus();
				}
				else {
					this.pc.Next();
				}
				break;

				// ***** Keyboard Input : Left *****
			case Keys.Left:
				// At the first cell, Left puts the cursor on the last cell and moves focus to the
				// B spinner, the previous stop in the ring.
				if (this.pc.FocusIndex == 0) {
					this.pc.FocusIndex = this.pc.Count-1;
					this.Color_B.Focus();
				}
				else {
					this.pc.Prev();
				}
				break;

			case Keys.Return:
				ActionClose(pc.GetColor());
				break;
			}
		}
        
        private void DummyBox_LostFocus(object sender, EventArgs e)
        {
			pc.LostFocus();			//	lost focus
        }

        private void DummyBox_GotFocus(object sender, EventArgs e)
        {
			pc.GotFocus();
        } 

		/// <summary>
		/// The four spinner and combo handlers set e.Handled, so arrow keys move focus instead of
		/// changing the control's own value or selection.
		/// </summary>
		private void Color_Selector_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Left:
				pc.FocusIndex = this.pc.Count-1;
				DummyBox.Focus();
				e.Handled = true;
				break;
			case Keys.Right:
				Color_R.Focus();
				e.Handled = true;
				break;
			}
		}
		private void Color_R_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Left:
				Color_Selector.Focus();
				e.Handled = true;
				break;
			case Keys.Right:
				Color_G.Focus();
				e.Handled = true;
				break;
			}
		}
		private void Color_G_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Left:
				Color_R.Focus();
				e.Handled = true;
				break;
			case Keys.Right:
				Color_B.Focus();
				e.Handled = true;
				break;
			}
		}
		private void Color_B_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Left:
				Color_G.Focus();
				e.Handled = true;
				break;
			case Keys.Right:
				// Moving back into the palette from B starts at cell 0, matching the entry point
				// used from the combo box.
				this.pc.FocusIndex = 0;
				DummyBox.Focus();
				e.Handled = true;
				break;
			}
		}
        private void Color_Change(object sender, EventArgs e)
        {
			Color_Sample_Update();

            // Change Color
            this.selectType = ColorSelectType.CustomPalette;
        }

        /// <summary>
        /// Setting the three spinner values also raises Color_Change for each value that changes.
        /// The sample updates even when none of them change.
        /// </summary>
        private void Color_Selector_SelectedIndexChanged(object sender, EventArgs e)
		{
			Color c = this.cc.Selection[this.Color_Selector.SelectedIndex];

			this.Color_R.Value = c.R;
			this.Color_G.Value = c.G;
			this.Color_B.Value = c.B;

			this.Color_Sample_Update();

			// Change Color
			this.selectType = ColorSelectType.CustomPalette;
        }

		/// <summary>
		/// The spinners are limited to 0 to 255, so each byte cast keeps the value unchanged.
		/// </summary>
		private void Color_Sample_Update()
		{
			//Update sample Panel
			Color_Sample.BackColor = Color.FromArgb((byte)this.Color_R.Value, (byte)this.Color_G.Value, (byte)this.Color_B.Value);
		}

        private void Color_Sample_Click(object sender, EventArgs e)
        {
			// Returns the sample's current color, which is the color built from the spinners.
			ActionClose(((Button)sender).BackColor);
        }

		/// <summary>
		/// Uses the source recorded in selectType. If the custom area was never touched, the
		/// palette's color is returned.
		/// </summary>
		protected override void MenuAction_Click(object sender, EventArgs e)
		{
			switch (this.selectType)
			{
			case ColorSelectType.CustomPalette:     // Custom color selector
				ActionClose(Color_Sample.BackColor);
				break;
			default:  
				ActionClose(pc.GetColor());
				break;
			}
		}
	}
}
