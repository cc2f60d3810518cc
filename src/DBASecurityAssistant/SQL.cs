using System;
using System.Collections;

namespace DBASecurityAssistant
{
    /// <summary>
    /// Every member is static and holds no state, so callers use it without creating an instance.
    /// </summary>
    class SQL
    {
        public static bool TestConnection(string serverName, string instanceName)
        {
            return true;
        }

        public static bool TestSysAdminAccess(string serverName, string instanceName)
        {
            return true;
        }

        /// <summary>
        /// flgSilence is passed alongside the server and instance names on each call.
        /// </summary>
        public static bool GetSQLInstances(string serverName, string instanceName, bool flgSilence)
        {
            return true;
        }

        public static bool IsSQLInstalled(string serverName)
        {
            return true;
        }

        public static string GetSQLInstanceType(string instanceName)
        {
            return null;
        }

        public static string GetSQLServerAgentServiceStatus(string instanceName)
        {
            return null;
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
