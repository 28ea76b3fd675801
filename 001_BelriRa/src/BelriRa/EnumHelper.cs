/*
 * Turns enum values into display text taken from their DescriptionAttribute, falling back to the
 * value's ToString, and builds name/value lists from every member of an enum type for use as a
 * data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace BelriRa
{
    public static class EnumHelper
    {
        public static string GetEnumDescription(Enum value)
        {
            // A value with no single member name yields no field. For example, an undefined value
            // such as 7 gives GetField("7") == null, so the numeric text is returned instead.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi == null) return value.ToString();

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
        public static string ToDescription<TEnum>(this TEnum EnumValue) where TEnum : struct
        {
            // TEnum is only constrained to struct, so passing a non-enum struct fails this cast at
            // runtime with InvalidCastException.
            return EnumHelper.GetEnumDescription((Enum)(object)EnumValue);
        }

        public static List<SourceForEnum<T>> GenerateSource<T>() where T : struct
        {
            List<SourceForEnum<T>> ret = new List<SourceForEnum<T>>();

            // Enum.GetValues lists members in order of their underlying value, and aliases sharing
            // a value each produce an entry.
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                SourceForEnum<T> source = new SourceForEnum<T>();
                source.Name = EnumHelper.ToDescription(value);
                source.Type = value;

                ret.Add(source);
            }

            return ret;
        }
    }

    public class SourceForEnum<T>
    {
        public string Name { get; set; }
        public T Type { get; set; }
    }
}
