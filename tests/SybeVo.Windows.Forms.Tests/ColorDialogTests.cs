/*
 * Checks the color dialogs from the outside: which type each factory returns per platform, and
 * that each dialog fills the screen's working area. Also checks that picking a palette cell, a
 * named color or keyboard moves ends the dialog with the matching Color. Every dialog runs through
 * Dialogs.Run, so assertions inside the steps surface after it closes, and a dialog the steps
 * leave open ends with Abort.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SybeVo.Windows.Forms.Tests
{
    public class ColorDialogTests
    {
        [Fact]
        public void FactoriesGiveTheSmartphoneDialogsOnlyOnSmartphone()
        {
            Dialogs.Platform("SmartPhone");
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            using (BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog())
            {
                // GetType equality, not assignability, so the Smartphone factory must return the
                // base ColorDialog itself.
                Assert.Equal(typeof(ColorDialog), cd.GetType());
                Assert.IsType<BaseHueDialogSP>(bhd);
            }
            Dialogs.Platform("PocketPC");
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            using (BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog())
            {
                Assert.IsType<ColorDialogPPC>(cd);
                Assert.IsType<BaseHueDialogPPC>(bhd);
            }
        }

        [Fact]
        public void DialogsCoverTheScreensWorkingAreaFromItsTopLeft()
        {
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            foreach (string platform in new[] { "PocketPC", "SmartPhone" })
            {
                Dialogs.Platform(platform);
                // Both dialogs are made before the loop body, and each is disposed in turn by its
                // own using.
                foreach (Form dialog in new Form[] { ColorDialogFactory.MakeColorDialog(), BaseHueDialogFactory.MakeColorDialog() })
                {
                    using (dialog)
                    {
                        Rectangle shown = Rectangle.Empty;
                        // The step only records the bounds while the dialog is shown and leaves it
                        // open, so Run ends it with Abort and the result goes unchecked.
                        Dialogs.Run(dialog, () => shown = dialog.Bounds);
                        Assert.Equal(screen.Location, shown.Location);
                        Assert.True(shown.Contains(screen), dialog.GetType().Name + " " + shown);
                    }
                }
            }
        }

        [Fact]
        public void PaletteSwatchClickReturnsItsColorAndCancelReturnsEmpty()
        {
            Dialogs.Platform("SmartPhone");
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            {
                Assert.Equal("Color", cd.Text);
                Assert.Equal("Select", cd.Menu.MenuItems[0].Text);
                Assert.Equal(DialogResult.OK, Dialogs.Run(cd, () => Dialogs.Click(Dialogs.Cells(cd)[9])));
                // Color equality compares names too, so the dialog must return the named
                // Color.Yellow, not merely its ARGB value.
                Assert.Equal(Color.Yellow, cd.Color);
            }
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            {
                // Made while the platform is still SmartPhone; the second menu item cancels and
                // leaves Color empty.
                Assert.Equal(DialogResult.Cancel, Dialogs.Run(cd, () => cd.Menu.MenuItems[1].PerformClick()));
                Assert.Equal(Color.Empty, cd.Color);
            }
        }

        [Fact]
        public void NamedColorSetsRgbAndSelectReturnsIt()
        {
            Dialogs.Platform("PocketPC");
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            {
                DialogResult result = Dialogs.Run(cd, () =>
                {
                    ComboBox names = Dialogs.All<ComboBox>(cd)[0];
                    // Index 6 is Teal, as in LoadString's field order counted from Black, so the
                    // name list follows that order.
                    Assert.Equal("Teal", names.Items[6]);
                    names.SelectedIndex = 6;
                    var rgb = Dialogs.All<NumericUpDown>(cd);
                    Assert.Equal(new decimal[] { 0, 130, 132 }, new[] { rgb[0].Value, rgb[1].Value, rgb[2].Value });
                    cd.Menu.MenuItems[0].PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                // Compared through ToArgb, so a color made from the three values passes without
                // its name.
                Assert.Equal(Color.FromArgb(0, 130, 132).ToArgb(), cd.Color.ToArgb());
            }
        }

        [Fact]
        public void PocketPCPaletteKeysMoveTheFocusAndReturnSelects()
        {
            Dialogs.Platform("PocketPC");
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            {
                Assert.Equal(DialogResult.OK, Dialogs.Run(cd, () => Dialogs.Keys(cd, Keys.Right, Keys.Right, Keys.Down, Keys.Return)));
                Assert.Equal(Color.FromArgb(128, 255, 0).ToArgb(), cd.Color.ToArgb());
            }
            using (ColorDialog cd = ColorDialogFactory.MakeColorDialog())
            {
                DialogResult result = Dialogs.Run(cd, () =>
                {
                    Dialogs.Keys(cd, Keys.Left);
                    // Left from where the palette starts leaves it for the third box; Right then
                    // returns to a cell whose color Return selects.
                    Assert.True(Dialogs.All<NumericUpDown>(cd)[2].ContainsFocus);
                    Dialogs.Keys(cd, Keys.Right, Keys.Return);
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), cd.Color.ToArgb());
            }
        }
    }
}
