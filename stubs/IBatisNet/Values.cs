// Stand-in for IBatisNet's property access and result mapping: reads parameter paths (Prop, Prop.Sub, Prop[1], [1].Member) from
// models / IDictionary / lists / simple values, converts database values tolerantly and fills result objects by column name.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using IBatisNet.DataMapper.Exceptions;

namespace IBatisNet.DataMapper
{
    /// <summary>
    /// Static helpers that read parameter paths, write values back, convert between database and
    /// CLR values, and fill result objects from data records; two reflection caches, one for
    /// members by type and lowercased name and one for writable properties, are shared by all
    /// callers. Get walks name and [index] segments through dictionaries, lists and public members,
    /// and a simple or list-like root answers a leading name with itself. To converts tolerantly:
    /// DBNull gives the type's default, strings are parsed with the invariant culture, and arrays
    /// are converted element by element. RowMapper matches columns once per reader, ignoring case
    /// and then underscores, and WriteBack reuses that matching; read and conversion failures
    /// become DataMapperException naming the column.
    /// </summary>
    static class Values
    {
        static readonly Regex segment = new Regex(@"([^.\[\]]+)|\[(\d+)\]");
        static readonly ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>> setters = new ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>>();

        public static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(DateTimeOffset)
                || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        static string Norm(string name) { return name.Replace("_", "").ToLowerInvariant(); }

