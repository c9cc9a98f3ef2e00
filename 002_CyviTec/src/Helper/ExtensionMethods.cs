/*
 * Generic helpers for a JSON round-trip copy, an array membership test, and reading a property's
 * StringLength limit through reflection.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel.DataAnnotations;

namespace CyviTec.Helper
{
    public static class ExtensionMethods
    {
        public static T DeepCopy<T>(this T value)
        {
            // Copies only what Json.NET serializes and restores, so ignored or non-public members
            // come back at their default values.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }

        public static bool find<T>(this T[] array, T target)
        {
            return array.Contains(target);
        }

        public static int GetMaxLength<T>(
                              this T obj,
                              string propertyName) where T : class
        {
            // Returns -1 when obj is null or the property has no StringLength; e.g. a PushSession
            // with "AppName" gives 20, and with "ID" gives -1.
            if (obj != null)
            {
                StringLengthAttribute attribute
                = obj.GetType().GetProperty(
                                 propertyName,
                                 BindingFlags.Instance
                                 | BindingFlags.Public)
                      .GetCustomAttribute(
                                 typeof(StringLengthAttribute), false)
                as StringLengthAttribute;

                if (attribute != null)
                {
                    return attribute.MaximumLength;
                }
            }
            return -1;
        }
    }
}
