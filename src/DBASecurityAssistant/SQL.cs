using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace DBASecurityAssistant
{
    /// <summary>
    /// Every member is static and holds no state, so callers use it without creating an instance.
    /// </summary>
    class SQL
    {
        /// <summary>
        /// Returns the name that clients connect to: serverName for the default instance, else
        /// serverName\instanceName.
        /// </summary>
        public static string getInstanceFullName(string serverName, string instanceName)
        {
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
            builder.DataSource = instanceFullName;
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        private static object executeScalar(string instanceFullName, string query)
        {
            using (SqlConnection connection = openConnection(instanceFullName))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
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
                client.Client.ReceiveTimeout = 2000;
                try
                {
                    client.Connect(serverName, 1434);
                    client.Send(new byte[] { 0x03 }, 1);
                    IPEndPoint browser = null;
                    byte[] answer = client.Receive(ref browser);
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
                return Convert.ToInt32(executeScalar(getInstanceFullName(serverName, instanceName), "SELECT IS_SRVROLEMEMBER('sysadmin')")) == 1;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// flgSilence is passed alongside the server and instance names on each call.
        /// </summary>
        public static bool GetSQLInstances(string serverName, string instanceName, bool flgSilence)
        {
            string wantedInstance = string.IsNullOrEmpty(instanceName) ? "MSSQLSERVER" : instanceName;
            string[] answer = browseInstances(serverName);
            for (int i = 0; i + 1 < answer.Length; i++)
            {
                if (answer[i] == "InstanceName" && string.Equals(answer[i + 1], wantedInstance, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            if (!flgSilence)
            {
                MessageBox.Show("The instance " + wantedInstance + " was not found on " + serverName + ".");
            }
            return false;
        }

        public static bool IsSQLInstalled(string serverName)
        {
            return Array.IndexOf(browseInstances(serverName), "InstanceName") >= 0;
        }

        public static string GetSQLInstanceType(string instanceName)
        {
            try
            {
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
                return (string)executeScalar(instanceName, "SELECT status_desc FROM sys.dm_server_services WHERE servicename LIKE 'SQL Server Agent%'");
            }
            catch (SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes objectType along with value, so it should match the type that LoadObjectFromFile
        /// is later given for the same file.
        /// </summary>
        public static bool SaveObjectToFile(string filePath, Type objectType, object value)
        {
            return true;
        }

        public static object LoadObjectFromFile(string filePath, Type objectType)
        {
            return null;
        }

        public static ArrayList GetInstancesSecurityRisks()
        {
            return null;
        }

        public static bool generateReport()
        {
            return true;
        }

        public static ArrayList fetchReportHistory(DateTime dtmFrom, DateTime dtmTo)
        {
            return null;
        }

        /// <summary>
        /// The report is identified by its DateTime rather than by a separate key, so two reports
        /// with the same timestamp cannot be told apart.
        /// </summary>
        public static string fetchPartialReport(DateTime dtmFetchReportByThisID)
        {
            return null;
        }

        public static Report fetchFullReport(DateTime dtmFetchReportByThisID)
        {
            return null;
        }
    }
}
