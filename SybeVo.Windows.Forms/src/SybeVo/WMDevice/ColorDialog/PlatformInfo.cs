/*
 * Identifies the device through native SystemParametersInfo calls and the OS version. GetPlatform
 * asks for the platform type string and maps it to the Platform enum. GetPlatformEdition derives
 * an edition from the major and minor version numbers and the given platform, and GetOEMInfo reads
 * the OEM string into a byte buffer. The dialogs and their base class use GetPlatform to choose
 * their class and layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SybeVo.WMDevice.ColorDialog
{
	/// <summary>
	/// Summary description for GetInfo.
	/// </summary>
	public sealed class PlatformInfo
	{
		public enum Platform 
		{
			WindowsCE,
			PocketPC,
			Smartphone
		}
        
        public enum OSEdition 
		{
            Unknown,
            PPC2000,
            PPC2002,
            PPC2003,
            PPC2003SE,
            WM2005,
            WM2006
        }
        
        /// <summary>
        /// SystemParametersInfo : Gets info about PocketPC platform.
        /// </summary>
        [DllImport("CoreDll.dll")]
		internal static extern bool SystemParametersInfo(
			uint uiAction,
			uint uiParam,
			byte[] pvParam,
			uint fWinIni);
        
        /// <summary>
        /// SystemParametersInfo : Gets info about PocketPC platform.
        /// </summary>
        [DllImport("CoreDll.dll")]
		internal static extern bool SystemParametersInfo(
			uint uiAction,
			uint uiParam,
			System.Text.StringBuilder pvParam,
			uint fWinIni);

		public static Platform GetPlatform() 
		{
			const uint SPI_GETPLATFORMTYPE = 257; 
			Platform returnPlatform = Platform.WindowsCE;
			StringBuilder platformString = new StringBuilder(200);
			SystemParametersInfo(
                SPI_GETPLATFORMTYPE,
				200,
				platformString, 
				0);

			string buf = platformString.ToString();
			// Only the exact, case-sensitive strings "PocketPC" and "SmartPhone" are recognised;
			// any other text leaves the default WindowsCE.
			switch (buf)
			{
				case "PocketPC":
					returnPlatform = Platform.PocketPC;
					break;
				case "SmartPhone":
					returnPlatform = Platform.Smartphone;
					break;
			}

			return returnPlatform;
		}

		public static OSEdition GetPlatformEdition(Platform plat) 
		{
            // Major version 3 maps by platform. Major 4 gives PPC2003SE for minor 21 and above,
            // and PPC2003 otherwise. Major 5 gives WM2006 for minor 2 and above, and WM2005 for
            // 5.0 or 5.1. Any other major gives Unknown.
            if(Environment.OSVersion.Version.Major == 3) 
			{
				if(plat == Platform.PocketPC || plat == Platform.Smartphone)
                {
                    return OSEdition.PPC2002;
                }
				else 
				{
					return OSEdition.PPC2000;
				}
			} 
			else if (Environment.OSVersion.Version.Major == 4)
			{
                if(Environment.OSVersion.Version.Minor > 20) 
				{
                    return OSEdition.PPC2003SE;
                } 
				else 
				{
                    return OSEdition.PPC2003;
                }
			} 
			else if (Environment.OSVersion.Version.Major == 5)
			{
                if(Environment.OSVersion.Version.Minor > 1) 
				{
                    return OSEdition.WM2006;
                } 
				else 
				{
                    return OSEdition.WM2005;
                }
			} 
            else
            {
                return OSEdition.Unknown;
            }
		}

        /// <summary>
        /// Gets OEM infomation.
        /// </summary>
        /// <returns></returns>
        public static string GetOEMInfo() 
		{
            const uint SPI_GETOEMINFO = 258;
            byte[] oemInfo = new byte[128];
            int size = oemInfo.Length;
            
            // The buffer's length is written into its first four bytes before the call. The result
            // is decoded as UTF-16 over the whole buffer with every null character removed, and
            // any exception from the call yields an empty string.
            BitConverter.GetBytes(size).CopyTo(oemInfo , 0);
			try 
			{            
				SystemParametersInfo(
					SPI_GETOEMINFO,
					(uint)size,
					oemInfo, 
					0);
			}
			catch
			{
				return "";
			}
            
            return Encoding.Unicode.GetString(oemInfo, 0, size).Replace("\0", "");
        }
	}
}
