/*
 * Makes a shallow copy of an object: it creates a new instance of the object's runtime type and
 * copies every public writable property value into it.
 */
using System;
using System.Reflection;

namespace ZenriRen
{
    public static class ObjectCopy
    {
        public static object Copy(object o)
        {
            Type type = o.GetType();
            PropertyInfo[] properties = type.GetProperties();
            // CreateInstance with no arguments needs a public parameterless constructor.
            object copy = type.InvokeMember("", BindingFlags.CreateInstance, null, o, null);
            foreach (PropertyInfo property in properties)
            {
                if (property.CanWrite)
                {
                    object value = property.GetValue(o, null);
                    // Reference values, such as dictionaries, end up shared between the original
                    // and the copy.
                    property.SetValue(copy, value, null);
                }
            }
            return copy;
        }
    }
}
