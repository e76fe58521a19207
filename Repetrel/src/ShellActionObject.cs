using System;

namespace Repetrel
{
    /// <summary>
    /// A shell command (.shelltxt) kept in the project: the command line (TEXT), stored as XML
    /// (&lt;ShellActionObject&gt;&lt;TEXT&gt;…&lt;/TEXT&gt;&lt;/ShellActionObject&gt;).
    /// </summary>
    [Serializable]
    public class ShellActionObject : ActionObject
    {
        public ShellActionObject()
        {
            actionType = ActionType.Shell;
        }

        public static ActionObject getShellActionObjectFromXML(string fileName)
        {
            return ReadXml<ShellActionObject>(fileName, ActionType.Shell);
        }
    }
}
