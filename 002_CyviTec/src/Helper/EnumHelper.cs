/*
 * Turns enum values into display text, using a member's DescriptionAttribute text when it has one
 * and its member name otherwise.
 */
using CyviTec.Model;
using System;
using System.ComponentModel;
using System.Reflection;

namespace CyviTec.Helper
{
    public static class EnumHelper
    {
        public static string GetEnumDescription(Enum enumVal)
        {
            string enumString = enumVal.ToString();
            DescriptionAttribute attribute = enumVal.GetType().GetMember(enumString)[0].GetCustomAttribute<DescriptionAttribute>();
            if (attribute != default(DescriptionAttribute))
                return attribute.Description;
            return enumVal.ToString();
        }

        public static string GetEnumDescription<TEnum>(int value)
        {

            // Unboxing works only when TEnum is an int-based enum; e.g.
            // GetEnumDescription<RESTType>(101) gives GET, since GET has no description.
            return GetEnumDescription((Enum)(object)(TEnum)(object)value);
        }
    }
}
