/*
 * Base class for test classes that need a private folder: the constructor creates a GUID-named
 * folder under the temp path, Write puts a file in it and returns its full path, and Dispose
 * deletes the folder and all its contents.
 */
using System;
using System.IO;

namespace Repetrel.Tests
{
    /// <summary>A test class's own temporary folder, removed afterwards, and files written into it.</summary>
    public abstract class TempFolderTests : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "t-" + Guid.NewGuid().ToString("N"));

        protected TempFolderTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Any error while deleting is ignored, so a file still held open does not fail the
            // test.
            try { Directory.Delete(dir, true); } catch (Exception) { }
        }

        protected string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
