/*
 * Holds process-wide configuration as static fields that any part of the program can read and
 * write directly, with no instance ever needed. Public fields are used as they stand, while the
 * private text and flag values are read and assigned through matching Get and Set methods that do
 * no checks. The static constructor fills in defaults from a string table and from fixed numbers,
 * but only when entry 0 of that table is available; otherwise every value keeps its field
 * initializer. The runtime runs that constructor once, before the first use of any static member,
 * so callers make no setup call of their own.
 */
namespace AppConfiguration
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly, and it has no instance
    /// members, so all use goes through the type name.
    /// </summary>
    class GlobalSettings
    {
        /// <summary>
        /// Full path built from string table entry 0 in the static constructor; it stays null when
        /// that entry is unavailable, so code that opens this file must be ready for null.
        /// </summary>
        public static string ConfigFilePath = null;

        /// <summary>
        /// The five string settings are copied straight from string table entries 34, 44, 68, 80
        /// and 276, with no path resolution, unlike the two path fields.
        /// </summary>
        public static string StringSetting1 = null;

        public static string StringSetting2 = null;

        public static string StringSetting3 = null;

        public static string StringSetting4 = null;

        public static string StringSetting5 = null;

        /// <summary>
        /// Private text values start null and the static constructor never assigns them, so each
        /// stays null until its Set method is called.
        /// </summary>
        private static string textValue1 = null;

        private static string textValue2 = null;

        private static string textValue3 = null;

        /// <summary>
        /// Public auto-property, so it can be read and assigned directly as well as through
        /// GetLastConnectedInstance and SetLastConnectedInstance; both routes reach the same
        /// backing value.
        /// </summary>
        public static string lastConnectedInstance { get; set; }

        /// <summary>
        /// The number settings default to 0 here and become 20000, 250 and 50 in the static
        /// constructor when entry 0 is available.
        /// </summary>
        public static int NumberSetting1 = 0;

        public static int NumberSetting2 = 0;

        public static int NumberSetting3 = 0;

        /// <summary>
        /// Non-generic lists store items as object, so readers must cast them. They stay null when
        /// entry 0 is unavailable, and an Add on them then throws NullReferenceException unless
        /// some caller assigns a list first.
        /// </summary>
        public static System.Collections.ArrayList ListSetting1 = null;

        public static System.Collections.ArrayList ListSetting2 = null;

        /// <summary>
        /// Resolved from string table entry 594 the same way as ConfigFilePath, and likewise null
        /// when entry 0 is unavailable.
        /// </summary>
        public static string DataFilePath = null;

        /// <summary>
        /// All 35 check options start false. The static constructor turns on options 01 to 24 and
        /// 26 to 29, 28 in all, and assigns false to 25 and 30 to 35.
        /// </summary>
        public static bool CheckOption01 = false;

        public static bool CheckOption02 = false;

        public static bool CheckOption03 = false;

        public static bool CheckOption04 = false;

        public static bool CheckOption05 = false;

        public static bool CheckOption06 = false;

        public static bool CheckOption07 = false;

        public static bool CheckOption08 = false;

        public static bool CheckOption09 = false;

        public static bool CheckOption10 = false;

        public static bool CheckOption11 = false;

        public static bool CheckOption12 = false;

        public static bool CheckOption13 = false;

        public static bool CheckOption14 = false;

        public static bool CheckOption15 = false;

        public static bool CheckOption16 = false;

        public static bool CheckOption17 = false;

        public static bool CheckOption18 = false;

        public static bool CheckOption19 = false;

        public static bool CheckOption20 = false;

        public static bool CheckOption21 = false;

        public static bool CheckOption22 = false;

        public static bool CheckOption23 = false;

        public static bool CheckOption24 = false;

        public static bool CheckOption25 = false;

        public static bool CheckOption26 = false;

        public static bool CheckOption27 = false;

        public static bool CheckOption28 = false;

        public static bool CheckOption29 = false;

        public static bool CheckOption30 = false;

        public static bool CheckOption31 = false;

        public static bool CheckOption32 = false;

        public static bool CheckOption33 = false;

        public static bool CheckOption34 = false;

        public static bool CheckOption35 = false;

        /// <summary>
        /// Private flags start false and the static constructor never assigns them, so each changes
        /// only through its Set method.
        /// </summary>
        private static bool flagValue1 = false;

        private static bool flagValue2 = false;

        private static bool flagValue3 = false;

        private static string textValue4 = null;

        private static string textValue5 = null;

        private static string textValue6 = null;

        private static string textValue7 = null;

        private static string textValue8 = null;

        private static string textValue9 = null;

        private static bool flagValue4 = false;

        private static bool flagValue5 = false;

        private static bool flagValue6 = false;

        private static bool flagValue7 = false;

        private static bool flagValue8 = false;

        private static bool flagValue9 = false;

        private static bool flagValue10 = false;

        private static bool flagValue11 = false;

        private static bool flagValue12 = false;

        private static bool flagValue13 = false;

        private static bool flagValue14 = false;

        private static bool flagValue15 = false;

        private static bool flagValue16 = false;

        /// <summary>
        /// Each Get and Set pair below reads or assigns one static field with no validation, so a
        /// null string is accepted and each Set simply overwrites the value from the previous one.
        /// </summary>
        public static string GetLastConnectedInstance()
        {
            return lastConnectedInstance;
        }

        public static void SetLastConnectedInstance(string value)
        {
            lastConnectedInstance = value;
        }

        public static string GetTextValue2()
        {
            return textValue2;
        }

        public static void SetTextValue2(string value)
        {
            textValue2 = value;
        }

        public static string GetTextValue3()
        {
            return textValue3;
        }

        public static void SetTextValue3(string value)
        {
            textValue3 = value;
        }

        public static string GetTextValue1()
        {
            return textValue1;
        }

        public static void SetTextValue1(string value)
        {
            textValue1 = value;
        }

        public static bool GetFlagValue1()
        {
            return flagValue1;
        }

        public static void SetFlagValue1(bool value)
        {
            flagValue1 = value;
        }

        public static bool GetFlagValue2()
        {
            return flagValue2;
        }

        public static void SetFlagValue2(bool value)
        {
            flagValue2 = value;
        }

        public static bool GetFlagValue3()
        {
            return flagValue3;
        }

        public static void SetFlagValue3(bool value)
        {
            flagValue3 = value;
        }

        public static string GetTextValue4()
        {
            return textValue4;
        }

        public static void SetTextValue4(string value)
        {
            textValue4 = value;
        }

        public static string GetTextValue5()
        {
            return textValue5;
        }

        public static void SetTextValue5(string value)
        {
            textValue5 = value;
        }

        public static string GetTextValue6()
        {
            return textValue6;
        }

        public static void SetTextValue6(string value)
        {
            textValue6 = value;
        }

        public static string GetTextValue7()
        {
            return textValue7;
        }

        public static void SetTextValue7(string value)
        {
            textValue7 = value;
        }

        public static bool GetFlagValue14()
        {
            return flagValue14;
        }

        public static void SetFlagValue14(bool value)
        {
            flagValue14 = value;
        }

        public static bool GetFlagValue4()
        {
            return flagValue4;
        }

        public static void SetFlagValue4(bool value)
        {
            flagValue4 = value;
        }

        public static bool GetFlagValue5()
        {
            return flagValue5;
        }

        public static void SetFlagValue5(bool value)
        {
            flagValue5 = value;
        }

        public static bool GetFlagValue6()
        {
            return flagValue6;
        }

        public static void SetFlagValue6(bool value)
        {
            flagValue6 = value;
        }

        public static bool GetFlagValue7()
        {
            return flagValue7;
        }

        public static void SetFlagValue7(bool value)
        {
            flagValue7 = value;
        }

        public static bool GetFlagValue8()
        {
            return flagValue8;
        }

        public static void SetFlagValue8(bool value)
        {
            flagValue8 = value;
        }

        public static bool GetFlagValue9()
        {
            return flagValue9;
        }

        public static void SetFlagValue9(bool value)
        {
            flagValue9 = value;
        }

        public static bool GetFlagValue10()
        {
            return flagValue10;
        }

        public static void SetFlagValue10(bool value)
        {
            flagValue10 = value;
        }

        public static bool GetFlagValue11()
        {
            return flagValue11;
        }

        public static void SetFlagValue11(bool value)
        {
            flagValue11 = value;
        }

        public static bool GetFlagValue12()
        {
            return flagValue12;
        }

        public static void SetFlagValue12(bool value)
        {
            flagValue12 = value;
        }

        public static bool GetFlagValue13()
        {
            return flagValue13;
        }

        public static void SetFlagValue13(bool value)
        {
            flagValue13 = value;
        }

        public static bool GetFlagValue15()
        {
            return flagValue15;
        }

        public static void SetFlagValue15(bool value)
        {
            flagValue15 = value;
        }

        public static bool GetFlagValue16()
        {
            return flagValue16;
        }

        public static void SetFlagValue16(bool value)
        {
            flagValue16 = value;
        }

        /// <summary>
        /// Runs once per application domain, after all the field initializers above and before the
        /// first access to any static member, so each assignment here replaces an initializer
        /// default. If any call in it throws, that access and every later use of GlobalSettings
        /// fails with TypeInitializationException.
        /// </summary>
        static GlobalSettings()
        {
            // Runs before the availability check and every Get below, so all of them read a table
            // that has already been initialized.
            StringResources.StringTable.Initialize();
            // When entry 0 is unavailable the whole block is skipped, which leaves null paths,
            // strings and lists, zero numbers and every check option false.
            if (StringResources.StringTable.IsAvailable(0))
            {
                // Called only when entry 0 is available, and before any setting in this block is
                // assigned.
                RuntimeSupport.Bootstrap.Run();
                // Entry 0 is both the availability test above and the source of the configuration
                // file name, which getFileFullPath turns into a full path.
                ConfigFilePath = DBASecurityAssistant.FileServices.getFileFullPath(StringResources.StringTable.Get(0));
                StringSetting1 = StringResources.StringTable.Get(34);
                StringSetting2 = StringResources.StringTable.Get(44);
                StringSetting3 = StringResources.StringTable.Get(68);
                StringSetting4 = StringResources.StringTable.Get(80);
                StringSetting5 = StringResources.StringTable.Get(276);
                // Fixed literals rather than table entries, so changing these defaults means
                // changing these lines.
                NumberSetting1 = 20000;
                NumberSetting2 = 250;
                NumberSetting3 = 50;
                // Each list is created empty and separately, so items added to one never appear in
                // the other.
                ListSetting1 = new System.Collections.ArrayList();
                ListSetting2 = new System.Collections.ArrayList();
                // Same lookup and path resolution as ConfigFilePath, using entry 594.
                DataFilePath = DBASecurityAssistant.FileServices.getFileFullPath(StringResources.StringTable.Get(594));
                CheckOption01 = true;
                CheckOption02 = true;
                CheckOption03 = true;
                CheckOption04 = true;
                CheckOption05 = true;
                CheckOption06 = true;
                CheckOption07 = true;
                CheckOption08 = true;
                CheckOption09 = true;
                CheckOption10 = true;
                CheckOption11 = true;
                CheckOption12 = true;
                CheckOption13 = true;
                CheckOption14 = true;
                CheckOption15 = true;
                CheckOption16 = true;
                CheckOption17 = true;
                CheckOption18 = true;
                CheckOption19 = true;
                CheckOption20 = true;
                CheckOption21 = true;
                CheckOption22 = true;
                CheckOption23 = true;
                CheckOption24 = true;
                // Option 25 is set false, the only option from 01 to 29 that is not enabled.
                CheckOption25 = false;
                CheckOption26 = true;
                CheckOption27 = true;
                CheckOption28 = true;
                CheckOption29 = true;
                // Options 30 to 35 are assigned false, the same value as their initializers, so
                // this block does not change them.
                CheckOption30 = false;
                CheckOption31 = false;
                CheckOption32 = false;
                CheckOption33 = false;
                CheckOption34 = false;
                CheckOption35 = false;
            }
        }
    }
}
