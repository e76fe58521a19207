// Stand-in for SharpShell's COMServerAssociation attribute and AssociationType enum: on Windows a
// registration tool reads them to bind a shell extension to file types. Nothing registers shell
// extensions here, so the attribute only marks the class.
using System;

namespace SharpShell.Attributes
{
    public enum AssociationType
    {
        FileExtension
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
        }
    }
}
