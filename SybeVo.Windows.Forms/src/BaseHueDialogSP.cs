/*
 * Lets the user pick a hue number from 0 to 511 on a select-only list of numbers, or from a list
 * of named colors, and shows the matching color in a panel swatch. Picking a named color sets the
 * number list's index through BaseHueIndex.GetTypicalColorNumber, and that raises the number
 * list's handler, which colors the swatch with BaseHueIndex.Get. Form_Load lays out the controls,
 * subscribes Resize and then restores the earlier Index as the list text. On closing, OK copies
 * the swatch color and the number into Color and Index, and Cancel sets Color.Empty and 0.
 */
using System;
using System.Windows.Forms;		
using System.Drawing;			// Font
using System.Resources;			// ResourceManager

using System.Globalization;		// CultureInfo

using SybeVo.WMDevice.ColorDialog;

namespace SybeVo.Windows.Forms {
	/// <summary>
	/// 色相を選ぶ
	/// </summary>
	public class BaseHueDialogSP : BaseHueDialog {
		// コンポーネントデザイナ変数
		private System.Windows.Forms.PictureBox BaseHue_Mono_ColorBar;
		/// <summary>
		/// The bar images are picked by DisplayExpand: 2 selects the 412x44 resources and any other
		/// value the 206x22 ones. SetForm sizes both bars from the screen width, not from the image
		/// size.
		/// </summary>
		private System.Windows.Forms.PictureBox BaseHue_Color_ColorBar;
		private System.Windows.Forms.ComboBox BaseHue_TypicalColor;
		/// <summary>
		/// Holds the numbers 0 to 511 as items, in order, so the selected index equals the hue
		/// number.
		/// </summary>
		private System.Windows.Forms.ComboBox BaseHue_Value;
		/// <summary>
		/// Its BackColor is the swatch, and Form_Closing reads it as the chosen color on OK.
		/// </summary>
		private System.Windows.Forms.Panel SampleColor;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MenuCancel;
		private System.Windows.Forms.MenuItem MenuAction;
		
		// コンストラクタ
		public BaseHueDialogSP() {
			culture = CultureInfo.CurrentCulture;
			resMan = new ResourceManager(
				"ColorDialog.ColorDialog2",
				this.GetType().Assembly);

			PlatformInfo.Platform platform = PlatformInfo.GetPlatform();
			ls = new LoadString(platform,
				PlatformInfo.GetPlatformEdition(platform));

			// InitializeComponent reads resMan for the bar images and ls for all texts, so both
			// are set first.
			InitializeComponent();
		}

		private void InitializeComponent() {
			BaseHue_TypicalColor = new System.Windows.Forms.ComboBox();
			BaseHue_Mono_ColorBar = new System.Windows.Forms.PictureBox();
			BaseHue_Color_ColorBar = new System.Windows.Forms.PictureBox();
			BaseHue_Value = new System.Windows.Forms.ComboBox();
			SampleColor = new System.Windows.Forms.Panel();
			mainMenu1 = new System.Windows.Forms.MainMenu();
			MenuCancel = new System.Windows.Forms.MenuItem();
			MenuAction = new System.Windows.Forms.MenuItem();

			BaseHue_Mono_ColorBar.Parent = this;
			BaseHue_Color_ColorBar.Parent = this;
			BaseHue_Value.Parent = this;
			BaseHue_TypicalColor.Parent = this;
			SampleColor.Parent = this;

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
			BaseHue_TypicalColor.SelectedIndexChanged +=
				new System.EventHandler(BaseHue_TypicalColor_SelectedIndexChanged);
			BaseHue_TypicalColor.Font = new Font(
				FontFamily.GenericSansSerif, 9, FontStyle.Regular);

			for (int i = 0; i < 512; i++) {
				this.BaseHue_Value.Items.Add(i);
			}
			this.BaseHue_Value.DropDownStyle = ComboBoxStyle.DropDownList;
			this.BaseHue_Value.SelectedIndexChanged +=
				new System.EventHandler(BaseHue_Value_SelectedIndexChanged);
			this.BaseHue_Value.Font = new Font(
				FontFamily.GenericSansSerif, 9, FontStyle.Regular);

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
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
		}

		/// <summary>
		/// 前回使用した色相を表示
		/// </summary>
		private void Form_Load(Object sender, EventArgs e) {

			// Resizeイベントの有効化
			this.Resize += new System.EventHandler(this.Form_Resize);
			
			// フォントサイズの調整（これをしないと、DesignDeviceでは8pt等倍、実際16によるdpiの異なるデバイスでは、9pt等倍になる。原寸大で表示するためにフォントサイズを調整する。）
			this.BaseHue_TypicalColor.Font = this.Font;
			this.BaseHue_Value.Font = this.Font;
			
			// フォームの対応
			this.SetForm();
			this.Update();

			// Setting 1 then 0 forces SelectedIndexChanged, which paints the swatch even when the
			// index handed in is 0.
			this.BaseHue_Value.SelectedIndex = 1;
			this.BaseHue_Value.SelectedIndex = 0;

			// 前回使用した色相からCombBoxによる色選択を設定
			this.BaseHue_Value.Text = this.Index.ToString();
			this.BaseHue_TypicalColor.Focus();
		}
		
