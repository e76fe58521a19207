using System;

namespace Repetrel
{
    /// <summary>
    /// The object extensions class.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>T.</returns>
        /// <exception cref="ArgumentNullException">obj</exception>
        public static T GetField<T>(this object obj, string fieldName)
        {
            // A null receiver fails here with a clear argument error, before the reflection
            // lookup.
            if (obj == null) throw new ArgumentNullException("obj");
            var type = obj.GetType();
            // Only auto-properties have a field with this name, and only ones declared on the
            // runtime type itself; private backing fields of base classes are not found.
            var f = type.GetField("<" + fieldName + ">k__BackingField", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // A missing field gives null, which throws for a value-type T.
            return (T)(f?.GetValue(obj));
        }

    }
}
