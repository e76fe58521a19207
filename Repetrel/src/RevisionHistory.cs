namespace Repetrel
{
    /// <summary>
    /// The program's revision: the main window shows MajorStep followed by its own minor part
    /// (for example "5" gives "Repetrel Rev5.003_K").
    /// </summary>
    public static class RevisionHistory
    {
        public const string MajorStep = "5";
    }
}
