using System;
using System.Drawing;

using SybeVo.Windows.Forms.Palette;

namespace SybeVo.Windows.Forms {
	/// <summary>
	/// 色相番号と色の対応
	/// 
	/// The numbers are those of BaseHueDialogPPC's two bars: 0 to 255 on the mono bar, gray from
	/// black to white; 256 to 511 on the color bar, the hue circle at full saturation and
	/// brightness from red at 256 through yellow, green, cyan, blue and magenta back toward red.
	/// </summary>
	public class BaseHue {
		/// <summary>
		/// The color of a hue number; a number outside 0 to 511 gives Color.Empty.
		/// </summary>
		public Color Get(int number) {
			if (number < 0 || number > 511) {
				return Color.Empty;
			}
			if (number < 256) {
				return Color.FromArgb(number, number, number);
			}
			// Six sectors of the hue circle, each 256/6 numbers long; up rises from 0 toward 255
			// within a sector and down falls from 255.
			int h = (number - 256) * 6;
			int up = h % 256;
			int down = 255 - up;
			switch (h / 256) {
				case 0:  return Color.FromArgb(255, up, 0);
				case 1:  return Color.FromArgb(down, 255, 0);
				case 2:  return Color.FromArgb(0, 255, up);
				case 3:  return Color.FromArgb(0, down, 255);
				case 4:  return Color.FromArgb(up, 0, 255);
				default: return Color.FromArgb(255, 0, down);
			}
		}

		/// <summary>
		/// The hue number of the index-th entry of the dialogs' BaseHue_TypicalColor list, the
		/// colors of ColorCode.Selection[1] to [14]: a gray (saturation under one half) at its
		/// brightness on the mono bar, any other color at its hue on the color bar.
		/// </summary>
		public int GetTypicalColorNumber(int index) {
			Color c = ColorCode.GetInstance().Selection[index + 1];
			int max = Math.Max(c.R, Math.Max(c.G, c.B));
			int min = Math.Min(c.R, Math.Min(c.G, c.B));
			if ((max - min) * 2 < max) {
				return max;
			}
			return 256 + (int)Math.Round(c.GetHue() * 256 / 360) % 256;
		}
	}
}
