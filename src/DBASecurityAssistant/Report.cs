using System;

namespace DBASecurityAssistant
{
    /// <summary>
    /// One saved report: the check results of each instance as they stood at reportDate.
    /// </summary>
    [Serializable]
    public class Report
    {
        public DateTime reportDate;
        public InstanceObject[] instances;
    }
}
