/*
 * Keeps process-wide settings in static properties: color values held as strings and a set of
 * boolean defaults. Every property is a plain get and set over its own static field, so a value
 * assigned anywhere is seen everywhere else in the process. Nothing here loads, saves or validates
 * them. Colors start as null and flags as false until some code assigns them.
 */
namespace DBASecurityAssistant
{
    /// <summary>
    /// Colors are held as strings, not Color values, so any conversion is left to the code that
    /// reads them.
    /// </summary>
    class prgColorSettings
    {
        /// <summary>
        /// Static string fields start as null, and null is returned until a value is set.
        /// </summary>
        private static string _backColorStartPage;
        private static string _backColorSQLInstanceConnection;
        private static string _backColorSecurityChecks;
        private static string _backColorReport;
        private static string _textColorStartPage;
        private static string _textColorSQLInstanceConnection;
        private static string _textColorSecurityChecks;
        private static string _textColorReport;
        private static string _textColorInstanceInfo;

        /// <summary>
        /// Setting a color only stores the string; no control is repainted from here.
        /// </summary>
        public static string backColorStartPage
        {
            get { return _backColorStartPage; }
            set { _backColorStartPage = value; }
        }

        public static string backColorSQLInstanceConnection
        {
            get { return _backColorSQLInstanceConnection; }
            set { _backColorSQLInstanceConnection = value; }
        }

        public static string backColorSecurityChecks
        {
            get { return _backColorSecurityChecks; }
            set { _backColorSecurityChecks = value; }
        }

        public static string backColorReport
        {
            get { return _backColorReport; }
            set { _backColorReport = value; }
        }

        public static string textColorStartPage
        {
            get { return _textColorStartPage; }
            set { _textColorStartPage = value; }
        }

        public static string textColorSQLInstanceConnection
        {
            get { return _textColorSQLInstanceConnection; }
            set { _textColorSQLInstanceConnection = value; }
        }

        public static string textColorSecurityChecks
        {
            get { return _textColorSecurityChecks; }
            set { _textColorSecurityChecks = value; }
        }

        public static string textColorReport
        {
            get { return _textColorReport; }
            set { _textColorReport = value; }
        }

        public static string textColorInstanceInfo
        {
            get { return _textColorInstanceInfo; }
            set { _textColorInstanceInfo = value; }
        }
    }

    /// <summary>
    /// All flags live in static fields, so the whole process shares a single set of values with no
    /// instance needed.
    /// </summary>
    class prgSettings
    {
        /// <summary>
        /// Static bool fields start false, so each flag reads false until assigned.
        /// </summary>
        private static bool _flgDefaultsIncludeProgramCreditsInGeneratedReport;
        private static bool _flgDefaultsDisplayOnlySecurityRisks;
        private static bool _flgDefaultsDisplayInText;
        private static bool _flgDefaultsDisplayInGrid;
        private static bool _flgDefaultsWordWrap;
        private static bool _flgDefaultsLoginServerRoleAssociationsSysAdminDefault;
        private static bool _flgDefaultsSurfaceAreaChecks;
        private static bool _flgDefaultsAuditing;
        private static bool _flgDefaultsAuthenticationAndAuthorization;
        private static bool _flgDefaultsMiscellaneous;
        private static bool _flgDefaultsAdditionalChecks;
        private static bool _flgKeepReportHistory;
        private static bool _flgDefaultsShowStartPageWhenProgStarts;
        private static bool _flgDefaultsShowRecommendations;
        private static bool _flgDefaultsAdvanced;

        public static bool flgDefaultsIncludeProgramCreditsInGeneratedReport
        {
            get { return _flgDefaultsIncludeProgramCreditsInGeneratedReport; }
            set { _flgDefaultsIncludeProgramCreditsInGeneratedReport = value; }
        }

        public static bool flgDefaultsDisplayOnlySecurityRisks
        {
            get { return _flgDefaultsDisplayOnlySecurityRisks; }
            set { _flgDefaultsDisplayOnlySecurityRisks = value; }
        }

        /// <summary>
        /// Text and grid display are independent flags; nothing here keeps them mutually exclusive,
        /// so both or neither can be true.
        /// </summary>
        public static bool flgDefaultsDisplayInText
        {
            get { return _flgDefaultsDisplayInText; }
            set { _flgDefaultsDisplayInText = value; }
        }

        public static bool flgDefaultsDisplayInGrid
        {
            get { return _flgDefaultsDisplayInGrid; }
            set { _flgDefaultsDisplayInGrid = value; }
        }

        public static bool flgDefaultsWordWrap
        {
            get { return _flgDefaultsWordWrap; }
            set { _flgDefaultsWordWrap = value; }
        }

        public static bool flgDefaultsLoginServerRoleAssociationsSysAdminDefault
        {
            get { return _flgDefaultsLoginServerRoleAssociationsSysAdminDefault; }
            set { _flgDefaultsLoginServerRoleAssociationsSysAdminDefault = value; }
        }

        public static bool flgDefaultsSurfaceAreaChecks
        {
            get { return _flgDefaultsSurfaceAreaChecks; }
            set { _flgDefaultsSurfaceAreaChecks = value; }
        }

        public static bool flgDefaultsAuditing
        {
            get { return _flgDefaultsAuditing; }
            set { _flgDefaultsAuditing = value; }
        }

        public static bool flgDefaultsAuthenticationAndAuthorization
        {
            get { return _flgDefaultsAuthenticationAndAuthorization; }
            set { _flgDefaultsAuthenticationAndAuthorization = value; }
        }

        public static bool flgDefaultsMiscellaneous
        {
            get { return _flgDefaultsMiscellaneous; }
            set { _flgDefaultsMiscellaneous = value; }
        }

        public static bool flgDefaultsAdditionalChecks
        {
            get { return _flgDefaultsAdditionalChecks; }
            set { _flgDefaultsAdditionalChecks = value; }
        }

        /// <summary>
        /// This flag is stored like the others; nothing in this class reads it or acts on it.
        /// </summary>
        public static bool flgKeepReportHistory
        {
            get { return _flgKeepReportHistory; }
            set { _flgKeepReportHistory = value; }
        }

        public static bool flgDefaultsShowStartPageWhenProgStarts
        {
            get { return _flgDefaultsShowStartPageWhenProgStarts; }
            set { _flgDefaultsShowStartPageWhenProgStarts = value; }
        }

        public static bool flgDefaultsShowRecommendations
        {
            get { return _flgDefaultsShowRecommendations; }
            set { _flgDefaultsShowRecommendations = value; }
        }

        /// <summary>
        /// A setter only stores the value, with no event or side effect, so code that depends on a
        /// flag must read it again after a change.
        /// </summary>
        public static bool flgDefaultsAdvanced
        {
            get { return _flgDefaultsAdvanced; }
            set { _flgDefaultsAdvanced = value; }
        }
    }
}
