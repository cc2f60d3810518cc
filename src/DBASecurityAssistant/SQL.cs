/*
 * Checks SQL Server instances for security risks and keeps the results as dated XML report files.
 * getInstanceFullName builds the data source name, and openConnection merges it into the
 * ConnectionOptions setting. executeScalar then runs one query on its own fresh connection.
 * browseInstances asks the SQL Server Browser over UDP, and GetSQLInstances and IsSQLInstalled
 * scan that reply for InstanceName keys. GetInstancesSecurityRisks runs every entry of
 * securityCheckDefinitions against the instance that GlobalSettings last stored, so that instance
 * must be set first or the result is empty. generateReport names its file after the report time,
 * and the fetch methods rebuild that path from the same time.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using AppConfiguration;

namespace DBASecurityAssistant
{
    class SQL
    {
        /// <summary>
        /// Each check: its name, its query, the value that is a risk, the recommendation and the
        /// remediation script.
        /// </summary>
        private static readonly string[][] securityCheckDefinitions =
        {
            new string[] { "xp_cmdshell", "SELECT CAST(value_in_use AS int) FROM sys.configurations WHERE name = 'xp_cmdshell'", "1",
                "Disable xp_cmdshell.", "EXEC sp_configure 'xp_cmdshell', 0; RECONFIGURE;" },
            new string[] { "Default trace", "SELECT CAST(value_in_use AS int) FROM sys.configurations WHERE name = 'default trace enabled'", "0",
                "Enable the default trace.", "EXEC sp_configure 'default trace enabled', 1; RECONFIGURE;" },
            new string[] { "Authentication mode", "SELECT CAST(SERVERPROPERTY('IsIntegratedSecurityOnly') AS int)", "0",
                "Use Windows Authentication mode.", null },
            new string[] { "sa login", "SELECT CAST(is_disabled AS int) FROM sys.server_principals WHERE name = 'sa'", "0",
                "Disable the sa login.", "ALTER LOGIN [sa] DISABLE;" }
        };

        /// <summary>
        /// Seven fraction digits keep the full DateTime tick resolution, so a report time written
        /// into a file name parses back to the identical value. The stamp is always 21 digits
        /// (4+2+2+2+2+2+7). fetchReportHistory and getReportFilePath both depend on this round
        /// trip, and changing the format leaves older files unparseable by ParseExact.
        /// </summary>
        private const string reportFileDateFormat = "yyyyMMddHHmmssfffffff";

        /// <summary>
        /// Returns the name that clients connect to: serverName for the default instance, else
        /// serverName\instanceName.
        /// </summary>
        public static string getInstanceFullName(string serverName, string instanceName)
        {
            // The default-instance name is compared after upper-casing, so "mssqlserver" also maps
            // to plain serverName. For example, server DB1 with instance SALES gives DB1\SALES.
            if (string.IsNullOrEmpty(instanceName) || instanceName.ToUpper() == "MSSQLSERVER")
            {
                return serverName;
            }
            return serverName + "\\" + instanceName;
        }

        /// <summary>
        /// Opens a connection to the instance with the ConnectionOptions of the program's
        /// configuration.
        /// </summary>
        private static SqlConnection openConnection(string instanceFullName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConfigurationManager.AppSettings["ConnectionOptions"]);
            // Setting DataSource after parsing replaces any server named in the configured
            // options.
            builder.DataSource = instanceFullName;
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            // A failed Open throws SqlException, which the public callers catch. The returned
            // connection is open, and the caller owns it and must close or dispose it.
            connection.Open();
            return connection;
        }

        private static object executeScalar(string instanceFullName, string query)
        {
            // The connection and command are disposed on return, so no connection is kept or
            // shared between calls.
            using (SqlConnection connection = openConnection(instanceFullName))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                // ExecuteScalar returns the first column of the first row, or null when the query
                // yields no rows.
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Asks serverName's SQL Server Browser for its instances and returns its answer split at
        /// each ';'; empty when no answer comes within two seconds.
        /// </summary>
        private static string[] browseInstances(string serverName)
        {
            using (UdpClient client = new UdpClient())
            {
                // Receive waits at most 2000 ms, and a timeout raises SocketException, which
                // becomes the empty array.
                client.Client.ReceiveTimeout = 2000;
                try
                {
                    // Connect on a UDP socket only fixes the remote endpoint and sends nothing.
                    // Port 1434 is where the Browser listens, and a name that cannot be resolved
                    // also ends in SocketException.
                    client.Connect(serverName, 1434);
                    client.Send(new byte[] { 0x03 }, 1);
                    IPEndPoint browser = null;
                    byte[] answer = client.Receive(ref browser);
                    // The first three bytes of the reply are header and are skipped. The remaining
                    // text is name;value pairs, so splitting gives alternating tokens such as
                    // "ServerName", "DB1", "InstanceName", "SALES".
                    return Encoding.ASCII.GetString(answer, 3, answer.Length - 3).Split(';');
                }
                catch (SocketException)
                {
                    return new string[0];
                }
            }
        }

        public static bool TestConnection(string serverName, string instanceName)
        {
            try
            {
                // The connection is opened only to be closed. Only SqlException counts as failure,
                // so other errors, such as an ArgumentException from a malformed ConnectionOptions
                // string, propagate to the caller.
                openConnection(getInstanceFullName(serverName, instanceName)).Close();
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        public static bool TestSysAdminAccess(string serverName, string instanceName)
        {
            try
            {
                // Only a result of exactly 1 counts as sysadmin membership; 0 or an error gives
                // false.
                return Convert.ToInt32(executeScalar(getInstanceFullName(serverName, instanceName), "SELECT IS_SRVROLEMEMBER('sysadmin')")) == 1;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        public static bool GetSQLInstances(string serverName, string instanceName, bool flgSilence)
        {
            // An empty instance name means the default instance, which the Browser lists under the
            // name MSSQLSERVER.
            string wantedInstance = string.IsNullOrEmpty(instanceName) ? "MSSQLSERVER" : instanceName;
            string[] answer = browseInstances(serverName);
            // The bound i + 1 < Length keeps answer[i + 1] in range. A token matches only when it
            // directly follows the key InstanceName, compared without case. For example, tokens
            // InstanceName, SALES match a request for "sales".
            for (int i = 0; i + 1 < answer.Length; i++)
            {
                if (answer[i] == "InstanceName" && string.Equals(answer[i + 1], wantedInstance, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            // With flgSilence true the method only reports the result, without a message box.
            if (!flgSilence)
            {
                MessageBox.Show("The instance " + wantedInstance + " was not found on " + serverName + ".");
            }
            return false;
        }

        public static bool IsSQLInstalled(string serverName)
        {
            // True when the Browser answered with at least one InstanceName key; false when no
            // reply came within the timeout.
            return Array.IndexOf(browseInstances(serverName), "InstanceName") >= 0;
        }

        public static string GetSQLInstanceType(string instanceName)
        {
            try
            {
                // The argument is used directly as the data source, so callers pass the full
                // server\instance name. A SqlException yields null.
                return (string)executeScalar(instanceName, "SELECT SERVERPROPERTY('Edition')");
            }
            catch (SqlException)
            {
                return null;
            }
        }

        public static string GetSQLServerAgentServiceStatus(string instanceName)
        {
            try
            {
                // With no Agent row ExecuteScalar returns null, which is passed through the cast,
                // and a SqlException also gives null.
                return (string)executeScalar(instanceName, "SELECT status_desc FROM sys.dm_server_services WHERE servicename LIKE 'SQL Server Agent%'");
            }
            catch (SqlException)
            {
                return null;
            }
        }

        public static bool SaveObjectToFile(string filePath, Type objectType, object value)
        {
            try
            {
                // StreamWriter creates or overwrites the file. Any exception, whether from I/O or
                // serialization, is swallowed and reported only as false.
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    new XmlSerializer(objectType).Serialize(writer, value);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static object LoadObjectFromFile(string filePath, Type objectType)
        {
            try
            {
                // Any failure, including a missing file or XML of another type, yields null, so
                // callers must test for null.
                using (StreamReader reader = new StreamReader(filePath))
                {
                    return new XmlSerializer(objectType).Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static ArrayList GetInstancesSecurityRisks()
        {
            ArrayList instances = new ArrayList();
            // Only the last connected instance is checked. Without one, the list is empty and a
            // report built from it holds no instances.
            string instanceName = GlobalSettings.GetLastConnectedInstance();
            if (instanceName == null)
            {
                return instances;
            }
            InstanceObject instance = new InstanceObject();
            instance.instanceName = instanceName;
            // One item per definition, stored at the definition's index, so the order of the
            // checks follows securityCheckDefinitions.
            instance.securityChecks = new CheckItem[securityCheckDefinitions.Length];
            for (int i = 0; i < securityCheckDefinitions.Length; i++)
            {
                string[] definition = securityCheckDefinitions[i];
                CheckItem item = new CheckItem();
                item.instanceName = instanceName;
                item.checkName = definition[0];
                try
                {
                    // Convert.ToString turns the integer result into text such as "1" for
                    // comparison with the risk value. A missing row (null) or a NULL value becomes
                    // an empty string, which never matches.
                    item.checkResult = Convert.ToString(executeScalar(instanceName, definition[1]));
                    // enabled is set only when the query returned; on SqlException the error
                    // message becomes the result instead.
                    item.enabled = true;
                }
                catch (SqlException e)
                {
                    item.checkResult = e.Message;
                }
                // A check is a risk only when it ran and its text equals the risk value exactly,
                // for example xp_cmdshell returning "1". Requiring enabled keeps an error message
                // from counting.
                item.securityRisk = item.enabled && item.checkResult == definition[2];
                if (item.securityRisk)
                {
                    item.hasRecommendation = true;
                    item.recommendationText = definition[3];
                    // The script can be null, as for the authentication mode check, which has no
                    // script.
                    item.remediationScript = definition[4];
                    // A single risky check marks the whole instance as having risks.
                    instance.hasSecurityRisks = true;
                }
                instance.securityChecks[i] = item;
            }
            instances.Add(instance);
            return instances;
        }

        private static string getReportFilePath(DateTime dtmReport)
        {
            // FileServices.getFileFullPath chooses the folder. The invariant culture keeps the
            // 21-digit stamp the same under any regional setting.
            return FileServices.getFileFullPath("Report_" + dtmReport.ToString(reportFileDateFormat, CultureInfo.InvariantCulture) + ".xml");
        }

        public static bool generateReport()
        {
            Report report = new Report();
            report.reportDate = DateTime.Now;
            report.instances = (InstanceObject[])GetInstancesSecurityRisks().ToArray(typeof(InstanceObject));
            return SaveObjectToFile(getReportFilePath(report.reportDate), typeof(Report), report);
        }

        public static ArrayList fetchReportHistory(DateTime dtmFrom, DateTime dtmTo)
        {
            ArrayList reportDates = new ArrayList();
            // Scans the folder that getFileFullPath returns for an empty name, matching only names
            // of the form Report_*.xml.
            foreach (string filePath in Directory.GetFiles(FileServices.getFileFullPath(""), "Report_*.xml"))
            {
                // Substring(7) drops the "Report_" prefix and leaves the timestamp. A matching
                // file whose remainder is not exactly that format makes ParseExact throw
                // FormatException.
                DateTime dtmReport = DateTime.ParseExact(Path.GetFileNameWithoutExtension(filePath).Substring(7), reportFileDateFormat, CultureInfo.InvariantCulture);
                // Both bounds are inclusive.
                if (dtmReport >= dtmFrom && dtmReport <= dtmTo)
                {
                    reportDates.Add(dtmReport);
                }
            }
            // Sorted oldest first. The list holds DateTime values, which serve as the keys for
            // fetchFullReport and fetchPartialReport.
            reportDates.Sort();
            return reportDates;
        }

        public static string fetchPartialReport(DateTime dtmFetchReportByThisID)
        {
            Report report = fetchFullReport(dtmFetchReportByThisID);
            if (report == null)
            {
                return null;
            }
            // The heading uses the current culture's date format. Below it, only checks flagged as
            // risks are listed, indented under their instance, and an instance without risks
            // appears as a bare name.
            StringBuilder text = new StringBuilder("Report of " + report.reportDate + Environment.NewLine);
            foreach (InstanceObject instance in report.instances)
            {
                text.AppendLine(instance.instanceName);
                foreach (CheckItem item in instance.securityChecks)
                {
                    if (item.securityRisk)
                    {
                        text.AppendLine("    " + item.checkName + ": " + item.checkResult);
                    }
                }
            }
            return text.ToString();
        }

        public static Report fetchFullReport(DateTime dtmFetchReportByThisID)
        {
            // The time must match the stored report time to the tick, because the file name is
            // rebuilt from it; any other time finds no file and gives null.
            return (Report)LoadObjectFromFile(getReportFilePath(dtmFetchReportByThisID), typeof(Report));
        }
    }
}
