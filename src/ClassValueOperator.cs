/*
 * Uses reflection to print an object's public properties to the console and to copy public field
 * and property values from one object onto another, matching members by name and exact type. The
 * two Copy overloads form a chain. The two-argument form supplies the source's runtime type, and
 * the three-argument form does the matching and counts each value it assigns.
 */
using System;
using System.Reflection;

namespace com.solletra.project.module.utility
{
    public class ClassValueOperator
    {
        /// <summary>
        /// 打印出所有的属性值
        /// </summary>
        /// <param name="obj"></param>
        public static void Print(Object obj)
        {
            Console.WriteLine("属性名：                                              值：");
            if (obj != null)
            {
                // GetProperties with no flags returns public instance and static properties.
                // Indexers are skipped below because GetValue with no index arguments cannot read
                // them.
                PropertyInfo[] prop = obj.GetType().GetProperties();
                foreach (PropertyInfo p in prop)
                {
                    if (p.GetIndexParameters().Length > 0)
                        continue;
                    // A null property value concatenates as an empty string, so that property
                    // prints with nothing after its name.
                    Console.WriteLine(p.Name + "              " + p.GetValue(obj, null));
                }
            }
            Console.WriteLine("End");
        }

        /// <summary>
        /// 用一个对象的值填充另一个对象的属性
        /// </summary>
        /// <param name="destination">目标对象</param>
        /// <param name="source">源对象</param>
        /// <returns>填充的属性的个数</returns>
        public static int Copy(object destination, object source)
        {
            // A null on either side returns 0 before any reflection runs.
            if (destination == null || source == null)
            {
                return 0;
            }
            // Passing the source's runtime type means members declared on a derived source class
            // are included.
            return Copy(destination, source, source.GetType());
        }

        /// <summary>
        /// 用一个对象的值填充另一个对象的属性
        /// </summary>
        /// <param name="destination">目标对象</param>
        /// <param name="source">源对象</param>
        /// <returns>填充的属性的个数</returns>
        public static int Copy(object destination, object source, Type type)
        {
            if (destination == null || source == null)
            {
                return 0;
            }
            int count = 0;
            Type destinationType = destination.GetType();
            // The type argument decides which members are read from source. When source is not an
            // instance of type, GetValue throws and the catch skips that member.
            FieldInfo[] fields = type.GetFields();
            foreach (FieldInfo field in fields)
            {
                try
                {
                    FieldInfo destinationField = destinationType.GetField(field.Name);
                    // Types must match exactly, so an int field will not fill a long field of the
                    // same name, and a derived type does not match its base.
                    if (destinationField != null && destinationField.FieldType == field.FieldType)
                    {
                        destinationField.SetValue(destination, field.GetValue(source));
                        count++;
                    }
                }
                catch { }
            }
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                try
                {
                    PropertyInfo destinationProperty = destinationType.GetProperty(property.Name);
                    // Requires a setter on the destination and a getter on the source. An indexed
                    // property makes GetValue throw, and the catch skips it.
                    if (destinationProperty != null && destinationProperty.PropertyType == property.PropertyType && destinationProperty.CanWrite && property.CanRead)
                    {
                        destinationProperty.SetValue(destination, property.GetValue(source, null), null);
                        count++;
                    }
                }
                catch { }
            }
            // The count adds fields and properties assigned; for example, one matching field and
            // two matching writable properties return 3.
            return count;
        }
    }
}
