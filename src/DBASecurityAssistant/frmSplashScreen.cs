/*
 * Shows the executing assembly's name and version, then closes itself when its two-second timer
 * first ticks.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DBASecurityAssistant
{
    public partial class frmSplashScreen : Form
    {
        public frmSplashScreen()
        {
            InitializeComponent();
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            lblProductName.Text = assemblyName.Name;
            lblVersion.Text = "Version " + assemblyName.Version;
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a later tick from calling Close again on a form already
            // closing.
            tmrClose.Stop();
            Close();
        }
    }
}
