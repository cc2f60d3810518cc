using System;
using System.IO;

namespace DBASecurityAssistant
{
    class FileServices
    {
        /// <summary>
        /// Returns the full path of fileName in the folder the program runs from.
        /// </summary>
        public static string getFileFullPath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}
