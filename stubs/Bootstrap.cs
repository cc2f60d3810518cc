// Stand-in for the protector's runtime start, which these sources don't hold; it does nothing.
namespace RuntimeSupport
{
    class Bootstrap
    {
        public static void Run()
        {
        }
    }
}
