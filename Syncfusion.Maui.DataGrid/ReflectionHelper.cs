namespace Syncfusion.Maui.DataGrid
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Reads and writes properties and fields that a type does not make public.
    /// </summary>
    internal static class ReflectionHelper
    {
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Gets the value of a property of an object, or null when the type has no such property.
        /// </summary>
        internal static object? GetPropertyValue(Type? type, string propertyName, object? target)
        {
            return type?.GetProperty(propertyName, AnyInstance)?.GetValue(target);
        }

        /// <summary>
        /// Sets the value of a property of an object; nothing happens when the type has no such
        /// property or the property cannot be set.
        /// </summary>
        internal static void SetPropertyValue(Type? type, string propertyName, object? target, object? value)
        {
            var property = type?.GetProperty(propertyName, AnyInstance);
            if (target != null && property?.SetMethod != null)
            {
                property.SetValue(target, value);
            }
        }

        /// <summary>
        /// Gets the value of a field of an object, or null when the type has no such field.
        /// </summary>
        internal static object? GetFieldValue(Type? type, string fieldName, object? target)
        {
            return type?.GetField(fieldName, AnyInstance)?.GetValue(target);
        }
    }
}
