/*
 * Accepts log messages and discards them, so LOG calls produce no output.
 */
namespace FileThumbnailLib
{
    class LogFile
    {
        public static void LOG(string sz)
        {
            // Nothing.
        }
    }
}
