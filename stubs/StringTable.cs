// Stand-in for the program's hidden string table, which these sources don't hold. It holds no
// strings and decodes none: IsAvailable answers false, so GlobalSettings keeps its defaults.
namespace StringResources
{
    class StringTable
    {
        public static void Initialize()
        {
        }

        public static bool IsAvailable(int index)
        {
            return false;
        }

        public static string Get(int index)
        {
            return null;
        }
    }
}
