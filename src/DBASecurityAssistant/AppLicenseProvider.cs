using System;
using System.ComponentModel;

namespace DBASecurityAssistant
{
    /// <summary>
    /// Stand-in for the product's key validation, which these sources don't hold. It grants no
    /// licence, so LicenseManager.Validate throws LicenseException for every type that names it.
    /// </summary>
    public class AppLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
