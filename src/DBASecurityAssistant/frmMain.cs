/*
 * Holds the main window, which connects to an SQL Server instance, shows its security checks and
 * saves and browses dated reports. The connect button tests the server in a fixed order and stops
 * at the first failure. Only when every test passes does it store the instance in GlobalSettings,
 * and the checks and reports read that stored instance. InstanceObject carries one instance's
 * results between SQL, the window and the saved XML. Program validates the license for frmMain
 * before the splash screen and the main window appear.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using AppConfiguration;

namespace DBASecurityAssistant
{
    /// <summary>
    /// Results for one instance: its checks in definition order, and a flag that is set when any
    /// check is a risk.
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

        private void btnConnect_Click(object sender, EventArgs e)
        {
            string serverName = txtServerName.Text;
            string instanceName = txtInstanceName.Text;
            string instanceFullName = SQL.getInstanceFullName(serverName, instanceName);
            // Order matters: Browser reply, instance listed, connection, then sysadmin membership.
            // Each failure shows one message and returns.
            if (!SQL.IsSQLInstalled(serverName))
            {
                MessageBox.Show("No SQL Server answers on " + serverName + ".");
                return;
            }
            // GetSQLInstances shows its own message when the instance is missing, so none is added
            // here.
            if (!SQL.GetSQLInstances(serverName, instanceName, false))
            {
                return;
            }
            if (!SQL.TestConnection(serverName, instanceName))
            {
                MessageBox.Show("Cannot connect to " + instanceFullName + ".");
                return;
            }
            if (!SQL.TestSysAdminAccess(serverName, instanceName))
            {
                MessageBox.Show("The security checks need sysadmin access to " + instanceFullName + ".");
                return;
            }
            // Stored only after all four tests pass; GetInstancesSecurityRisks and generateReport
            // act on this instance.
            GlobalSettings.SetLastConnectedInstance(instanceFullName);
            // Either lookup may return null, and concatenation shows that as empty text.
            lblInstanceInfo.Text = instanceFullName + ": " + SQL.GetSQLInstanceType(instanceFullName)
                + ", SQL Server Agent " + SQL.GetSQLServerAgentServiceStatus(instanceFullName);
        }

        /// <summary>
        /// Shows each instance's checks in txtResults, with the recommendation of each risk.
        /// </summary>
        private void showSecurityChecks(IEnumerable instances)
        {
            StringBuilder text = new StringBuilder();
            foreach (InstanceObject instance in instances)
            {
                text.AppendLine(instance.instanceName + (instance.hasSecurityRisks ? ": security risks found" : ": no security risks found"));
                foreach (CheckItem item in instance.securityChecks)
                {
                    // A check that did not run is labelled NOT RUN, because securityRisk is never
                    // set for it.
                    text.AppendLine((!item.enabled ? "[NOT RUN] " : item.securityRisk ? "[RISK] " : "[OK] ") + item.checkName + ": " + item.checkResult);
                    // hasRecommendation is set only for risks, and a null remediation script
                    // prints as empty text.
                    if (item.hasRecommendation)
                    {
                        text.AppendLine("    Recommendation: " + item.recommendationText);
                        text.AppendLine("    Remediation script: " + item.remediationScript);
                    }
                }
            }
            txtResults.Text = text.ToString();
        }

        private void btnSecurityChecks_Click(object sender, EventArgs e)
        {
            showSecurityChecks(SQL.GetInstancesSecurityRisks());
        }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            if (!SQL.generateReport())
            {
                MessageBox.Show("The report could not be saved.");
            }
            // Refreshes the history list so a new report appears; this runs even when the save
            // failed.
            btnReportHistory_Click(sender, e);
        }

        private void btnReportHistory_Click(object sender, EventArgs e)
        {
            lstReportHistory.Items.Clear();
            // The upper bound is the last tick of the chosen To day, so reports from that whole
            // day are included; the From day starts at midnight.
            lstReportHistory.Items.AddRange(SQL.fetchReportHistory(dtpFrom.Value.Date, dtpTo.Value.Date.AddDays(1).AddTicks(-1)).ToArray());
        }

        private void lstReportHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstReportHistory.SelectedItem != null)
            {
                // List items are the DateTime values from fetchReportHistory, cast back to locate
                // the report file.
                txtResults.Text = SQL.fetchPartialReport((DateTime)lstReportHistory.SelectedItem);
            }
        }

        private void btnFullReport_Click(object sender, EventArgs e)
        {
            if (lstReportHistory.SelectedItem != null)
            {
                showSecurityChecks(SQL.fetchFullReport((DateTime)lstReportHistory.SelectedItem).instances);
            }
        }
    }

    [LicenseProvider(typeof(AppLicenseProvider))]
    static class Program
    {
        static Program()
        {
            // A static constructor runs before Main starts. LicenseManager.Validate throws
            // LicenseException when the provider grants no license, which stops startup.
            LicenseManager.Validate(typeof(frmMain));
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Validates the license a second time. The splash dialog must be closed before the
            // main form's message loop starts.
            LicenseManager.Validate(typeof(frmMain));
            new frmSplashScreen().ShowDialog();
            Application.Run(new frmMain());
        }
    }
}
