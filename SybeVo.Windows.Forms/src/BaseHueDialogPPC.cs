/*
 * Shows a modal hue picker whose single hue number lives in the BaseHue_Value spin box. Two track
 * bars cover the numbers 0–255 and 256–511, and the preset combo box maps a named color to a
 * number. Each of these writes into BaseHue_Value, whose ValueChanged handler repaints the swatch,
 * fills the read-only R, G and B boxes from BaseHueIndex.Get and moves the matching track bar
 * back. SetForm lays out the controls for portrait or landscape screens, scaled by DisplayExpand,
 * on load and on every later resize. Closing with OK stores the chosen color and number in Color
 * and Index, and Cancel clears them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

using SybeVo.WMDevice.ColorDialog;

namespace SybeVo.Windows.Forms {
	/// <summary>
	/// 色相を選ぶ
	/// </summary>
	public sealed class BaseHueDialogPPC : BaseHueDialog {
		// コンポーネントデザイナ変数
		private System.Windows.Forms.TrackBar BaseHue_Mono_TrackBar;
		/// <summary>
		/// Disabled button used only as a color swatch; its BackColor is the current hue's color.
		/// </summary>
		private System.Windows.Forms.Button BaseHue_Color;
		private System.Windows.Forms.TrackBar BaseHue_Color_TrackBar;
		/// <summary>
		/// Holds the current hue number; every other control reads from or writes to this value.
		/// </summary>
		private System.Windows.Forms.NumericUpDown BaseHue_Value;
		private System.Windows.Forms.PictureBox BaseHue_Color_ColorBar;
		private System.Windows.Forms.PictureBox BaseHue_Mono_ColorBar;
		private System.Windows.Forms.TextBox BaseHue_B;
		private System.Windows.Forms.Label BaseHue_B_Label;
		private System.Windows.Forms.TextBox BaseHue_G;
		private System.Windows.Forms.Label BaseHue_G_Label;
		private System.Windows.Forms.TextBox BaseHue_R;
		private System.Windows.Forms.Label BaseHue_R_Label;
		private System.Windows.Forms.ComboBox BaseHue_TypicalColor;
		/// <summary>
		/// Soft-key menu holding the select and cancel items, attached to the form in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MenuCancel;
		private System.Windows.Forms.MenuItem MenuAction;
		
		// コンストラクタ
		public BaseHueDialogPPC() {
			// resMan and ls must be assigned before InitializeComponent, which reads resMan for
			// the color bar images and ls for every label, preset name and menu text.
			culture = CultureInfo.CurrentCulture;
			resMan = new ResourceManager(
				"ColorDialog.ColorDialog2",
				this.GetType().Assembly);
			
			PlatformInfo.Platform platform = PlatformInfo.GetPlatform();
			ls = new LoadString(platform,
				PlatformInfo.GetPlatformEdition(platform));
			
			InitializeComponent();
			
			// 色相パレット初期化
			this.BaseHue_TypicalColor.SelectedIndex = 0;
			// Setting 1 and then 0 guarantees at least one real change, so
			// BaseHueValue_ValueChanged runs and fills the swatch and RGB boxes even when the spin
			// box already held 0, where a single assignment of 0 would raise no event.
			this.BaseHue_Value.Value = 1M;
			this.BaseHue_Value.Value = 0M;
			this.BaseHue_Mono_TrackBar.Focus();
		}
		
		/// <summary>
		/// Creates the controls and wires their events; it sizes nothing, because positions depend
		/// on the screen and are set later by SetForm.
		/// </summary>
		private void InitializeComponent() {
			BaseHue_B = new System.Windows.Forms.TextBox();
			BaseHue_B_Label = new System.Windows.Forms.Label();
			BaseHue_G = new System.Windows.Forms.TextBox();
			BaseHue_G_Label = new System.Windows.Forms.Label();
			BaseHue_R = new System.Windows.Forms.TextBox();
			BaseHue_R_Label = new System.Windows.Forms.Label();
			BaseHue_TypicalColor = new System.Windows.Forms.ComboBox();
			BaseHue_Mono_ColorBar = new System.Windows.Forms.PictureBox();
			BaseHue_Color_ColorBar = new System.Windows.Forms.PictureBox();
			BaseHue_Color = new System.Windows.Forms.Button();
			BaseHue_Color_TrackBar = new System.Windows.Forms.TrackBar();
			BaseHue_Mono_TrackBar = new System.Windows.Forms.TrackBar();
			BaseHue_Value = new System.Windows.Forms.NumericUpDown();
			mainMenu1 = new System.Windows.Forms.MainMenu();
			MenuCancel = new System.Windows.Forms.MenuItem();
			MenuAction = new System.Windows.Forms.MenuItem();

			BaseHue_R.Parent = this;
			BaseHue_R_Label.Parent = this;
			BaseHue_G.Parent = this;
			BaseHue_G_Label.Parent = this;
			BaseHue_B.Parent = this;
			BaseHue_B_Label.Parent = this;
			BaseHue_TypicalColor.Parent = this;
			BaseHue_Mono_ColorBar.Parent = this;
			BaseHue_Color_ColorBar.Parent = this;
			BaseHue_Color.Parent = this;
			BaseHue_Color_TrackBar.Parent = this;
			BaseHue_Mono_TrackBar.Parent = this;
			BaseHue_Value.Parent = this;

			BaseHue_Mono_TrackBar.Maximum = 255;
			BaseHue_Mono_TrackBar.TickFrequency = 32;
			BaseHue_Mono_TrackBar.ValueChanged += 
				new System.EventHandler(BaseHue_TrackBar_ValueChanged);
			BaseHue_Mono_TrackBar.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(BaseHue_TrackBar_Mono_KeyDown);
			switch (DisplayExpand) {
				case 2:
					BaseHue_Mono_ColorBar.Image =
						(Image)(resMan.GetObject("BaseHue_Mono_ColorBar-412x44.Image"));
					break;
				case 1:
				default:
					BaseHue_Mono_ColorBar.Image =
						(Image)(resMan.GetObject("BaseHue_Mono_ColorBar-206x22.Image"));
					break;
			}

			BaseHue_Color_TrackBar.Maximum = 511;
			BaseHue_Color_TrackBar.Minimum = 256;
			BaseHue_Color_TrackBar.Value = 256;
			BaseHue_Color_TrackBar.TickFrequency = 32;
			BaseHue_Color_TrackBar.ValueChanged +=
				new System.EventHandler(BaseHue_TrackBar_ValueChanged);
			BaseHue_Color_TrackBar.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(BaseHue_TrackBar_Color_KeyDown);
			switch (DisplayExpand) {
				case 2:
					BaseHue_Color_ColorBar.Image =
						(Image)(resMan.GetObject("BaseHue_Color_ColorBar-412x44.Image"));
					break;
				case 1:
				default:
					BaseHue_Color_ColorBar.Image =
						(Image)(resMan.GetObject("BaseHue_Color_ColorBar-206x22.Image"));
					break;
			}

			BaseHue_R_Label.Text = ls.R;
			BaseHue_R_Label.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_R.ReadOnly = true;
			BaseHue_R.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_G_Label.Text = ls.G;
			BaseHue_G_Label.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_G.ReadOnly = true;
			BaseHue_G.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_B_Label.Text = ls.B;
			BaseHue_B_Label.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_B.ReadOnly = true;
			BaseHue_B.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			BaseHue_Color.BackColor = SystemColors.Window;
			BaseHue_Color.Enabled = false;

			BaseHue_Value.Maximum = int.MaxValue;
			BaseHue_Value.ValueChanged +=
				new System.EventHandler(BaseHueValue_ValueChanged);
			BaseHue_Value.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(BaseHue_Value_KeyDown);

			BaseHue_TypicalColor.Items.Add(ls.DarkRed);
			BaseHue_TypicalColor.Items.Add(ls.Green);
			BaseHue_TypicalColor.Items.Add(ls.DarkYellow);
			BaseHue_TypicalColor.Items.Add(ls.DarkBlue);
			BaseHue_TypicalColor.Items.Add(ls.Violet);
			BaseHue_TypicalColor.Items.Add(ls.Teal);
			BaseHue_TypicalColor.Items.Add(ls.GrayQuarter);
			BaseHue_TypicalColor.Items.Add(ls.GrayHalf);
			BaseHue_TypicalColor.Items.Add(ls.Red);
			BaseHue_TypicalColor.Items.Add(ls.BrightGreen);
			BaseHue_TypicalColor.Items.Add(ls.Yellow);
			BaseHue_TypicalColor.Items.Add(ls.Blue);
			BaseHue_TypicalColor.Items.Add(ls.Pink);
			BaseHue_TypicalColor.Items.Add(ls.Turquoise);
			BaseHue_TypicalColor.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(BaseHue_TypicalColor_KeyDown);
			BaseHue_TypicalColor.SelectedIndexChanged +=
				new System.EventHandler(BaseHue_TypicalColor_SelectedIndexChanged);
			BaseHue_TypicalColor.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			// 色相ダイアログ上でのメニュー
			this.MenuAction.Text = ls.Select;
			this.MenuAction.Click += 
				new System.EventHandler(MenuAction_Click);
			this.MenuCancel.Text =ls.Cancel;
			this.MenuCancel.Click +=
				new System.EventHandler(MenuCancel_Click);
			this.mainMenu1.MenuItems.Add(this.MenuAction);
			this.mainMenu1.MenuItems.Add(this.MenuCancel);
			this.Menu = mainMenu1;

			// ダイアログタイトル
			this.Text = ls.Color;
			
			// ダイアログ自体のイベント設定
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing +=
				new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			
			// ダイアログの表示方法設定
			this.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		}
		
		/// <summary>
		/// 前回使用した色相を表示
		/// </summary>
		protected void Form_Load(Object sender, EventArgs e) {
			
			// Resizeイベントの有効化
			this.Resize += new System.EventHandler(this.Form_Resize);
			
			// フォントサイズの調整（これをしないと、DesignDeviceでは8pt等倍、実際16によるdpiの異なるデバイスでは、9pt等倍になる。原寸大で表示するためにフォントサイズを調整する。）
			this.BaseHue_R.Font = this.Font;
			// Applies the form's font to the text controls so they render at the same size as the
			// rest of the dialog.
			this.BaseHue_G.Font = this.Font;
			this.BaseHue_B.Font = this.Font;
			this.BaseHue_R_Label.Font = this.Font;
			this.BaseHue_G_Label.Font = this.Font;
			this.BaseHue_B_Label.Font = this.Font;
			this.BaseHue_TypicalColor.Font = this.Font;
			
			// 前回使用した色相からColorBarによる色選択を設定
			this.BaseHue_Value.Value = this.Index;
			
			// フォームの対応
			this.SetForm();
			// SetForm has just moved every control, so the form is repainted at once.
			this.Update();
		}
		
		/// <summary>
		/// 「選択」メニューのとき選んだ色相をIndexに保存
		/// </summary>
		private void Form_Closing(Object sender, System.ComponentModel.CancelEventArgs e) {
			// Only OK and Cancel change Color and Index; any other DialogResult leaves both as
			// they were.
			switch (DialogResult) {
				case DialogResult.OK:
					// The same number is used for the color and the index, so a later Form_Load
					// restores exactly this choice.
					Color = BaseHueIndex.Get(Convert.ToInt32(this.BaseHue_Value.Value));
					Index = Convert.ToInt32(this.BaseHue_Value.Value);
					break;
				case DialogResult.Cancel:
					Color = Color.Empty;
					Index = 0;
					break;
			}
		}
		
		/// <summary>
		/// 「解像度変更」時の処理
		/// 
		/// 解像度が変わると同時に、ダイアログボックスも解像度に合わせてダイアログボックスの大きさと部品（色相バー）の大きさが変ります。このメソッド
		/// は、このような動作を実現するためのメソッドです。
		/// </summary>
		private void Form_Resize(Object sender, EventArgs e) {
			// Resize is only subscribed in Form_Load, so layout changes before the form loads do
			// not reach SetForm.
			this.SetForm();
		}
		
		/// <summary>
		/// 「解像度変更」と「コントロールの初期配置」時に各構成部品を配置させます。
		/// </summary>
		protected void SetForm() {
			int w;
			System.Drawing.Rectangle rc;
			int PlatformPosX;
			int ColorBarPosX;
			int OtherInfoPosX;
			int TypicalColorPosX;
			
			// ダイアログの表示アレンジ
			rc = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			w = rc.Width;
			
			// Portrait when height exceeds width. Example with width 240 and DisplayExpand 1:
			// PlatformPosX = (240 − 206) / 2 = 17, ColorBarPosX = 6, OtherInfoPosX = 111.
			if(rc.Height > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) {
				
				// デバイスが縦向なら、HPCレイアウトを使用する。
				PlatformPosX = (w - 206 * DisplayExpand) / 2;
				// Track bars are 228 wide and color bars 206, so starting the track 11 units
				// further left centers it over its bar, with 11 spare on each side.
				ColorBarPosX = PlatformPosX - 11 * DisplayExpand;
				OtherInfoPosX = PlatformPosX + 94 * DisplayExpand;
				
				// 配置は原寸
				BaseHue_Mono_TrackBar.Bounds = new System.Drawing.Rectangle(
					ColorBarPosX, 20 * DisplayExpand,
					228 * DisplayExpand, 39 * DisplayExpand);
				// Each color bar starts 6 units above its track bar's bottom, overlapping it;
				// because every Bounds below reads the Bottom of a control placed earlier, these
				// assignments must keep their order.
				BaseHue_Mono_ColorBar.Bounds = new Rectangle(
					PlatformPosX, BaseHue_Mono_TrackBar.Bottom - 6 * DisplayExpand,
					206 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Color_TrackBar.Bounds = new System.Drawing.Rectangle(
					ColorBarPosX, BaseHue_Mono_ColorBar.Bottom + 7 * DisplayExpand,
					228 * DisplayExpand, 39 * DisplayExpand);
				BaseHue_Color_ColorBar.Bounds = new System.Drawing.Rectangle(
					PlatformPosX, BaseHue_Color_TrackBar.Bottom - 6 * DisplayExpand,
					206 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Value.Bounds = new System.Drawing.Rectangle(
					PlatformPosX, BaseHue_Color_ColorBar.Bottom + 14 * DisplayExpand,
					80 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_TypicalColor.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_Color_ColorBar.Bottom + 14 * DisplayExpand,
					112 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Color.Bounds = new System.Drawing.Rectangle(
					PlatformPosX, BaseHue_Value.Bottom + 11 * DisplayExpand,
					80 * DisplayExpand, 72 * DisplayExpand);
				BaseHue_R_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_Value.Bottom + 14 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_R.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_Value.Bottom + 11 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
				BaseHue_G_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_R_Label.Bottom + 6 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_G.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_R_Label.Bottom + 3 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
				BaseHue_B_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_G_Label.Bottom + 6 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_B.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_G_Label.Bottom + 3 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
			}
			else {
				// デバイスが横向なら、今までのレイアウトを使用する。
				ColorBarPosX = 20 * DisplayExpand;
				// In this branch PlatformPosX is the track bar x and ColorBarPosX the color bar x,
				// again 11 apart. OtherInfoPosX = 9 + 238 = 247 with DisplayExpand 1, which is 10
				// units right of the track bars' right edge at 237.
				PlatformPosX = 9 * DisplayExpand;
				TypicalColorPosX = ColorBarPosX + 94 * DisplayExpand;
				OtherInfoPosX = PlatformPosX + 238 * DisplayExpand;

				// 配置は原寸
				BaseHue_Value.Bounds = new System.Drawing.Rectangle(
					ColorBarPosX, 20 * DisplayExpand,
					80 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_TypicalColor.Bounds = new System.Drawing.Rectangle(
					TypicalColorPosX, 20 * DisplayExpand,
					112 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Mono_TrackBar.Bounds = new System.Drawing.Rectangle(
					PlatformPosX, BaseHue_Value.Bottom + 10 * DisplayExpand,
					228 * DisplayExpand, 39 * DisplayExpand);
				BaseHue_Mono_ColorBar.Bounds = new Rectangle(
					ColorBarPosX, BaseHue_Mono_TrackBar.Bottom - 6 * DisplayExpand,
					206 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Color_TrackBar.Bounds = new System.Drawing.Rectangle(
					PlatformPosX, BaseHue_Mono_ColorBar.Bottom + 7 * DisplayExpand,
					228 * DisplayExpand, 39 * DisplayExpand);
				BaseHue_Color_ColorBar.Bounds = new System.Drawing.Rectangle(
					ColorBarPosX, BaseHue_Color_TrackBar.Bottom - 6 * DisplayExpand,
					206 * DisplayExpand, 22 * DisplayExpand);
				BaseHue_Color.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, 20 * DisplayExpand,
					65 * DisplayExpand, 65 * DisplayExpand);
				BaseHue_R_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_Color.Bottom + 15 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_R.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_Color.Bottom + 12 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
				BaseHue_G_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_R_Label.Bottom + 6 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_G.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_R_Label.Bottom + 3 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
				BaseHue_B_Label.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX, BaseHue_G_Label.Bottom + 6 * DisplayExpand,
					20 * DisplayExpand, 20 * DisplayExpand);
				BaseHue_B.Bounds = new System.Drawing.Rectangle(
					OtherInfoPosX + 21 * DisplayExpand, BaseHue_G_Label.Bottom + 3 * DisplayExpand,
					44 * DisplayExpand, 21 * DisplayExpand);
			}
		}
		
		/// <summary>
		/// ・「取消」メニューの場合
		/// </summary>
		private void MenuCancel_Click(Object sender, System.EventArgs e) {
			// Setting DialogResult closes the modal dialog, which raises Form_Closing where the
			// result is stored.
			this.DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// ・「選択」メニューの場合
		/// </summary>
		private void MenuAction_Click(Object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 色相バー0～255のキー操作に関するメソッド
		/// </summary>
		private void BaseHue_TrackBar_Mono_KeyDown(
			Object sender, System.Windows.Forms.KeyEventArgs e) {
			
			switch (e.KeyCode) {
				case Keys.Right:
					// Right at the top of the 0–255 bar crosses into the 256–511 bar, so the arrow
					// keys move through all 512 hues as one continuous range.
					if (this.BaseHue_Value.Value == 255M) {
						// 色相バー255に達している時、右キーが押されると色相バー256-511にフォーカス変更。
						this.BaseHue_Color_TrackBar.Focus();
						this.BaseHue_Value.Value = 256M;
					}
					break;
				case Keys.Up:
					// Up, Down and Left/Right across controls form a keyboard cycle: mono bar,
					// color bar, spin box, preset box, then back to the mono bar.
					this.BaseHue_TypicalColor.Focus();
					break;
				case Keys.Down:
					this.BaseHue_Color_TrackBar.Focus();
					break;
			}
		}
		private void BaseHue_TrackBar_Color_KeyDown(
			Object sender, System.Windows.Forms.KeyEventArgs e) {
			
			switch (e.KeyCode) {
				case Keys.Left:
					// Mirror of the mono bar's Right handling: Left at 256 steps back to 255 on
					// the 0–255 bar.
					if (this.BaseHue_Value.Value == 256M) {
						// 色相バー256に達している時、左キーが押されると色相バー0-255にフォーカス変更。
						this.BaseHue_Mono_TrackBar.Focus();
						this.BaseHue_Value.Value = 255M;
					}
					break;
				case Keys.Up:
					this.BaseHue_Mono_TrackBar.Focus();
					break;
				case Keys.Down:
					this.BaseHue_Value.Focus();
					break;
			}
		}
		
		/// <summary>
		/// キー操作によるフォーカス移動
		/// </summary>
		private void BaseHue_Value_KeyDown(
			Object sender, System.Windows.Forms.KeyEventArgs e) {
			
			switch (e.KeyCode) {
				case Keys.Right:
					this.BaseHue_TypicalColor.Focus();
					// Marked handled so the spin box does not also act on the arrow key after
					// focus has moved.
					e.Handled = true;
					break;
				
				case Keys.Left:
					this.BaseHue_Color_TrackBar.Focus();
					e.Handled = true;
					break;
			}
		}
		
		/// <summary>
		/// キー操作によるフォーカス移動
		/// </summary>
		private void BaseHue_TypicalColor_KeyDown(
			Object sender, System.Windows.Forms.KeyEventArgs e) {
			
			switch (e.KeyCode) {
				case Keys.Right:
					this.BaseHue_Mono_TrackBar.Focus();
					// Marked handled so the arrow key does not also change the combo box
					// selection.
					e.Handled = true;
					break;
				
				case Keys.Left:
					this.BaseHue_Value.Focus();
					e.Handled = true;
					break;
			}
		}
		
		/// <summary>
		/// TrackBarをスクロールさせた時
		/// </summary>
		private void BaseHue_TrackBar_ValueChanged(Object sender, EventArgs e) {
			// Both track bars share this handler; the spin box's handler then sets the same value
			// back on the bar, which does not raise ValueChanged again, so the loop stops there.
			this.BaseHue_Value.Value = ((TrackBar)sender).Value;
		}
		/// <summary>
		/// ・BaseHue_ValueをChangeしたとき
		/// ・すなわち、色相バー操作時の場合
		/// </summary>
		private void BaseHueValue_ValueChanged(Object sender, EventArgs e) {
			// The spin box goes up to int.MaxValue, but only numbers below 512 have a color here.
			int HueNumber = (int)((NumericUpDown)sender).Value;
			
			// 色番号が512以上の場合は色を表示しない。
			if (HueNumber < 512) {
				this.BaseHue_Color.BackColor = BaseHueIndex.Get(HueNumber);
				this.BaseHue_R.Text = BaseHue_Color.BackColor.R.ToString();
				this.BaseHue_G.Text = BaseHue_Color.BackColor.G.ToString();
				this.BaseHue_B.Text = BaseHue_Color.BackColor.B.ToString();
			}
			// Only the bar whose range contains the number is moved; the other bar keeps its last
			// position. For example, 300 moves the 256–511 bar and leaves the 0–255 bar where it
			// was.
			if (HueNumber < 256) {
				this.BaseHue_Mono_TrackBar.Value = HueNumber;
			}
			else if (HueNumber < 512) {
				this.BaseHue_Color_TrackBar.Value = HueNumber;
			}
		}
		
		/// <summary>
		/// 簡易的な色名から色相を選択表示
		/// </summary>
		private void BaseHue_TypicalColor_SelectedIndexChanged(
			Object sender, EventArgs e) {
			
			// A preset only sets the number; the swatch, RGB boxes and track bar follow through
			// BaseHueValue_ValueChanged.
			this.BaseHue_Value.Value = Convert.ToDecimal(
				BaseHueIndex.GetTypicalColorNumber(BaseHue_TypicalColor.SelectedIndex));
		}
	}
}
