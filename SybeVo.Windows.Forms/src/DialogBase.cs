/*
 * Base form that covers the screen's working area and works out DisplayExpand, the factor by which
 * derived forms scale their pixel sizes. The constructor reads the platform and the device's
 * logical pixel values. It then sets DisplayExpand to 2 on screens larger than 240×320 in either
 * orientation whose logical pixels are not 96 by 96, and leaves it at 1 otherwise.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SybeVo.Windows.Forms
{
	/// <summary>
	/// Summary description for DialogBase.
	/// </summary>
	public class DialogBase : System.Windows.Forms.Form
	{

		//表示拡大率
		protected int DisplayExpand = 1;
		protected Size LogicalPixel;

		[DllImport("coredll.dll")]
		private static extern int GetDeviceCaps(System.IntPtr hdc, int nIndex);

		protected static int GetLogicalPixelX()
		{
			return GetDeviceCaps(System.IntPtr.Zero, 88);
		}

		protected static int GetLogicalPixelY()
		{
			return GetDeviceCaps(System.IntPtr.Zero, 90);
		}

        /// <summary>
        /// Height of whatever lies outside the working area; the constructor forces it to 1 on
        /// Smartphone.
        /// </summary>
        protected int ToolBarHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
       
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DialogBase()
        {
            SybeVo.WMDevice.ColorDialog.PlatformInfo.Platform plat  =
                SybeVo.WMDevice.ColorDialog.PlatformInfo.GetPlatform();
					
            //スマートフォンの場合
            if(plat == SybeVo.WMDevice.ColorDialog.PlatformInfo.Platform.Smartphone)
            {
                ToolBarHeight = 1;
            }
            LogicalPixel = new Size(GetLogicalPixelX(), GetLogicalPixelY());

            //デバイスと同じく画面の作業領域を覆う
            StartPosition = FormStartPosition.Manual;
            // The form fills the working area; the Manual start position set just before keeps
            // that location.
            Bounds = Screen.PrimaryScreen.WorkingArea;

            //幅と高さ 
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height;

            //その他の条件
            bool is96Dpi = false;

            //画面解像度は96*96
            if (LogicalPixel.Width == 96 && LogicalPixel.Height == 96)
            {
                is96Dpi = true;
            }

            // コントロールの拡大率を算定。
            if ((width > 240 && height > 320 || width > 320 && height > 240) && (!is96Dpi))
            // 拡大率を高くする条件
            // 解像度は240*320以上
            // 画面解像度は96*96ではない
            {
                DisplayExpand = 2;
            }
        }

        
	}
}
