/*
 * Drives the main form through one session by filling its text boxes and clicking its buttons in
 * order: connect, run checks, list history, generate a report, select it, then show the full
 * report. Each step's visible output is checked against the instance in its secure state.
 */
using System;
using Xunit;

namespace DBASecurityAssistant.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowConnectsChecksAndReports()
        {
            using (frmMain mainWindow = new frmMain())
            {
                mainWindow.Show();
                mainWindow.txtServerName.Text = "localhost";
                mainWindow.txtInstanceName.Text = "SQLEXPRESS";
                mainWindow.btnConnect.PerformClick();
                Assert.Equal("localhost\\SQLEXPRESS: Developer Edition (64-bit), SQL Server Agent Stopped", mainWindow.lblInstanceInfo.Text);
                mainWindow.btnSecurityChecks.PerformClick();
                string securityChecks = mainWindow.txtResults.Text;
                Assert.StartsWith("localhost\\SQLEXPRESS: no security risks found" + Environment.NewLine + "[OK] xp_cmdshell: 0", securityChecks);
                mainWindow.btnReportHistory.PerformClick();
                int reportCount = mainWindow.lstReportHistory.Items.Count;
                mainWindow.btnGenerateReport.PerformClick();
                Assert.Equal(reportCount + 1, mainWindow.lstReportHistory.Items.Count);
                // The new report sits at index reportCount, the last entry; selecting it shows the
                // partial report.
                mainWindow.lstReportHistory.SelectedIndex = reportCount;
                Assert.StartsWith("Report of ", mainWindow.txtResults.Text);
                mainWindow.btnFullReport.PerformClick();
                // The full report of the report just saved shows the same text as the live checks.
                Assert.Equal(securityChecks, mainWindow.txtResults.Text);
            }
        }
    }
}
