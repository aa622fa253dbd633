// Stand-in for IBatisNet's dynamic SQL: renders a statement body (dynamic tags, iterate, include) for one parameter object,
// binds #Prop# as Npgsql parameters and substitutes $Prop$ as literal text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.Exceptions;
using Npgsql;
using NpgsqlTypes;

namespace IBatisNet.DataMapper
{
    class SqlBuilder
    {
        static readonly Regex token = new Regex(@"#([A-Za-z_\[][^#\s]*)#|(?<!\$)\$([A-Za-z_\[][\w.\[\]]*)\$(?!\$)");
        readonly Statement st;
        readonly object param;
        readonly List<KeyValuePair<string, int>> frames = new List<KeyValuePair<string, int>>();   // open iterates: property, index
        bool overridePrepend;   // inside <dynamic>: the first tag with output drops its prepend

        public SqlBuilder(Statement st, object param) { this.st = st; this.param = param; }

        public void Build(NpgsqlCommand cmd)
        {
            string sql = Children(st.Body);
            cmd.CommandText = token.Replace(sql, m =>
            {
                if (m.Groups[2].Success) return Literal(Get(m.Groups[2].Value));
                // Anything after ':' or ',' in an inline parameter such as #Prop:Type# or
                // #Prop,type=...# is dropped, so inline database types are ignored here, unlike
                // IBatisNet, which applies them. For a null value, the parameter type comes from
                // the property's declared type instead.
                string name = m.Groups[1].Value.Split(':', ',')[0];
                Type declared;
                object v = Values.Get(param, name, st.Name, out declared);
                var p = new NpgsqlParameter("p" + cmd.Parameters.Count, Values.ToDb(v) ?? DBNull.Value);
                var dbType = v == null ? DbType(declared) : null;
                if (dbType != null) p.NpgsqlDbType = dbType.Value;
                cmd.Parameters.Add(p);
                return "@" + p.ParameterName;
            });
        }

        object Get(string path) { Type t; return Values.Get(param, path, st.Name, out t); }

        static string Literal(object v)
        {
            v = Values.ToDb(v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
        }

        static NpgsqlDbType? DbType(Type t)
        {
            if (t == null) return null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsEnum) t = Enum.GetUnderlyingType(t);
            if (t == typeof(string)) return NpgsqlDbType.Text;
            if (t == typeof(DateTime)) return NpgsqlDbType.Timestamp;
            if (t == typeof(long)) return NpgsqlDbType.Bigint;
            if (t == typeof(int)) return NpgsqlDbType.Integer;
            if (t == typeof(short) || t == typeof(byte)) return NpgsqlDbType.Smallint;
            if (t == typeof(decimal)) return NpgsqlDbType.Numeric;
            if (t == typeof(double)) return NpgsqlDbType.Double;
            if (t == typeof(float)) return NpgsqlDbType.Real;
            if (t == typeof(bool)) return NpgsqlDbType.Boolean;
            if (t == typeof(byte[])) return NpgsqlDbType.Bytea;
            if (t == typeof(Guid)) return NpgsqlDbType.Uuid;
            return null;
        }

        /// <summary>Replaces "Prop[]" by "Prop[i]" for the open iterates, and a leading "[]" by the innermost iterate's current item.</summary>
        string Fix(string s, bool attribute)
        {
            if (s == null || frames.Count == 0) return s;
            foreach (var f in frames) if (f.Key != "") s = s.Replace(f.Key + "[]", f.Key + "[" + f.Value + "]");
            var last = frames[frames.Count - 1];
            string item = last.Key + "[" + last.Value + "]";
            s = s.Replace("#[]", "#" + item).Replace("$[]", "$" + item);
            return attribute && s.StartsWith("[]") ? item + s.Substring(2) : s;
        }

        string Children(XElement e)
        {
            var sb = new StringBuilder();
            foreach (var n in e.Nodes())
            {
                var text = n as XText;
                if (text != null)
                {
                    string s = Fix(text.Value, false);
                    if (s.Trim().Length > 0) overridePrepend = false;
                    sb.Append(s);
                }
                else if (n is XElement) sb.Append(Tag((XElement)n));
            }
            return sb.ToString();
        }

