using System;
using System.ComponentModel;

namespace Ixretec.RemoteUpdateEditor
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the value's [Description] text, or its name where it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var attributes = field == null ? null : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes != null && attributes.Length > 0 ? attributes[0].Description : name;
        }
    }
}
