/*
 * Holds a license file path, a serial key and an activation code as public read-write string
 * properties over private fields. Nothing here checks, derives or persists the values.
 */
using System;

namespace DBASecurityAssistant
{
    [Serializable]
    public class ProgramSettings
    {
        private string _licenseFilePath;
        private string _serialKey;
        private string _activationCode;

        public string licenseFilePath
        {
            get { return _licenseFilePath; }
            set { _licenseFilePath = value; }
        }

        public string serialKey
        {
            get { return _serialKey; }
            set { _serialKey = value; }
        }

        public string activationCode
        {
            get { return _activationCode; }
            set { _activationCode = value; }
        }
    }
}
