/*
 * Builds the color dialog that fits the device: the factory checks the platform once and returns
 * the Smartphone dialog only on that platform, otherwise the PPC dialog. The base class holds the
 * shared resource fields and the selected index and color.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using SybeVo.WMDevice.ColorDialog;

namespace SybeVo.Windows.Forms
{
	public class BaseHueDialogFactory
	{
		public static BaseHueDialog MakeColorDialog()
		{
			PlatformInfo.Platform platformType = PlatformInfo.GetPlatform();
			// Any platform other than Smartphone falls through to the PPC dialog.
			if( platformType == PlatformInfo.Platform.Smartphone )
				return new BaseHueDialogSP();
			else
				return new BaseHueDialogPPC();
		}
    }

    //*********************************   ColorDialog Base class for Generics Type   *********************************
	public class BaseHueDialog : DialogBase
	{
		protected System.Globalization.CultureInfo  culture;
		protected System.Resources.ResourceManager resMan;
		internal LoadString ls;

		public int					Index;					//	Selected color index.
		public BaseHue				BaseHueIndex = new BaseHue();
		/// <summary>
		/// Starts as Color.Empty, so a caller can tell that no color has been picked yet.
		/// </summary>
		public Color				Color		 = Color.Empty; // Selected color.
	}
}
