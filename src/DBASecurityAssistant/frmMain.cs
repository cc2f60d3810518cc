using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBASecurityAssistant
{
    /// <summary>
    /// Holds one instance's check results. hasSecurityRisks is set separately from securityChecks,
    /// so nothing here keeps the two in step.
    /// </summary>
    public class InstanceObject
    {
        public bool hasSecurityRisks;
        public CheckItem[] securityChecks;
        private string _instanceName;

        public string instanceName
        {
            get { return _instanceName; }
            set { _instanceName = value; }
        }
    }

    [LicenseProvider(typeof(AppLicenseProvider))]
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
    }

    [LicenseProvider(typeof(AppLicenseProvider))]
    static class Program
    {
        static Program()
        {
            // Runs before Main. If no valid licence is found, LicenseManager.Validate throws, and
            // a throw here surfaces as a TypeInitializationException, so the program never reaches
            // Main.
            LicenseManager.Validate(typeof(frmMain));
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must come before any form or control is created, or visual styles are not applied to
            // it.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Checks the licence again before any window is shown, so no UI appears without a
            // valid licence.
            LicenseManager.Validate(typeof(frmMain));
            // ShowDialog blocks, so the main form is only built after the splash screen closes.
            new frmSplashScreen().ShowDialog();
            Application.Run(new frmMain());
        }
    }
}