        string Tag(XElement e)
        {
            string name = e.Name.LocalName, prepend = DomSqlMapBuilder.Attr(e, "prepend"), body;
            if (name == "selectKey") return "";
            if (name == "include") return Children(st.Fragment(DomSqlMapBuilder.Attr(e, "refid")));
            bool claim = false;
            if (name == "dynamic")
            {
                bool outer = overridePrepend;
                overridePrepend = true;
                body = Children(e);
                overridePrepend = outer && body.Trim().Length == 0;
            }
            else
            {
                if (!Test(e)) return "";
                claim = overridePrepend && !string.IsNullOrEmpty(prepend);
                if (claim) overridePrepend = false;
                body = name == "iterate" ? Iterate(e) : Children(e);
                if (claim && body.Trim().Length == 0) overridePrepend = true;
            }
            if (body.Trim().Length == 0) return "";
            return " " + (claim || string.IsNullOrEmpty(prepend) ? "" : prepend + " ") + body + " ";
        }

        string Iterate(XElement e)
        {
            string prop = Fix(DomSqlMapBuilder.Attr(e, "property"), true) ?? "";
            object v = prop == "" ? param : Get(prop);
            if (v == null) return "";
            if (!(v is IEnumerable) || v is string) throw new DataMapperException("SqlMap statement '" + st.Name + "': <iterate property=\"" + prop + "\"> is not a list");
            var parts = new List<string>();
            int i = 0;
            foreach (var item in (IEnumerable)v)
            {
                frames.Add(new KeyValuePair<string, int>(prop, i++));
                parts.Add(Children(e));
                frames.RemoveAt(frames.Count - 1);
            }
            if (parts.Count == 0) return "";
            return DomSqlMapBuilder.Attr(e, "open") + string.Join(DomSqlMapBuilder.Attr(e, "conjunction") ?? "", parts) + DomSqlMapBuilder.Attr(e, "close");
        }

        bool Test(XElement e)
        {
            string name = e.Name.LocalName;
            switch (name)
            {
                case "iterate": return true;
                case "isParameterPresent": return param != null;
                case "isNotParameterPresent": return param == null;
            }
            string prop = Fix(DomSqlMapBuilder.Attr(e, "property"), true);
            object v = string.IsNullOrEmpty(prop) ? param : Get(prop);
            switch (name)
            {
                case "isNull": return v == null;
                case "isNotNull": return v != null;
                case "isEmpty": return IsEmpty(v);
                case "isNotEmpty": return !IsEmpty(v);
            }
            string compareProperty = Fix(DomSqlMapBuilder.Attr(e, "compareProperty"), true);
            object other = compareProperty != null ? Get(compareProperty) : DomSqlMapBuilder.Attr(e, "compareValue");
            int? c = Compare(v, other);
            switch (name)
            {
                case "isEqual": return c == 0;
                case "isNotEqual": return c != 0;
                case "isGreaterThan": return c > 0;
                case "isGreaterEqual": return c >= 0;
                case "isLessThan": return c < 0;
                case "isLessEqual": return c <= 0;
            }
            // isPropertyAvailable and isNotPropertyAvailable, which IBatisNet supports, reach this
            // line and throw in this stub.
            throw new DataMapperException("SqlMap statement '" + st.Name + "': unsupported element <" + name + ">");
        }

        static bool IsEmpty(object v)
        {
            if (v == null) return true;
            if (v is string) return ((string)v).Length == 0;
            var c = v as ICollection;
            if (c != null) return c.Count == 0;
            var en = v as IEnumerable;
            return en != null && !en.GetEnumerator().MoveNext();
        }

        /// <summary>Compares a property value with compareValue/compareProperty: numerically, as date, bool or text; null when either is null.</summary>
        static int? Compare(object v, object other)
        {
            if (v == null || other == null) return null;
            v = Values.ToDb(v); other = Values.ToDb(other);
            string o = Convert.ToString(other, CultureInfo.InvariantCulture);
            decimal a, b;
            if (!(v is string) && decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out a)
                && decimal.TryParse(o, NumberStyles.Any, CultureInfo.InvariantCulture, out b)) return a.CompareTo(b);
            DateTime d;
            if (v is DateTime && DateTime.TryParse(o, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return ((DateTime)v).CompareTo(d);
            bool f;
            if (v is bool && bool.TryParse(o, out f)) return ((bool)v).CompareTo(f);
            return string.CompareOrdinal(Convert.ToString(v, CultureInfo.InvariantCulture), o);
        }
    }
}
