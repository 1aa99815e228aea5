using System;

namespace Bralerio.Shared
{
    public static class DBLibrary
    {
        /// <summary>
        /// Returns the value itself, or the type's empty value ("" for a string, a zero of that
        /// type for a number) when the value is null or DBNull.
        /// </summary>
        public static object IsNull(object value, Type type)
        {
            object emptyValue = null;
            if (type == typeof(string))
            {
                emptyValue = string.Empty;
            }
            else if (type.IsValueType)
            {
                emptyValue = Activator.CreateInstance(type);
            }
            return IsNull(value, type, emptyValue);
        }

        /// <summary>
        /// Returns the value itself, or the given default when the value is null or DBNull.
        /// </summary>
        public static object IsNull(object value, Type type, object defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                return defaultValue;
            }
            return value;
        }
    }
}
