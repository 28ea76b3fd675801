// Stands in for DevExpress.Data (summaries, sort orders, masks), which no registry here serves.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Marks a numeric mask: the editor takes digits, a sign and one decimal separator only.</summary>
    public class NumericMaskManager { }
}

namespace DevExpress.Data.Helpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class MemberReader
    {
        /// <summary>The value of a row's named property (the row itself for no name or an unknown name).</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? row : p.GetValue(row);
        }
    }

    /// <summary>A BindingSource chained to another: its DataSource a BindingSource, its DataMember a member of the parent's item.
    /// Mono's BindingSource drops that DataMember when the designer sets it before the parent has a data source, and then
    /// lists the parent's item itself; nor does it read the member again when the item raises PropertyChanged for it. The
    /// editors, look-ups and grids bound to such a source name the member again and follow the parent here.</summary>
    internal static class ChainedSource
    {
        static readonly ConditionalWeakTable<BindingSource, object> followed = new ConditionalWeakTable<BindingSource, object>();

        static readonly ConditionalWeakTable<BindingSource, string[]> designed = new ConditionalWeakTable<BindingSource, string[]>();

        /// <summary>Keeps the member the designer names on a binding source given to a grid before Mono drops it.</summary>
        public static void Keep(BindingSource child)
        {
            if (designed.TryGetValue(child, out _)) return;
            var named = new[] { child.DataMember };
            designed.Add(child, named);
            child.DataMemberChanged += (s, e) => { if (child.DataMember != "") named[0] = child.DataMember; };
        }

        /// <summary>True while a member is named again: the child lists the parent's item for a moment.</summary>
        [ThreadStatic] public static bool Renaming;

        /// <summary>When the child lists its parent's item, names the item's member (a list for grids and look-ups, else not)
        /// the designer named (see Keep), else the one whose rows (the list's items, else the member's value) have the most of
        /// the fields, then the one the owner's field holding the child is named after (its name holds the member's, or the
        /// member's holds it less "BindingSource"), then the first; with neither, the only list. True when named, or while the
        /// parent has no position (the member cannot be named yet, and the parent's item is nothing to read).</summary>
        public static bool Name(BindingSource child, IEnumerable<string> fields, bool lists, Control owner)
        {
            if (Renaming || child.DataMember != "" || !(child.DataSource is BindingSource parent) || child.Count == 0 || parent.Count == 0 || !ReferenceEquals(child[0], parent[0])) return false;
            if (parent.Position < 0) return true;
            var members = child[0].GetType().GetProperties().Where(p => IsList(p) == lists).ToList();
            var names = fields.Where(f => !string.IsNullOrEmpty(f)).Select(f => f.Split('.')[0]).ToList();
            int Fits(PropertyInfo p) => names.Count(f => Row(p).GetProperty(f, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null);
            var held = FieldName(owner, child); var stem = held.Replace("BindingSource", "");
            int Named(PropertyInfo p) => held.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) >= 0 ? p.Name.Length
                : stem != "" && p.Name.IndexOf(stem, StringComparison.OrdinalIgnoreCase) >= 0 ? stem.Length : 0;
            var member = members.FirstOrDefault(p => designed.TryGetValue(child, out var n) && p.Name == n[0]) ?? members.OrderByDescending(Fits).ThenByDescending(Named).FirstOrDefault(p => Fits(p) + Named(p) > 0) ?? (lists && members.Count == 1 ? members[0] : null);
            if (member == null) return false;
            child.DataMember = member.Name;
            return true;
        }

        static bool IsList(PropertyInfo p) => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType;
        static Type Row(PropertyInfo p) => IsList(p) ? p.PropertyType.GetGenericArguments()[0] : p.PropertyType;

        /// <summary>The name of the field the owner (or a control holding it) keeps the binding source in; the designer names it after the member.</summary>
        static string FieldName(Control owner, BindingSource child)
        {
            for (var c = owner; c != null; c = c.Parent)
                for (var t = c.GetType(); t != null && t.Assembly != typeof(Control).Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.FieldType == typeof(BindingSource) && ReferenceEquals(f.GetValue(c), child)) return f.Name;
            return "";
        }

        /// <summary>Reads the child's member again when the parent's item raises PropertyChanged for it (or for all its members):
        /// a new list is read by naming the member again, a changed one is reset.</summary>
        public static void Follow(BindingSource child)
        {
            if (!(child.DataSource is BindingSource parent) || followed.TryGetValue(child, out _)) return;
            followed.Add(child, parent);
            parent.ListChanged += (s, e) =>
            {
                if (e.ListChangedType != ListChangedType.ItemChanged || child.DataMember == "" || !ReferenceEquals(child.DataSource, parent) || parent.Current == null
                    || e.PropertyDescriptor != null && e.PropertyDescriptor.Name != child.DataMember) return;
                if (ReferenceEquals(child.List, ListBindingHelper.GetList(parent.Current, child.DataMember))) { child.ResetBindings(false); return; }
                var member = child.DataMember;
                child.SuspendBinding(); // the bound editors skip the moment the parent's item is listed (they would write to members it lacks)
                Renaming = true; child.DataMember = ""; Renaming = false;
                child.DataMember = member;
                child.ResumeBinding();
                child.ResetBindings(false); // and then show the new item's values
            };
        }
    }
}
