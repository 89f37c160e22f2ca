/*
 * Opens one of two color-picking dialogs from the menu and shows the picked color in a sample
 * panel, with its red, green and blue bytes in read-only text boxes. Each dialog comes from a
 * factory, is shown modally, is read only on OK and is then disposed. The base-hue dialog also
 * passes an index both ways: it is seeded from the BaseHueIndex box and its result is written
 * back.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using System;
using SybeVo.Windows.Forms;
namespace ColorDialogRunner2 {
/// <summary>
/// Summary description for ColorDialogRunner2.
/// </summary>
public class  ColorDialogRunner2 : System.Windows.Forms.Form {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private MainMenu mainMenu1;
    private Label label4;
    private TextBox BaseHueIndex;
    private Panel SampleColor;
    private Label Label1;
    private TextBox Color_R;
    private Label label2;
    private TextBox Color_G;
    private Label label3;
    private TextBox Color_B;
    private MenuItem menuItem1;
    private MenuItem menuItem2;
    private MenuItem Menu_ColorDialog;
    private MenuItem Menu_BaseHueDialog;

    public ColorDialogRunner2() {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    private void menuItem1_Click(object sender, EventArgs e) {
         Close();
    }

    private void Menu_ColorDialog_Click(object sender, EventArgs e) {
        SybeVo.Windows.Forms.ColorDialog cd = ColorDialogFactory.MakeColorDialog();
        if ( cd.ShowDialog() == DialogResult.OK ) {
            MessageBox.Show("Selected!");
            // SampleColor holds the picked color and the three boxes are read back from it, so a
            // pick of (255, 128, 0) shows "255", "128" and "0".
            SampleColor.BackColor = cd.Color;
            Color_R.Text = SampleColor.BackColor.R.ToString();
            Color_G.Text = SampleColor.BackColor.G.ToString();
            Color_B.Text = SampleColor.BackColor.B.ToString();
        }
        // Runs after both OK and cancel, but is skipped if ShowDialog throws.
        cd.Dispose();
    }

    private void Menu_BaseHueDialog_Click(object sender, EventArgs e) {
        BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog();
        // The box starts at "0" and is read-only, so only this handler changes it; non-numeric
        // text would throw FormatException here.
        bhd.Index = Convert.ToInt32(BaseHueIndex.Text);
        if ( bhd.ShowDialog() == DialogResult.OK ) {
            MessageBox.Show("Selected!");
            SampleColor.BackColor = bhd.Color;
            BaseHueIndex.Text = bhd.Index.ToString();
            Color_R.Text = SampleColor.BackColor.R.ToString();
            Color_G.Text = SampleColor.BackColor.G.ToString();
            Color_B.Text = SampleColor.BackColor.B.ToString();
        }
        bhd.Dispose();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // Child components are released only on an explicit Dispose, not from the finalizer.
        if( disposing ) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label4 = new System.Windows.Forms.Label();
            this.BaseHueIndex = new System.Windows.Forms.TextBox();
            this.SampleColor = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.Color_R = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Color_G = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Color_B = new System.Windows.Forms.TextBox();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.Menu_ColorDialog = new System.Windows.Forms.MenuItem();
            this.Menu_BaseHueDialog = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(26, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 22);
            this.label4.Text = "BaseHue Index";
            // 
            // BaseHueIndex
            // 
            this.BaseHueIndex.Location = new System.Drawing.Point(126, 100);
            this.BaseHueIndex.Name = "BaseHueIndex";
            this.BaseHueIndex.ReadOnly = true;
            this.BaseHueIndex.Size = new System.Drawing.Size(47, 21);
            this.BaseHueIndex.TabIndex = 10;
            this.BaseHueIndex.Text = "0";
            // 
            // SampleColor
            // 
            this.SampleColor.BackColor = System.Drawing.SystemColors.WindowText;
            this.SampleColor.Location = new System.Drawing.Point(3, 13);
            this.SampleColor.Name = "SampleColor";
            this.SampleColor.Size = new System.Drawing.Size(77, 82);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(95, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(25, 22);
            this.Label1.Text = "R";
            // 
            // Color_R
            // 
            this.Color_R.Location = new System.Drawing.Point(126, 11);
            this.Color_R.Name = "Color_R";
            this.Color_R.ReadOnly = true;
            this.Color_R.Size = new System.Drawing.Size(47, 21);
            this.Color_R.TabIndex = 13;
            this.Color_R.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(95, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 22);
            this.label2.Text = "G";
            // 
            // Color_G
            // 
            this.Color_G.Location = new System.Drawing.Point(126, 41);
            this.Color_G.Name = "Color_G";
            this.Color_G.ReadOnly = true;
            this.Color_G.Size = new System.Drawing.Size(47, 21);
            this.Color_G.TabIndex = 15;
            this.Color_G.Text = "0";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(95, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 22);
            this.label3.Text = "B";
            // 
            // Color_B
            // 
            this.Color_B.Location = new System.Drawing.Point(126, 71);
            this.Color_B.Name = "Color_B";
            this.Color_B.ReadOnly = true;
            this.Color_B.Size = new System.Drawing.Size(47, 21);
            this.Color_B.TabIndex = 17;
            this.Color_B.Text = "0";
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
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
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
            this.Name = "Form1";
            this.Text = "ColorDialogRunner2";
            this.ResumeLayout(false);

    }
    #endregion
    }
}
