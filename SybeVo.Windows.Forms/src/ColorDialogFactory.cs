/*
 * Picks the dialog class from the detected platform: a plain ColorDialog on Smartphone, and
 * ColorDialogPPC for any other platform, including plain Windows CE.
 */
namespace SybeVo.Windows.Forms
{
    /// <summary>
    /// Creates the color dialog that suits the current platform.
    /// </summary>
    public class ColorDialogFactory
    {
        public static ColorDialog MakeColorDialog()
        {
            SybeVo.WMDevice.ColorDialog.PlatformInfo.Platform p  
                = SybeVo.WMDevice.ColorDialog.PlatformInfo.GetPlatform();
            if(p == SybeVo.WMDevice.ColorDialog.PlatformInfo.Platform.Smartphone)
            {
                return new ColorDialog();
            }
            else
            {
                return new ColorDialogPPC();
            }
        }
    }
}
