using System;
using System.IO;
using System.Xml.Serialization;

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
            ShellActionObject shell;
            using (FileStream fs = File.OpenRead(fileName))
                shell = (ShellActionObject)new XmlSerializer(typeof(ShellActionObject)).Deserialize(fs);
            shell.actionType = ActionType.Shell;
            shell.FULLFILENAME = fileName;
            return shell;
        }
    }
}
