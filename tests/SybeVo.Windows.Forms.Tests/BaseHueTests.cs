/*
 * Checks how BaseHue turns numbers into colors and typical colors into numbers, then drives the
 * BaseHue dialogs through Dialogs.Run. Run shows each dialog modally, plays the steps once it is
 * shown and rethrows a failed assertion after it closes. Each dialog test sets the platform before
 * calling the factory, which picks the dialog type by it. Each ends with the first menu item,
 * expecting OK with Index and Color matching BaseHue.Get.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SybeVo.Windows.Forms.Tests
{
    public class BaseHueTests
    {
        private readonly BaseHue baseHue = new BaseHue();

        [Fact]
        public void NumbersRunFromBlackToWhiteThenRoundTheHueCircle()
        {
            Assert.Equal(Color.FromArgb(0, 0, 0), baseHue.Get(0));
            Assert.Equal(Color.FromArgb(128, 128, 128), baseHue.Get(128));
            Assert.Equal(Color.FromArgb(255, 255, 255), baseHue.Get(255));
            Assert.Equal(Color.FromArgb(255, 0, 0), baseHue.Get(256));
            // 341 gives h = 85 × 6 = 510, sector 1 with up 254, so red falls to 255 − 254 = 1.
            Assert.Equal(Color.FromArgb(1, 255, 0), baseHue.Get(341));
            Assert.Equal(Color.FromArgb(0, 255, 255), baseHue.Get(384));
            Assert.Equal(Color.FromArgb(2, 0, 255), baseHue.Get(427));
            // 511 gives h = 1530, sector 5 with up 250, so blue is 255 − 250 = 5, just short of
            // pure red.
            Assert.Equal(Color.FromArgb(255, 0, 5), baseHue.Get(511));
            Assert.Equal(Color.Empty, baseHue.Get(-1));
            Assert.Equal(Color.Empty, baseHue.Get(512));
        }

        [Fact]
        public void TypicalColorsSitOnTheMonoBarWhenGrayElseAtTheirHue()
        {
            Assert.Equal(256, baseHue.GetTypicalColorNumber(0));	// DarkRed
            // Green's hue 120 gives round(120 × 256 / 360) = round(85.3) = 85, and 256 + 85 = 341.
            Assert.Equal(341, baseHue.GetTypicalColorNumber(1));	// Green
            // A gray returns its largest channel, here 198.
            Assert.Equal(198, baseHue.GetTypicalColorNumber(6));	// GrayQuarter
            Assert.Equal(132, baseHue.GetTypicalColorNumber(7));	// GrayHalf
            Assert.Equal(384, baseHue.GetTypicalColorNumber(13));	// Turquoise
        }

        [Fact]
        public void PocketPCDialogReturnsTheTypedNumbersColorAndIndex()
        {
            Dialogs.Platform("PocketPC");
            using (BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog())
            {
                DialogResult result = Dialogs.Run(bhd, () =>
                {
                    Dialogs.All<NumericUpDown>(bhd)[0].Value = 300;
                    bhd.Menu.MenuItems[0].PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(300, bhd.Index);
                Assert.Equal(baseHue.Get(300), bhd.Color);
            }
        }

        [Fact]
        public void SmartphoneNumberListReturnsTheNumberItShowsAndItsColor()
        {
            Dialogs.Platform("SmartPhone");
            using (BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog())
            {
                DialogResult result = Dialogs.Run(bhd, () =>
                {
                    List<ComboBox> lists = Dialogs.All<ComboBox>(bhd);
                    // Picking Green puts the number list at 341, so the typed 5 steps on from
                    // there to 500 instead of from the start of the list.
                    lists.Find(box => box.Items.Count == 14).SelectedIndex = 1;	// Green, 341
                    ComboBox numbers = lists.Find(box => box.Items.Count == 512);
                    // Dialogs.Type sends to the focused control, so the number list needs the
                    // focus.
                    numbers.Focus();
                    Dialogs.Type(bhd, "5x");	// 5 moves on to the next number that starts with it
                    Assert.Equal("500", numbers.Text);
                    bhd.Menu.MenuItems[0].PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(500, bhd.Index);
                Assert.Equal(baseHue.Get(500), bhd.Color);
            }
        }

        [Fact]
        public void SmartphoneDialogOpensAtTheIndexHandedIn()
        {
            Dialogs.Platform("SmartPhone");
            using (BaseHueDialog bhd = BaseHueDialogFactory.MakeColorDialog())
            {
                // Set before Run, so the dialog must open already showing 300.
                bhd.Index = 300;
                DialogResult result = Dialogs.Run(bhd, () =>
                {
                    Assert.Equal("300", Dialogs.All<ComboBox>(bhd).Find(box => box.Items.Count == 512).Text);
                    // The first Panel shows the color of the chosen number.
                    Assert.Equal(baseHue.Get(300), Dialogs.All<Panel>(bhd)[0].BackColor);
                    bhd.Menu.MenuItems[0].PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(300, bhd.Index);
                Assert.Equal(baseHue.Get(300), bhd.Color);
            }
        }
    }
}
