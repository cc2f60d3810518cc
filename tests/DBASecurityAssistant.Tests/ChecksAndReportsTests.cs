/*
 * Exercises the security checks, report storage and object file helpers of SQL against the local
 * SQLEXPRESS instance, changing server state with raw batches and putting it back in finally
 * blocks so every test starts from the secure state. Before each check run the tests set the last
 * connected instance in GlobalSettings; with it null the run comes back empty. The report test
 * saves one report with generateReport and then finds it by its exact timestamp through the
 * history, partial and full fetches.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using AppConfiguration;
using Xunit;

namespace DBASecurityAssistant.Tests
{
    /// <summary>
    /// Runs on the SQL Server stand-in (stubs/sqlserver.py), whose state starts secure.
    /// </summary>
    public class ChecksAndReportsTests
    {
        private static void execute(string batch)
        {
            // The connection string joins the fixed instance with the ConnectionOptions app
            // setting, so a domain with other options also changes how these batches log in.
            using (SqlConnection connection = new SqlConnection("Data Source=localhost\\SQLEXPRESS;" + ConfigurationManager.AppSettings["ConnectionOptions"]))
            using (SqlCommand command = new SqlCommand(batch, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static InstanceObject checkInstance()
        {
            GlobalSettings.SetLastConnectedInstance("localhost\\SQLEXPRESS");
            ArrayList instances = SQL.GetInstancesSecurityRisks();
            // Exactly one instance is expected, the one set as last connected.
            Assert.Single(instances);
            return (InstanceObject)instances[0];
        }

        [Fact]
        public void SecureStateHasNoRisksAndRiskyStateHasAll()
        {
            InstanceObject instance = checkInstance();
            Assert.False(instance.hasSecurityRisks);
            Assert.All(instance.securityChecks, item => Assert.True(item.enabled && !item.securityRisk && !item.hasRecommendation));
            // Subtracting from 1 turns each 0 into 1 and each 1 into 0, so every configuration
            // check becomes risky; the same statement in finally turns them back.
            execute("UPDATE sys.configurations SET value_in_use = 1 - value_in_use");
            execute("UPDATE sys.server_principals SET is_disabled = 0 WHERE name = 'sa'");
            execute("UPDATE serverproperties SET value = 0 WHERE name = 'IsIntegratedSecurityOnly'");
            try
            {
                instance = checkInstance();
                Assert.True(instance.hasSecurityRisks);
                Assert.All(instance.securityChecks, item => Assert.True(item.securityRisk && item.hasRecommendation));
                // Index 0 is the xp_cmdshell check, whose value is 1 after the flip and which
                // comes with a ready script; index 2 has a recommendation but no script.
                Assert.Equal("1", instance.securityChecks[0].checkResult);
                Assert.Equal("EXEC sp_configure 'xp_cmdshell', 0; RECONFIGURE;", instance.securityChecks[0].remediationScript);
                Assert.Null(instance.securityChecks[2].remediationScript);
            }
            finally
            {
                // Runs even when an assertion fails, since the other tests expect no risks.
                execute("UPDATE sys.configurations SET value_in_use = 1 - value_in_use");
                execute("UPDATE sys.server_principals SET is_disabled = 1 WHERE name = 'sa'");
                execute("UPDATE serverproperties SET value = 1 WHERE name = 'IsIntegratedSecurityOnly'");
            }
        }

        [Fact]
        public void FailingCheckStaysDisabledAndNoInstanceGivesNoChecks()
        {
            // Renaming the table makes the first check's query fail; that check must stay disabled
            // rather than count as a risk, and its result holds the failure text, which names the
            // table.
            execute("ALTER TABLE sys.configurations RENAME TO configurations_hidden");
            try
            {
                CheckItem item = checkInstance().securityChecks[0];
                Assert.False(item.enabled || item.securityRisk);
                Assert.Contains("configurations", item.checkResult);
            }
            finally
            {
                execute("ALTER TABLE sys.configurations_hidden RENAME TO configurations");
            }
            // With no last connected instance there is nothing to check.
            GlobalSettings.SetLastConnectedInstance(null);
            Assert.Empty(SQL.GetInstancesSecurityRisks());
        }

        [Fact]
        public void GeneratedReportIsFoundInItsRangeAndRead()
        {
            GlobalSettings.SetLastConnectedInstance("localhost\\SQLEXPRESS");
            // Taken before generating, so the report's timestamp falls between dtmBefore and now,
            // while a range starting now must not hold it.
            DateTime dtmBefore = DateTime.Now;
            Assert.True(SQL.generateReport());
            ArrayList reportDates = SQL.fetchReportHistory(dtmBefore, DateTime.Now);
            Assert.Single(reportDates);
            Assert.Empty(SQL.fetchReportHistory(DateTime.Now, DateTime.Now.AddDays(1)));
            DateTime dtmReport = (DateTime)reportDates[0];
            Assert.StartsWith("Report of " + dtmReport + Environment.NewLine + "localhost\\SQLEXPRESS", SQL.fetchPartialReport(dtmReport));
            Report report = SQL.fetchFullReport(dtmReport);
            Assert.Equal(dtmReport, report.reportDate);
            Assert.Equal(4, report.instances[0].securityChecks.Length);
            // One tick later matches no report, and both fetches answer null.
            Assert.Null(SQL.fetchPartialReport(dtmReport.AddTicks(1)));
            Assert.Null(SQL.fetchFullReport(dtmReport.AddTicks(1)));
        }

        [Fact]
        public void SavedObjectIsReadBackAndMissingFileGivesNull()
        {
            string filePath = Path.GetTempFileName();
            CheckItem item = new CheckItem();
            item.checkName = "sa login";
            Assert.True(SQL.SaveObjectToFile(filePath, typeof(CheckItem), item));
            Assert.Equal("sa login", ((CheckItem)SQL.LoadObjectFromFile(filePath, typeof(CheckItem))).checkName);
            File.Delete(filePath);
            // A missing file gives null rather than an exception.
            Assert.Null(SQL.LoadObjectFromFile(filePath, typeof(CheckItem)));
        }
    }
}
