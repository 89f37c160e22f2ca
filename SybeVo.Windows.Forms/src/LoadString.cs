/*
 * Fills one public string field per key of the ColorDialog.ColorDialog resources in the assembly
 * holding LoadString, all at construction, each field taking the value stored under its own name.
 * The ResourceManager lives only inside the constructor, so every instance looks all the texts up
 * anew. A key with no value in any culture leaves its field null, since GetString returns null for
 * it.
 */
using System.Resources;

using SybeVo.WMDevice.ColorDialog;

namespace SybeVo.Windows.Forms
{
	/// <summary>
	/// The dialogs' texts, read from the string resource ColorDialog.ColorDialog for the current
	/// UI culture.
	/// </summary>
	internal class LoadString
	{
		/// <summary>
		/// The tests expect the dialog title to read Color and the first menu item to read Select,
		/// the same as these keys.
		/// </summary>
		public string Color;
		public string Select;
		public string Cancel;
		public string R;
		public string G;
		public string B;

		// The names of ColorCode.Selection's sixteen colors, in that order.
		public string Black;
		public string DarkRed;
		public string Green;
		public string DarkYellow;
		public string DarkBlue;
		public string Violet;
		public string Teal;
		public string GrayQuarter;
		public string GrayHalf;
		public string Red;
		public string BrightGreen;
		public string Yellow;
		public string Blue;
		public string Pink;
		public string Turquoise;
		public string White;

		public LoadString(PlatformInfo.Platform platform, PlatformInfo.OSEdition edition)
		{
			ResourceManager resMan = new ResourceManager("ColorDialog.ColorDialog", typeof(LoadString).Assembly);
			Color = resMan.GetString("Color");
			Select = resMan.GetString("Select");
			Cancel = resMan.GetString("Cancel");
			R = resMan.GetString("R");
			G = resMan.GetString("G");
			B = resMan.GetString("B");
			Black = resMan.GetString("Black");
			DarkRed = resMan.GetString("DarkRed");
			Green = resMan.GetString("Green");
			DarkYellow = resMan.GetString("DarkYellow");
			DarkBlue = resMan.GetString("DarkBlue");
			Violet = resMan.GetString("Violet");
			Teal = resMan.GetString("Teal");
			GrayQuarter = resMan.GetString("GrayQuarter");
			GrayHalf = resMan.GetString("GrayHalf");
			Red = resMan.GetString("Red");
			BrightGreen = resMan.GetString("BrightGreen");
			Yellow = resMan.GetString("Yellow");
			Blue = resMan.GetString("Blue");
			Pink = resMan.GetString("Pink");
			Turquoise = resMan.GetString("Turquoise");
			White = resMan.GetString("White");
		}
	}
}
