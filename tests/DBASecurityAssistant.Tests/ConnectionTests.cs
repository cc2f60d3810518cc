/*
 * Checks instance discovery, connection and sysadmin tests of SQL against the local SQLEXPRESS
 * instance. Other logins are tried through connectAs, which writes a temporary configuration file
 * holding only a ConnectionOptions setting and runs the assertions in a new application domain
 * that reads it, leaving the current domain's configuration as it was. A failed login shows up as
 * false or null results, not as an exception.
 */
using System;
using System.IO;
using Xunit;

namespace DBASecurityAssistant.Tests
{
    /// <summary>
    /// Runs on the SQL Server stand-in (stubs/sqlserver.py), whose instance is localhost\SQLEXPRESS.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Runs check in an application domain whose configuration connects with connectionOptions.
        /// </summary>
        internal static void connectAs(string connectionOptions, CrossAppDomainDelegate check)
        {
            string configFile = Path.GetTempFileName();
            File.WriteAllText(configFile, "<configuration><appSettings><add key='ConnectionOptions' value='" + connectionOptions + "'/></appSettings></configuration>");
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile };
            AppDomain domain = AppDomain.CreateDomain(connectionOptions, null, setup);
            try
            {
                // DoCallBack runs the delegate inside the new domain, where configuration and
                // static state are its own.
                domain.DoCallBack(check);
            }
            finally
            {
                // Unloading before deleting releases the domain first, and the file is removed
                // even when an assertion fails.
                AppDomain.Unload(domain);
                File.Delete(configFile);
            }
        }

        [Fact]
        public void SysAdminLoginConnectsAndReadsInstance()
        {
            Assert.True(SQL.IsSQLInstalled("localhost"));
            // The instance name given in lower case is still found.
            Assert.True(SQL.GetSQLInstances("localhost", "sqlexpress", true));
            Assert.True(SQL.TestConnection("localhost", "SQLEXPRESS"));
            Assert.True(SQL.TestSysAdminAccess("localhost", "SQLEXPRESS"));
            Assert.Equal("Developer Edition (64-bit)", SQL.GetSQLInstanceType("localhost\\SQLEXPRESS"));
            Assert.Equal("Stopped", SQL.GetSQLServerAgentServiceStatus("localhost\\SQLEXPRESS"));
        }

        [Fact]
        public void LoginWithoutSysAdminConnectsWithoutSysAdminAccess()
        {
            connectAs("User ID=reader;Password=Reader#2026;Connect Timeout=5", () =>
            {
                // A login without sysadmin still connects and reads the edition, but the sysadmin
                // test answers false.
                Assert.True(SQL.TestConnection("localhost", "SQLEXPRESS"));
                Assert.False(SQL.TestSysAdminAccess("localhost", "SQLEXPRESS"));
                Assert.Equal("Developer Edition (64-bit)", SQL.GetSQLInstanceType("localhost\\SQLEXPRESS"));
            });
        }

        [Fact]
        public void WrongPasswordConnectsNowhere()
        {
            connectAs("User ID=dba;Password=wrong;Connect Timeout=5", () =>
            {
                // A rejected password gives false from both tests and null from both queries.
                Assert.False(SQL.TestConnection("localhost", "SQLEXPRESS"));
                Assert.False(SQL.TestSysAdminAccess("localhost", "SQLEXPRESS"));
                Assert.Null(SQL.GetSQLInstanceType("localhost\\SQLEXPRESS"));
                Assert.Null(SQL.GetSQLServerAgentServiceStatus("localhost\\SQLEXPRESS"));
            });
        }

        [Fact]
        public void UnknownInstanceAndSilentServerAreNotFound()
        {
            // An unknown instance name on a running server and an address where nothing answers
            // both give false.
            Assert.False(SQL.GetSQLInstances("localhost", "MSSQLSERVER", true));
            Assert.False(SQL.IsSQLInstalled("127.0.0.2"));
            Assert.False(SQL.GetSQLInstances("127.0.0.2", "SQLEXPRESS", true));
        }
    }
}
