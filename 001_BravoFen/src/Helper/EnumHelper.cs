/*
 * Turns an enum value into display text: its DescriptionAttribute text when present, otherwise the
 * member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BravoFen.Helper
{
    public static class EnumHelper
    {
        public static string GetEnumDescription(Enum enumVal)
        {
            string name = enumVal.ToString();
            DescriptionAttribute attr = enumVal.GetType().GetMember(name)[0].GetCustomAttribute<DescriptionAttribute>();

            if (attr != null)
            {
                return attr.Description;
            }
            return enumVal.ToString();
        }

        public static string GetEnumDescription<TEnum>(int value) 
        {
            // The int is unboxed as TEnum, so TEnum's underlying type must be int or the cast
            // throws.
            return GetEnumDescription((Enum)(object)(TEnum)(object)value);
        }
    }
}