		/// <summary>
		/// 「選択」メニューのとき選んだ色相をIndexに保存
		/// </summary>
		private void Form_Closing(Object sender, System.ComponentModel.CancelEventArgs e) {
			switch (DialogResult) {
				case DialogResult.OK:
					// The list is select-only, so Text is always one of its numbers and the
					// swatch shows that number's color.
					Color = this.SampleColor.BackColor;
					// The number is parsed back from the list text, not taken from SelectedIndex.
					Index = Convert.ToInt32(this.BaseHue_Value.Text);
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
		/// 解像度が変わると同時に、ダイアログボックスも解像度に合わせてダイアログボックスの大きさと部品（色相セレクトリスト）の大きさが変ります。このメソッド
		/// は、このような動作を実現するためのメソッドです。
		/// </summary>
		private void Form_Resize(Object sender, System.EventArgs e) {
			// Resize is subscribed only in Form_Load, so this runs only after the first layout.
			SetForm();
		}

		/// <summary>
		/// 「解像度変更」と「コントロールの初期配置」時に各構成部品を配置させます。
		/// </summary>
		private void SetForm() {
			int w;
			System.Drawing.Rectangle rc;

			// ダイアログの表示アレンジ
			rc = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			// Each control spans w - 20, leaving 10 pixels on each side. For example, a
			// 240-pixel-wide screen gives 220-pixel-wide controls.
			w = rc.Width;

			// Both branches produce the same layout: full-width controls with a 10-pixel margin on
			// each side, stacked top to bottom.
			if(rc.Height > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) {
				
				// デバイスが縦向なら、HPCレイアウトを使用する。
				this.BaseHue_Mono_ColorBar.Bounds = new System.Drawing.Rectangle(
					10, 20, w - 20, 20);
				// The color bar starts at the mono bar's bottom with no gap, so the two 20-pixel
				// bars form one strip from y 20 to y 60.
				this.BaseHue_Color_ColorBar.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_Mono_ColorBar.Bounds.Bottom, w - 20, 20);
				this.BaseHue_TypicalColor.Bounds = new System.Drawing.Rectangle(
					10,	this.BaseHue_Color_ColorBar.Bounds.Bottom + 10, w - 20, 24);
				// The rows below are each 24 tall with 10-pixel gaps: the named colors at y 70,
				// the number list at y 104 and the swatch at y 138, ending at y 162.
				this.BaseHue_Value.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_TypicalColor.Bounds.Bottom + 10, w - 20, 24);
				this.SampleColor.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_Value.Bounds.Bottom + 10, w - 20, 24);
			}
			else {
				// デバイスが横向なら、今までのレイアウトを使用する。
				this.BaseHue_Mono_ColorBar.Bounds = new System.Drawing.Rectangle(
					10, 20, w - 20, 20);
				this.BaseHue_Color_ColorBar.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_Mono_ColorBar.Bounds.Bottom, w - 20, 20);
				this.BaseHue_TypicalColor.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_Color_ColorBar.Bounds.Bottom + 10, w - 20, 24);
				this.BaseHue_Value.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_TypicalColor.Bounds.Bottom + 10, w - 20, 24);
				this.SampleColor.Bounds = new System.Drawing.Rectangle(
					10, this.BaseHue_Value.Bounds.Bottom + 10, w - 20, 24);
			}
		}
		
		/// <summary>
		/// ・「取消」メニューの場合
		/// </summary>
		private void MenuCancel_Click(Object sender, System.EventArgs e) {
			// Setting DialogResult on a modal form closes it, which raises Closing and so runs
			// Form_Closing with this result.
			this.DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// ・「選択」メニューの場合
		/// </summary>
		private void MenuAction_Click(Object sender, System.EventArgs e) {
			// OK makes Form_Closing store the swatch color and the listed number.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ・色相セレクトリストをSelectedIndexChangedした時
		/// </summary>
		private void BaseHue_Value_SelectedIndexChanged(Object sender, EventArgs e) {
			// 数字が選ばれた場合
			this.SampleColor.BackColor = BaseHueIndex.Get(Convert.ToInt32(BaseHue_Value.Text));
		}

		/// <summary>
		/// ・簡易的な色名から色相を選択表示
		/// </summary>
		private void BaseHue_TypicalColor_SelectedIndexChanged(Object sender, EventArgs e) {
			// Setting SelectedIndex raises BaseHue_Value_SelectedIndexChanged; index and number
			// agree because the list holds 0 to 511 in order.
			this.BaseHue_Value.SelectedIndex =
				BaseHueIndex.GetTypicalColorNumber(BaseHue_TypicalColor.SelectedIndex);
		}
	}
}