        static readonly ConcurrentDictionary<Tuple<Type, string>, MemberInfo> members = new ConcurrentDictionary<Tuple<Type, string>, MemberInfo>();
        static MemberInfo Member(Type t, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            return members.GetOrAdd(Tuple.Create(t, name.ToLowerInvariant()), k =>
                (MemberInfo)t.GetProperties(flags).FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase) && p.GetIndexParameters().Length == 0)
                ?? t.GetField(name, flags));
        }

        static object DictGet(IDictionary d, string key)
        {
            if (d.Contains(key)) return d[key];
            foreach (DictionaryEntry e in d) if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
            return null;
        }

        /// <summary>Value of a parameter path; a simple value (or a list, for a name) answers every name with itself.</summary>
        public static object Get(object obj, string path, string statement, out Type declared)
        {
            declared = null;
            bool root = true;
            foreach (Match m in segment.Matches(path))
            {
                if (obj == null || obj is DBNull) return null;
                declared = null;
                if (m.Groups[2].Success)
                {
                    int i = int.Parse(m.Groups[2].Value);
                    var list = obj as IList;
                    obj = list != null ? list[i] : ((IEnumerable)obj).Cast<object>().ElementAt(i);
                }
                else if (obj is IDictionary) obj = DictGet((IDictionary)obj, m.Groups[1].Value);
                else if (root && (IsSimple(obj.GetType()) || obj is IEnumerable)) { }
                else
                {
                    var member = Member(obj.GetType(), m.Groups[1].Value);
                    if (member == null) throw new DataMapperException("SqlMap statement '" + statement + "': no property '" + m.Groups[1].Value + "' in " + obj.GetType().FullName);
                    var p = member as PropertyInfo;
                    declared = p != null ? p.PropertyType : ((FieldInfo)member).FieldType;
                    obj = p != null ? p.GetValue(obj, null) : ((FieldInfo)member).GetValue(obj);
                }
                root = false;
            }
            return obj is DBNull ? null : obj;
        }

        /// <summary>Writes a value into a model property (converted to its type) or a dictionary key; returns the value written.</summary>
        public static object Set(object obj, string name, object value)
        {
            var d = obj as IDictionary;
            if (d != null)
            {
                string key = d.Keys.OfType<string>().FirstOrDefault(k => Norm(k) == Norm(name)) ?? name;
                d[key] = value;
                return value;
            }
            if (IsSimple(obj.GetType())) return value;
            var member = Member(obj.GetType(), name);
            var p = member as PropertyInfo;
            if (p != null && p.CanWrite) p.SetValue(obj, value = To(value, p.PropertyType), null);
            else if (member is FieldInfo) ((FieldInfo)member).SetValue(obj, value = To(value, ((FieldInfo)member).FieldType));
            return value;
        }

        /// <summary>Value as Npgsql binds it: enums as numbers, unsigned/byte/char widened.</summary>
        public static object ToDb(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is Enum) v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()), CultureInfo.InvariantCulture);
            if (v is byte || v is sbyte) return Convert.ToInt16(v);
            if (v is ushort) return Convert.ToInt32(v);
            if (v is uint) return Convert.ToInt64(v);
            if (v is ulong) return Convert.ToDecimal(v);
            if (v is char) return v.ToString();
            return v;
        }

        /// <summary>Tolerant conversion of a database value to a CLR type (DBNull/null -> default).</summary>
        public static object To(object v, Type t)
        {
            if (v == null || v is DBNull) return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            var inv = CultureInfo.InvariantCulture;
            if (v is DateTimeOffset) v = ((DateTimeOffset)v).LocalDateTime;
            if (u.IsInstanceOfType(v)) return v;
            var s = v as string;
            if (u == typeof(string)) return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", inv) : v is byte[] ? Convert.ToBase64String((byte[])v) : Convert.ToString(v, inv);
            if (u.IsEnum) return s != null && !Regex.IsMatch(s, @"^-?\d+$") ? Enum.Parse(u, s, true) : Enum.ToObject(u, To(v, Enum.GetUnderlyingType(u)));
            if (s != null)
            {
                s = s.Trim();
                if (u == typeof(bool)) return s == "1" || s.Equals("t", StringComparison.OrdinalIgnoreCase) || s.Equals("y", StringComparison.OrdinalIgnoreCase) || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                if (u == typeof(Guid)) return new Guid(s);
                if (u == typeof(DateTime)) return DateTime.Parse(s, inv);
                if (u == typeof(TimeSpan)) return TimeSpan.Parse(s, inv);
                if (u == typeof(char)) return s.Length > 0 ? s[0] : '\0';
                if (u.IsPrimitive || u == typeof(decimal)) { if (s.Length == 0) return Activator.CreateInstance(u); v = decimal.Parse(s, NumberStyles.Any, inv); }
            }
            var array = v as Array;
            if (array != null && u != typeof(string))
            {
                var elem = u.IsArray ? u.GetElementType() : u.IsGenericType ? u.GetGenericArguments()[0] : null;
                if (elem != null)
                {
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem));
                    foreach (var x in array) list.Add(To(x, elem));
                    if (u.IsInstanceOfType(list)) return list;
                    var arr = Array.CreateInstance(elem, list.Count);
                    list.CopyTo(arr, 0);
                    if (u.IsInstanceOfType(arr)) return arr;
                }
            }
            if (u == typeof(bool) && v is decimal) return (decimal)v != 0;
            return Convert.ChangeType(v, u, inv);
        }

        static Dictionary<string, PropertyInfo> Setters(Type t)
        {
            return setters.GetOrAdd(t, x =>
            {
                var d = new Dictionary<string, PropertyInfo>();
                var props = x.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0).ToList();
                foreach (var p in props) d[p.Name.ToLowerInvariant()] = p;                        // exact name (any case) wins
                foreach (var p in props) if (!d.ContainsKey(Norm(p.Name))) d[Norm(p.Name)] = p;   // then the name without '_'
                return d;
            });
        }

        static PropertyInfo Setter(Type t, string column)
        {
            PropertyInfo p;
            var d = Setters(t);
            return d.TryGetValue(column.ToLowerInvariant(), out p) || d.TryGetValue(Norm(column), out p) ? p : null;
        }

        static object Read(IDataRecord r, int i, string what)
        {
            try { return r.GetValue(i); }
            catch (Exception e) { throw new DataMapperException("Cannot read column '" + r.GetName(i) + "' for " + what + ": " + e.Message, e); }
        }

        static object Convert2(object v, PropertyInfo p, string column)
        {
            try { return To(v, p.PropertyType); }
            catch (Exception e) { throw new DataMapperException("Cannot put column '" + column + "' (" + v + ") into " + p.DeclaringType.Name + "." + p.Name + ": " + e.Message, e); }
        }

        /// <summary>How a row becomes a T: a simple T takes the first column, a dictionary all columns, a class its same-named properties.</summary>
        public static Func<IDataRecord, object> RowMapper(Type t, IDataRecord r)
        {
            if (IsSimple(t)) return row => To(Read(row, 0, t.Name), t);
            if (typeof(IDictionary).IsAssignableFrom(t) || t.IsAssignableFrom(typeof(Hashtable)))
            {
                bool hashtable = t.IsAssignableFrom(typeof(Hashtable));
                return row =>
                {
                    var d = hashtable ? new Hashtable(StringComparer.OrdinalIgnoreCase) : (IDictionary)Activator.CreateInstance(t);
                    for (int i = 0; i < row.FieldCount; i++) d[row.GetName(i)] = Read(row, i, t.Name) is DBNull ? null : row.GetValue(i);
                    return d;
                };
            }
            var props = Enumerable.Range(0, r.FieldCount).Select(i => Setter(t, r.GetName(i))).ToArray();
            return row =>
            {
                object o = Activator.CreateInstance(t);
                for (int i = 0; i < props.Length; i++)
                    if (props[i] != null) props[i].SetValue(o, Convert2(Read(row, i, t.Name), props[i], row.GetName(i)), null);
                return o;
            };
        }

        /// <summary>Output write-back of a &lt;procedure&gt;: each column of the row into the parameter's same-named property or key.</summary>
        public static void WriteBack(object param, IDataRecord r)
        {
            if (param == null || IsSimple(param.GetType())) return;
            var d = param as IDictionary;
            for (int i = 0; i < r.FieldCount; i++)
            {
                object v = Read(r, i, "write-back");
                if (v is DBNull) v = null;
                if (d != null) { Set(d, r.GetName(i), v); continue; }
                var p = Setter(param.GetType(), r.GetName(i));
                if (p != null) p.SetValue(param, Convert2(v, p, r.GetName(i)), null);
            }
        }
    }
}
