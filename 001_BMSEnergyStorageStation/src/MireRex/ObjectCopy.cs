/*
 * Makes a shallow copy of an object by reflection: a new instance of the same runtime type
 * receives the value of every public writable property, so referenced objects are shared, not
 * duplicated.
 */
using System;
using System.Reflection;

namespace MireRex
{
    public static class ObjectCopy
    {
        /// <summary>
        /// 传递一个类型
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static object Copy(object o)
        {
            Type type = o.GetType();

            PropertyInfo[] properties = type.GetProperties();

            // Needs a public parameterless constructor; a null argument already fails at GetType.
            object oCopy = type.InvokeMember("", BindingFlags.CreateInstance, null, o, null);

            foreach (PropertyInfo p in properties)
            {
                if (p.CanWrite)
                {
                    object v = p.GetValue(o, null);//取原型值
                    p.SetValue(oCopy, v, null);//赋值给复制的类
                }
            }
            return oCopy;
        }
    }
}
