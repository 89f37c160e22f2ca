/*
 * A test form whose menu opens two color-picking dialogs and shows the chosen color in a panel,
 * with its red, green and blue values in read-only text boxes. The base hue dialog also carries an
 * index: the box's current text seeds the dialog, and after OK the box is overwritten with the
 * dialog's index. Each handler makes a new dialog and disposes it whether or not the user
 * confirmed.
 */
namespace ColorDialogRunner {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ColorDialogRunner : System.Windows.Forms.Form {
        private System.Windows.Forms.Panel SampleColor;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox Color_R;
        private System.Windows.Forms.TextBox Color_G;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Color_B;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem Menu_ColorDialog;
        private System.Windows.Forms.MenuItem Menu_BaseHueDialog;
        private System.Windows.Forms.TextBox BaseHueIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MainMenu mainMenu1;
        public ColorDialogRunner() {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.Menu_ColorDialog = new System.Windows.Forms.MenuItem();
            this.Menu_BaseHueDialog = new System.Windows.Forms.MenuItem();
            this.SampleColor = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.Color_R = new System.Windows.Forms.TextBox();
            this.Color_G = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Color_B = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BaseHueIndex = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Exit";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.Menu_ColorDialog);
            this.menuItem2.MenuItems.Add(this.Menu_BaseHueDialog);
            this.menuItem2.Text = "Menu";
            // 
            // Menu_ColorDialog
            // 
            this.Menu_ColorDialog.Text = "ColorDialog";
            this.Menu_ColorDialog.Click += new System.EventHandler(this.Menu_ColorDialog_Click);
            // 
            // Menu_BaseHueDialog
            // 
            this.Menu_BaseHueDialog.Text = "BaseHueDialog";
            this.Menu_BaseHueDialog.Click += new System.EventHandler(this.Menu_BaseHueDialog_Click);
            // 
            // SampleColor
            // 
            this.SampleColor.BackColor = System.Drawing.SystemColors.WindowText;
            this.SampleColor.Location = new System.Drawing.Point(3, 13);
            this.SampleColor.Size = new System.Drawing.Size(77, 82);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(95, 13);
            this.Label1.Size = new System.Drawing.Size(25, 22);
            this.Label1.Text = "R";
            // 
            // Color_R
            // 
            this.Color_R.Location = new System.Drawing.Point(126, 11);
            this.Color_R.ReadOnly = true;
            this.Color_R.Size = new System.Drawing.Size(47, 24);
            this.Color_R.Text = "0";
            // 
            // Color_G
            // 
            this.Color_G.Location = new System.Drawing.Point(126, 41);
            this.Color_G.ReadOnly = true;
            this.Color_G.Size = new System.Drawing.Size(47, 24);
            this.Color_G.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(95, 43);
            this.label2.Size = new System.Drawing.Size(25, 22);
            this.label2.Text = "G";
            // 
            // Color_B
            // 
            this.Color_B.Location = new System.Drawing.Point(126, 71);
            this.Color_B.ReadOnly = true;
            this.Color_B.Size = new System.Drawing.Size(47, 24);
            this.Color_B.Text = "0";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(95, 73);
            this.label3.Size = new System.Drawing.Size(25, 22);
            this.label3.Text = "B";
            // 
            // BaseHueIndex
            // 
            this.BaseHueIndex.Location = new System.Drawing.Point(126, 100);
            this.BaseHueIndex.ReadOnly = true;
            this.BaseHueIndex.Size = new System.Drawing.Size(47, 24);
            this.BaseHueIndex.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 103);
            this.label4.Size = new System.Drawing.Size(114, 22);
            this.label4.Text = "BaseHue Index";
            // 
            // ColorDialogRunner
            // 
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BaseHueIndex);
            this.Controls.Add(this.SampleColor);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Color_R);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Color_G);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Color_B);
            this.Menu = this.mainMenu1;
            this.Text = "ColorDialogRunner";

        }
        #endregion

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main() {
            // Run blocks until this form closes, so closing it from the Exit item ends the
            // program.
            Application.Run(new ColorDialogRunner());
        }

        /// <summary>
        /// Closing the main form ends the message loop started in Main.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void Menu_ColorDialog_Click(object sender, System.EventArgs e) {
            SybeVo.Windows.Forms.ColorDialog ColorDialog1 = SybeVo.Windows.Forms.ColorDialogFactory.MakeColorDialog();
            if ( ColorDialog1.ShowDialog() == DialogResult.OK ) {
                MessageBox.Show( "Selected!" );
                // The three text boxes read back from the panel's BackColor, so they always match
                // the color being shown.
                SampleColor.BackColor = ColorDialog1.Color;
                Color_R.Text = SampleColor.BackColor.R.ToString();
                Color_G.Text = SampleColor.BackColor.G.ToString();
                Color_B.Text = SampleColor.BackColor.B.ToString();
            }
            // Reached on OK and on cancel alike, so each dialog is disposed once per click.
            ColorDialog1.Dispose();
        }

        private void Menu_BaseHueDialog_Click(object sender, System.EventArgs e) {
            SybeVo.Windows.Forms.BaseHueDialog BaseHueDialog1 = SybeVo.Windows.Forms.BaseHueDialogFactory.MakeColorDialog();
            // The box starts at "0" and is written only with an integer's ToString, so the parse
            // receives digits; the first open starts at index 0.
            BaseHueDialog1.Index = Convert.ToInt32( BaseHueIndex.Text );
            if ( BaseHueDialog1.ShowDialog() == DialogResult.OK ) {
                MessageBox.Show( "Selected!" );
                SampleColor.BackColor = BaseHueDialog1.Color;
                // Storing the returned index lets the next open start from the last chosen hue.
                BaseHueIndex.Text = BaseHueDialog1.Index.ToString();
                Color_R.Text = SampleColor.BackColor.R.ToString();
                Color_G.Text = SampleColor.BackColor.G.ToString();
                Color_B.Text = SampleColor.BackColor.B.ToString();
            }
            BaseHueDialog1.Dispose();
        }
    }
}
