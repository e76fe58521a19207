/*
 * Static fields holding the repository version and build date and time text.
 */
namespace Repetrel
{
    public class RepoVersionInfo
    {
        public static string RepoVersion = "";
        public static string CompileDate = "11/9/2019";
        public static string CompileTime = "2:28 PM";
    }
}
