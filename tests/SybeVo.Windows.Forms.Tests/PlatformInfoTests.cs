/*
 * Checks that GetPlatform matches the COREDLL_PLATFORM text case for case, and that GetOEMInfo
 * returns the COREDLL_OEMINFO text unchanged, both set here as environment variables.
 */
using System;
using SybeVo.WMDevice.ColorDialog;
using Xunit;

namespace SybeVo.Windows.Forms.Tests
{
    public class PlatformInfoTests
    {
        [Fact]
        public void PlatformTypeTextMatchesExactly()
        {
            Dialogs.Platform("PocketPC");
            Assert.Equal(PlatformInfo.Platform.PocketPC, PlatformInfo.GetPlatform());
            Dialogs.Platform("SmartPhone");
            Assert.Equal(PlatformInfo.Platform.Smartphone, PlatformInfo.GetPlatform());
            Dialogs.Platform("Smartphone");
            // A different case is not taken as Smartphone; it falls through to WindowsCE.
            Assert.Equal(PlatformInfo.Platform.WindowsCE, PlatformInfo.GetPlatform());
        }

        [Fact]
        public void OemInfoIsDecodedFromUtf16()
        {
            Environment.SetEnvironmentVariable("COREDLL_OEMINFO", "Pocket PC 2003 Emulator");
            Assert.Equal("Pocket PC 2003 Emulator", PlatformInfo.GetOEMInfo());
        }
    }
}
