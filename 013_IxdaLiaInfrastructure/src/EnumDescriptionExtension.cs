using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace IxdaLia.Infrastructure
{
    public static class EnumDescriptionExtension
    {
        private static readonly ConcurrentDictionary<Enum, string> descriptions = new ConcurrentDictionary<Enum, string>();

        /// <summary>
        /// The value's Description attribute, or its name when it has none; looked up once per
        /// value.
        /// </summary>
        public static string FastDescription(this Enum value)
        {
            return descriptions.GetOrAdd(value, v =>
            {
                var field = v.GetType().GetField(v.ToString());
                var attributes = field != null ? (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false) : new DescriptionAttribute[0];
                return attributes.Length > 0 ? attributes[0].Description : v.ToString();
            });
        }
    }
}
