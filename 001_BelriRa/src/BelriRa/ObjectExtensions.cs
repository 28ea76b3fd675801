/*
 * Renders any object as an indented, multi-line text tree for diagnostics. Simple values are
 * printed directly, collections item by item, and other objects property by property through
 * reflection, recursing until maxDepth stops nesting objects.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;

namespace BelriRa
{
    public static class ObjectExtensions
    {        
        public static string ToCustomString(this object obj, int depth = 0, int maxDepth = 5)
        {
            if (obj == null)
                return "null";

            Type type = obj.GetType();
            StringBuilder sb = new StringBuilder();
            // Two spaces per depth level, so depth 3 indents by 6 spaces.
            string indent = new string(' ', depth * 2);

            if (IsSimpleType(type))
            {
                sb.Append(indent + obj);
                return sb.ToString();
            }

            // Collections are handled before the depth check and pass depth + 2 to their items, so
            // only nested non-collection objects ever print the depth-limit marker.
            if (obj is IEnumerable enumerable && !(obj is string))
            {
                sb.AppendLine(indent + $"{type.Name} [");
                int i = 0;
                foreach (var item in enumerable)
                {
                    sb.AppendLine(indent + $"  [{i}]: {item.ToCustomString(depth + 2, maxDepth)}");
                    i++;
                }
                sb.Append(indent + "]");
                return sb.ToString();
            }

            // Cheksiz rekursiyaning oldini olish
            if (depth >= maxDepth)
            {
                sb.Append(indent + $"{type.Name} {{ [Depth Limit Reached] }}");
                return sb.ToString();
            }

            sb.AppendLine(indent + $"{type.Name} {{");

            // Non-public properties are included too. An indexer is readable, but GetValue with no
            // index throws, so it appears as an EXCEPTION line.
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (PropertyInfo prop in properties)
            {
                if (prop.CanRead)
                {
                    object value = null;
                    try
                    {
                        value = prop.GetValue(obj, null);
                    }
                    catch (Exception ex)
                    {
                        // Ba'zi propertylarga kirishda xatolik bo'lishi mumkin
                        sb.AppendLine(indent + $"  {prop.Name}: [EXCEPTION: {ex.Message}]");
                        // A failing property is printed with its exception message, and formatting
                        // continues with the remaining properties.
                        continue;
                    }

                    // Qiymatni recursive ravishda formatlash
                    sb.AppendLine(indent + $"  {prop.Name}: {value.ToCustomString(depth + 1, maxDepth)}");
                }
            }

            sb.Append(indent + "}");
            return sb.ToString();
        }

        /// <summary>
        /// Structs not listed here, such as TimeSpan, are expanded as objects showing their
        /// properties.
        /// </summary>
        private static bool IsSimpleType(Type type)
        {
            return type.IsPrimitive ||
                   type.IsEnum ||
                   type == typeof(string) ||
                   type == typeof(decimal) ||
                   type == typeof(DateTime) ||
                   type == typeof(Guid);
        }
    }
}
