/*
 * Checks that licence validation fails for the main form and that the splash screen closes on its
 * own timer.
 */
using System.ComponentModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBASecurityAssistant.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void LicenceCheckRefusesWithoutLicence()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(frmMain)));
        }

        [Fact]
        public void SplashScreenClosesByItself()
        {
            using (frmSplashScreen splashScreen = new frmSplashScreen())
            {
                // ShowDialog returns only after the timer closes the form, so the test hangs if it
                // never closes.
                splashScreen.ShowDialog();
            }
        }
    }
}
