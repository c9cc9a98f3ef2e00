/*
 * Pairs a key with a string, int or short value, and provides builders that list an enum's members
 * as description-keyed pairs.
 */
using System;
using System.Collections.Generic;

namespace CyviTec.Model
{
    public class KeyValue
    {
        /// <summary>
        /// These constants equal the names of the three value properties.
        /// </summary>
        public const string IntValueTitle = "IntValue";
        public const string ShortValueTitle = "ShortValue";
        public const string ValueTitle = "Value";

        public string Key { get; set; }
        public int IntValue { get; set; }
        public Int16 ShortValue { get; set; }
        public string Value { get; set; }
        public KeyValue()
        {

        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public KeyValue(string key, int value)
        {
            Key = key;
            IntValue = value;
        }

        public KeyValue(string key, Int16 value)
        {
            Key = key;
            ShortValue = value;
        }

        /// <summary>
        /// T must be an enum type, or Enum.GetValues throws. Each member becomes a pair keyed by
        /// its description with ShortValue set; e.g. RESTType yields (GET,101) through
        /// (DELETE,104). Values outside the Int16 range make Convert.ToInt16 throw.
        /// </summary>
        public static List<KeyValue> GetEnumKeyValue<T>()
        {
            List<KeyValue> lst = new List<KeyValue>();
            foreach(var item in Enum.GetValues(typeof(T)))
            {
                string key = CyviTec.Helper.EnumHelper.GetEnumDescription((Enum)item);
                KeyValue kv = new KeyValue(key,Convert.ToInt16(item));
                lst.Add(kv);
            }
            return lst;
        }

        /// <summary>
        /// Works like the short builder but fills IntValue through the int constructor, so any
        /// int-based enum value fits and ShortValue stays 0.
        /// </summary>
        public static List<KeyValue> GetEnumIntKeyValue<T>()
        {
            List<KeyValue> lst = new List<KeyValue>();
            foreach (var item in Enum.GetValues(typeof(T)))
            {
                string key = CyviTec.Helper.EnumHelper.GetEnumDescription((Enum)item);
                KeyValue kv = new KeyValue(key, Convert.ToInt32(item));
                lst.Add(kv);
            }
            return lst;
        }

        /// <summary>
        /// Produces the same pairs as GetEnumKeyValue.
        /// </summary>
        public static List<KeyValue> GetEnumShortKeyValue<T>()
        {
            List<KeyValue> lst = new List<KeyValue>();
            foreach (var item in Enum.GetValues(typeof(T)))
            {
                string key = CyviTec.Helper.EnumHelper.GetEnumDescription((Enum)item);
                KeyValue kv = new KeyValue(key, Convert.ToInt16(item));
                lst.Add(kv);
            }
            return lst;
        }
    }
}
