/*
 * Reflection helpers that read attributes from the field declaring an enum value.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Elronix.Extensions
{
    internal static class EnumExtensions
    {
        /// <summary>
        /// Works only for named values. A combined or undefined value prints as digits or a comma
        /// list, GetMember then finds nothing, and First throws.
        /// </summary>
        public static T GetAttribute<T>(this Enum enumValue) where T : Attribute
        {
            return enumValue.GetType()
                            .GetMember(enumValue.ToString())
                            .First()
                            .GetCustomAttribute<T>();
        }

        /// <summary>
        /// Returns the Description attribute's text when the member has one and the member's name
        /// otherwise.
        /// </summary>
        public static string GetDescription(this Enum enumValue)
        {
            var attribute = (DescriptionAttribute[])enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attribute.Length > 0 ? attribute[0].Description : enumValue.ToString();
        }
    }
}
