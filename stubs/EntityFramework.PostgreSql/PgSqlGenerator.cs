// Stands in for the SQL Server provider's SQL generator: turns Entity Framework command trees into PostgreSQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using Npgsql;

namespace EntityFramework.PostgreSql
{
    // Every relational node becomes a sub-select; its columns are named by the member path they hold ("a.b" -> c7).
    internal sealed class PgSqlGenerator
    {
        private sealed class Rel { public string From; public List<KeyValuePair<string, string>> Cols = new List<KeyValuePair<string, string>>(); }

        private readonly NpgsqlCommand _command; // null: constants are written as literals (migration scripts)
        private readonly Dictionary<string, KeyValuePair<string, Rel>> _vars = new Dictionary<string, KeyValuePair<string, Rel>>();
        private bool _dml;
        private int _n;

        public PgSqlGenerator(NpgsqlCommand command) { _command = command; }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static string Path(string prefix, string path) => path.Length == 0 ? prefix : prefix + "." + path;

        public static string StoreName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "interval";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: return "text";
            }
        }

        private static PrimitiveTypeKind Kind(TypeUsage t) => t.EdmType is PrimitiveType p ? p.PrimitiveTypeKind
            : t.EdmType is EnumType e ? e.UnderlyingType.PrimitiveTypeKind : PrimitiveTypeKind.String;

        public static DbType DbTypeOf(TypeUsage t)
        {
            switch (Kind(t))
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.DateTimeOffset: return DbType.DateTimeOffset;
                case PrimitiveTypeKind.Time: return DbType.Time;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                default: return DbType.String;
            }
        }

        public static string Table(EntitySetBase set)
        {
            string Meta(string n) => set.MetadataProperties.TryGetValue(n, false, out var p) ? p.Value as string : null;
            return Quote(Meta("Schema") ?? set.EntityContainer.Name) + "." + Quote(Meta("Table") ?? set.Name);
        }

        public string Generate(DbCommandTree tree)
        {
            _dml = tree is DbModificationCommandTree;
            switch (tree)
            {
                case DbQueryCommandTree q:
                    var r = R(q.Query);
                    return "SELECT " + string.Join(", ", r.Cols.Select(c => "t." + Quote(c.Value))) + " FROM " + r.From + " AS t";
                case DbInsertCommandTree i:
                    return "INSERT INTO " + Bind(i.Target) + (i.SetClauses.Count == 0 ? " DEFAULT VALUES" :
                        " (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name))) +
                        ") VALUES (" + string.Join(", ", i.SetClauses.Cast<DbSetClause>().Select(s => E(s.Value))) + ")") + Returning(i.Returning);
                case DbUpdateCommandTree u:
                    return "UPDATE " + Bind(u.Target) + " SET " + string.Join(", ", u.SetClauses.Cast<DbSetClause>().Select(s =>
                        Quote(((DbPropertyExpression)s.Property).Property.Name) + " = " + E(s.Value))) + " WHERE " + E(u.Predicate) + Returning(u.Returning);
                case DbDeleteCommandTree d:
                    return "DELETE FROM " + Bind(d.Target) + " WHERE " + E(d.Predicate);
                default:
                    throw new NotSupportedException(tree.GetType().Name);
            }
        }

        private string Returning(DbExpression e) => e == null ? "" : " RETURNING " + string.Join(", ", F(e).Select(c => c.Value));

        // Binds an input to a new alias under its variable name and returns the FROM item.
        private string Bind(DbExpressionBinding b, params string[] alsoNames)
        {
            var r = R(b.Expression);
            var alias = "t" + ++_n;
            foreach (var name in alsoNames.Concat(new[] { b.VariableName })) _vars[name] = new KeyValuePair<string, Rel>(alias, r);
            return r.From + " AS " + alias;
        }

        private Rel Select(string sql, IEnumerable<KeyValuePair<string, string>> cols)
        {
            var r = new Rel();
            var list = new List<string>();
            foreach (var c in cols)
            {
                var name = "c" + ++_n;
                list.Add(c.Value + " AS " + name);
                r.Cols.Add(new KeyValuePair<string, string>(c.Key, name));
            }
            r.From = "(SELECT " + (list.Count == 0 ? "1 AS " + Quote("c" + ++_n) : string.Join(", ", list)) + sql + ")";
            return r;
        }

        // The same columns as the input, under the same names.
        private Rel Keep(DbExpressionBinding b, Func<string, string> rest)
        {
            var from = Bind(b);
            var v = _vars[b.VariableName];
            return new Rel { From = "(SELECT " + v.Key + ".*" + rest(" FROM " + from) + ")", Cols = v.Value.Cols };
        }

        private static string Order(IList<DbSortClause> keys, Func<DbExpression, string> e) =>
            " ORDER BY " + string.Join(", ", keys.Select(k => e(k.Expression) + (k.Ascending ? " ASC" : " DESC") + (k.Ascending ? " NULLS FIRST" : " NULLS LAST")));

        private Rel R(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression s:
                    return new Rel { From = Table(s.Target), Cols = ((EntityType)s.Target.ElementType).Properties.Select(p => new KeyValuePair<string, string>(p.Name, p.Name)).ToList() };
                case DbFilterExpression f:
                    return Keep(f.Input, from => from + " WHERE " + E(f.Predicate));
                case DbProjectExpression p:
                    if (p.Input.Expression is DbSortExpression ps)
                    {
                        var pfrom = Bind(ps.Input, p.Input.VariableName);
                        return Select(" FROM " + pfrom + Order(ps.SortOrder, E), F(p.Projection));
                    }
                    var from = Bind(p.Input);
                    return Select(" FROM " + from, F(p.Projection));
                case DbSortExpression so:
                    return Keep(so.Input, fr => fr + Order(so.SortOrder, E));
                case DbSkipExpression sk:
                    return Keep(sk.Input, fr => fr + Order(sk.SortOrder, E) + " OFFSET " + E(sk.Count));
                case DbLimitExpression l:
                    var inner = R(l.Argument);
                    return new Rel { From = inner.From.StartsWith("(SELECT") ? inner.From.Substring(0, inner.From.Length - 1) + " LIMIT " + E(l.Limit) + ")"
                        : "(SELECT * FROM " + inner.From + " AS t LIMIT " + E(l.Limit) + ")", Cols = inner.Cols };
                case DbDistinctExpression d:
                    var dr = R(d.Argument);
                    return new Rel { From = "(SELECT DISTINCT * FROM " + dr.From + " AS t)", Cols = dr.Cols };
                case DbJoinExpression j:
                    var jl = Bind(j.Left);
                    var jr = Bind(j.Right);
                    var kind = j.ExpressionKind == DbExpressionKind.InnerJoin ? " JOIN " : j.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT JOIN " : " FULL JOIN ";
                    return Select(" FROM " + jl + kind + jr + " ON " + E(j.JoinCondition), Vars(j.Left, j.Right));
                case DbCrossJoinExpression cj:
                    return Select(" FROM " + string.Join(" CROSS JOIN ", cj.Inputs.Select(i => Bind(i)).ToList()), Vars(cj.Inputs.ToArray()));
                case DbApplyExpression a:
                    var al = Bind(a.Input);
                    var ar = Bind(a.Apply);
                    var lateral = a.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + ar : " LEFT JOIN LATERAL " + ar + " ON TRUE";
                    return Select(" FROM " + al + lateral, Vars(a.Input, a.Apply));
                case DbGroupByExpression g:
                    var gfrom = Bind(g.Input.Expression.BindAs(g.Input.VariableName), g.Input.GroupVariableName);
                    var row = (RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType;
                    var cols = g.Keys.Select((k, i) => new KeyValuePair<string, string>(row.Properties[i].Name, E(k)))
                        .Concat(g.Aggregates.Select((ag, i) => new KeyValuePair<string, string>(row.Properties[g.Keys.Count + i].Name, Aggregate((DbFunctionAggregate)ag)))).ToList();
                    return Select(" FROM " + gfrom + (g.Keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", Enumerable.Range(1, g.Keys.Count))), cols);
                case DbUnionAllExpression _: case DbIntersectExpression _: case DbExceptExpression _:
                    var b = (DbBinaryExpression)e;
                    var left = R(b.Left);
                    var right = R(b.Right);
                    var op = e is DbUnionAllExpression ? " UNION ALL " : e is DbIntersectExpression ? " INTERSECT " : " EXCEPT ";
                    return new Rel { From = "(SELECT " + string.Join(", ", left.Cols.Select(c => "l." + Quote(c.Value))) + " FROM " + left.From + " AS l" + op +
                        "SELECT " + string.Join(", ", left.Cols.Select(c => "r." + Quote(right.Cols.First(x => x.Key == c.Key).Value))) + " FROM " + right.From + " AS r)", Cols = left.Cols };
                case DbNewInstanceExpression n:
                    var rows = n.Arguments.Select(x => Select("", F(x))).ToList();
                    if (rows.Count == 0) return Select(" WHERE FALSE", new[] { new KeyValuePair<string, string>("", "NULL") });
                    return new Rel { From = "(" + string.Join(" UNION ALL ", rows.Select(x => x.From.Substring(1, x.From.Length - 2))) + ")", Cols = rows[0].Cols };
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        // Columns of both sides of a join or apply, named by variable.
        private IEnumerable<KeyValuePair<string, string>> Vars(params DbExpressionBinding[] bindings) =>
            bindings.SelectMany(b => _vars[b.VariableName].Value.Cols.Select(c => new KeyValuePair<string, string>(Path(b.VariableName, c.Key), _vars[b.VariableName].Key + "." + Quote(c.Value)))).ToList();

        private string Aggregate(DbFunctionAggregate a)
        {
            var arg = a.Arguments.Count == 0 ? "*" : (a.Distinct ? "DISTINCT " : "") + E(a.Arguments[0]);
            var name = a.Function.Name == "BigCount" ? "count" : a.Function.Name.ToLowerInvariant();
            if (arg != "*" && a.Arguments[0] is DbConstantExpression && name == "count") arg = "*";
            return "CAST(" + name + "(" + arg + ") AS " + StoreName(Kind(a.ResultType)) + ")";
        }

        // Flattens a value into (member path, SQL) pairs; a scalar has the empty path.
        private List<KeyValuePair<string, string>> F(DbExpression e)
        {
            switch (e)
            {
                case DbVariableReferenceExpression v:
                    var bound = _vars[v.VariableName];
                    return bound.Value.Cols.Select(c => new KeyValuePair<string, string>(c.Key, _dml ? Quote(c.Value) : bound.Key + "." + Quote(c.Value))).ToList();
                case DbPropertyExpression p:
                    var name = p.Property.Name;
                    return F(p.Instance).Where(c => c.Key == name || c.Key.StartsWith(name + ".")).Select(c => new KeyValuePair<string, string>(c.Key.Substring(Math.Min(c.Key.Length, name.Length + 1)), c.Value)).ToList();
                case DbNewInstanceExpression n when !(n.ResultType.EdmType is CollectionType):
                    var members = ((StructuralType)n.ResultType.EdmType).Members;
                    return n.Arguments.SelectMany((a, i) => F(a).Select(c => new KeyValuePair<string, string>(Path(members[i].Name, c.Key), c.Value))).ToList();
                case DbElementExpression el:
                    var r = R(el.Argument);
                    return r.Cols.Select(c => new KeyValuePair<string, string>(c.Key, "(SELECT t." + Quote(c.Value) + " FROM " + r.From + " AS t LIMIT 1)")).ToList();
                default:
                    return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("", E(e)) };
            }
        }

        internal string Constant(object value, TypeUsage type)
        {
            if (_command != null && _dml)
            {
                var p = new NpgsqlParameter("p" + _command.Parameters.Count, DbTypeOf(type)) { Value = value };
                _command.Parameters.Add(p);
                return "@" + p.ParameterName;
            }
            switch (value)
            {
                case bool b: return b ? "TRUE" : "FALSE";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case Guid g: return "'" + g + "'::uuid";
                case DateTime d: return "'" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'::timestamp";
                case DateTimeOffset o: return "'" + o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture) + "'::timestamptz";
                case TimeSpan t: return "'" + t.ToString("c", CultureInfo.InvariantCulture) + "'::interval";
                case byte[] bytes: return "'\\x" + BitConverter.ToString(bytes).Replace("-", "") + "'::bytea";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                default: return "CAST(" + Convert.ToString(value, CultureInfo.InvariantCulture) + " AS " + StoreName(Kind(type)) + ")";
            }
        }

        private static bool IsString(DbExpression e) => e.ResultType.EdmType is PrimitiveType p && p.PrimitiveTypeKind == PrimitiveTypeKind.String;

        private string E(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression c: return Constant(c.Value, c.ResultType);
                case DbNullExpression _: return "CAST(NULL AS " + StoreName(Kind(e.ResultType)) + ")";
                case DbParameterReferenceExpression p: return "@" + p.ParameterName;
                case DbPropertyExpression _: case DbVariableReferenceExpression _: case DbElementExpression _: return F(e).Single().Value;
                case DbComparisonExpression c:
                    var op = c.ExpressionKind == DbExpressionKind.Equals ? " = " : c.ExpressionKind == DbExpressionKind.NotEquals ? " <> " : c.ExpressionKind == DbExpressionKind.LessThan ? " < "
                        : c.ExpressionKind == DbExpressionKind.LessThanOrEquals ? " <= " : c.ExpressionKind == DbExpressionKind.GreaterThan ? " > " : " >= ";
                    // Text compares case-insensitively, as under SQL Server's default collation.
                    return IsString(c.Left) && !_dml ? "(lower(" + E(c.Left) + ")" + op + "lower(" + E(c.Right) + "))" : "(" + E(c.Left) + op + E(c.Right) + ")";
                case DbAndExpression a: return "(" + E(a.Left) + " AND " + E(a.Right) + ")";
                case DbOrExpression o: return "(" + E(o.Left) + " OR " + E(o.Right) + ")";
                case DbNotExpression n: return "(NOT " + E(n.Argument) + ")";
                case DbIsNullExpression n: return "(" + F(n.Argument).First().Value + " IS NULL)";
                case DbIsEmptyExpression ie: return "(NOT EXISTS (SELECT 1 FROM " + R(ie.Argument).From + " AS t))";
                case DbLikeExpression l:
                    return "(" + E(l.Argument) + " ILIKE " + E(l.Pattern) + (l.Escape is DbNullExpression ? "" : " ESCAPE " + E(l.Escape)) + ")";
                case DbInExpression i:
                    Func<DbExpression, string> ci = x => IsString(x) && !_dml ? "lower(" + E(x) + ")" : E(x);
                    return i.List.Count == 0 ? "FALSE" : "(" + ci(i.Item) + " IN (" + string.Join(", ", i.List.Select(ci)) + "))";
                case DbArithmeticExpression a:
                    if (a.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + E(a.Arguments[0]) + ")";
                    var aop = a.ExpressionKind == DbExpressionKind.Plus ? " + " : a.ExpressionKind == DbExpressionKind.Minus ? " - " : a.ExpressionKind == DbExpressionKind.Multiply ? " * "
                        : a.ExpressionKind == DbExpressionKind.Divide ? " / " : " % ";
                    return "(" + E(a.Arguments[0]) + aop + E(a.Arguments[1]) + ")";
                case DbCaseExpression k:
                    return "(CASE" + string.Concat(k.When.Select((w, i) => " WHEN " + E(w) + " THEN " + E(k.Then[i]))) + " ELSE " + E(k.Else) + " END)";
                case DbCastExpression c: return "CAST(" + E(c.Argument) + " AS " + StoreName(Kind(c.ResultType)) + ")";
                case DbFunctionExpression f: return Function(f);
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        private string Function(DbFunctionExpression f)
        {
            var a = f.Arguments.Select(E).ToList();
            string Part(string p) => "CAST(date_part('" + p + "', " + a[0] + ") AS int4)";
            string Add(string unit) => "(" + a[0] + " + " + a[1] + " * interval '1 " + unit + "')";
            // This counts whole elapsed units, unlike SQL Server's DATEDIFF, which counts unit
            // boundaries crossed. From 10:59 to 11:01 this gives 0 hours, where DATEDIFF gives 1.
            string Diff(int seconds) => "CAST(floor(extract(epoch FROM " + a[1] + " - " + a[0] + ") / " + seconds + ") AS int4)";
            if (f.Function.NamespaceName != "Edm") return Quote(f.Function.Name) + "(" + string.Join(", ", a) + ")";
            switch (f.Function.Name)
            {
                case "Contains": return "(strpos(lower(" + a[0] + "), lower(" + a[1] + ")) > 0)";
                case "StartsWith": return "starts_with(lower(" + a[0] + "), lower(" + a[1] + "))";
                case "EndsWith": return "(right(lower(" + a[0] + "), length(" + a[1] + ")) = lower(" + a[1] + "))";
                case "IndexOf": return "strpos(lower(" + a[1] + "), lower(" + a[0] + "))";
                case "Concat": return "concat(" + a[0] + ", " + a[1] + ")";
                // PostgreSQL's length counts trailing spaces, unlike the LEN that SQL Server's
                // provider emits. For "ab  " this gives 4, where LEN gives 2.
                case "Length": return "CAST(length(" + a[0] + ") AS int4)";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Substring": return "substr(" + string.Join(", ", a) + ")";
                case "Replace": return "replace(" + string.Join(", ", a) + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "Reverse": return "reverse(" + a[0] + ")";
                case "CurrentDateTime": return "CAST(statement_timestamp() AS timestamp)";
                case "CurrentUtcDateTime": return "(now() AT TIME ZONE 'utc')";
                case "CurrentDateTimeOffset": return "now()";
                case "Year": case "Month": case "Day": case "Hour": case "Minute": return Part(f.Function.Name.ToLowerInvariant());
                case "Second": return "CAST(floor(date_part('second', " + a[0] + ")) AS int4)";
                case "DayOfYear": return Part("doy");
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "CreateDateTime": return "make_timestamp(" + string.Join(", ", a) + ")";
                case "AddYears": return Add("year");
                case "AddMonths": return Add("month");
                case "AddDays": return Add("day");
                case "AddHours": return Add("hour");
                case "AddMinutes": return Add("minute");
                case "AddSeconds": return Add("second");
                case "DiffDays": return "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))";
                case "DiffHours": return Diff(3600);
                case "DiffMinutes": return Diff(60);
                case "DiffSeconds": return Diff(1);
                case "Abs": case "Floor": case "Round": case "Power": return f.Function.Name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
                case "Ceiling": return "ceil(" + a[0] + ")";
                case "Truncate": return "trunc(" + string.Join(", ", a) + ")";
                case "NewGuid": return "gen_random_uuid()";
                // Canonical functions not listed here, such as DiffMonths or AddMilliseconds,
                // throw. The SQL Server provider translates them.
                default: throw new NotSupportedException("Edm." + f.Function.Name);
            }
        }
    }
}
