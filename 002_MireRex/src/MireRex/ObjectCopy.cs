/*
 * Makes a shallow copy: a new instance from the type's public parameterless constructor receives
 * each public writable property's value, and reference-typed values are shared, not cloned.
 */
using System;
using System.Reflection;
namespace MireRex
{
    public static class ObjectCopy
    {
        /// <summary>
        /// 新建同类型对象并复制所有可写属性的值
        /// </summary>
        /// <param name="o">源对象</param>
        /// <returns>复制得到的对象</returns>
        public static object Copy(object o)
        {
            Type t = o.GetType();
            PropertyInfo[] properties = t.GetProperties();
            // Throws MissingMethodException when the type has no public parameterless constructor.
            Object p = t.InvokeMember("", BindingFlags.CreateInstance, 
                                        null, o, null);
            foreach (PropertyInfo pi in properties)
            {
                if (pi.CanWrite)
                {
                    object originalvalue = pi.GetValue(o, null);
                    pi.SetValue(p, originalvalue, null);
                }
            }
            return p;
        }
    }
}
