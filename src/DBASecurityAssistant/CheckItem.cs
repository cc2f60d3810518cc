/*
 * Holds one check's outcome for a named instance: its result text, enabled and risk flags, and
 * optional recommendation and remediation script.
 */
using System;

namespace DBASecurityAssistant
{
    [Serializable]
    public class CheckItem
    {
        public string instanceName;
        public string checkName;
        public string checkResult;
        public bool enabled;
        public bool securityRisk;
        public bool hasRecommendation;
        public string recommendationText;
        public string remediationScript;
    }
}
