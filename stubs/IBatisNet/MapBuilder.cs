// Stand-in for IBatisNet.DataMapper.Configuration.DomSqlMapBuilder: reads SqlMap.config and its sqlMap files into statements.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using IBatisNet.DataMapper.Exceptions;

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        class Watched { public SqlMapper Mapper; public DateTime Stamp; }
        static readonly Dictionary<string, Watched> watched = new Dictionary<string, Watched>(StringComparer.OrdinalIgnoreCase);
        static readonly string[] kinds = { "select", "insert", "update", "delete", "statement", "procedure" };

        /// <summary>Values for ${name} in the config (else appSettings[name]).</summary>
        public NameValueCollection Properties { get; set; }

        public ISqlMapper Configure(Stream stream)
        {
            var mapper = new SqlMapper();
            Load(mapper, XDocument.Load(stream), "stream");
            return mapper;
        }

        /// <summary>One mapper per config file (relative to the application base directory), reloaded when the file changes.</summary>
        public ISqlMapper ConfigureAndWatch(string resource)
        {
            // Unlike IBatisNet, which watches the config file and reruns a configure callback when
            // it changes, this stub starts no watcher. It rereads the file only when this method
            // is called again and the file's last write time differs from the stored stamp, and
            // then it refills the same mapper object.
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resource));
            if (!File.Exists(path)) throw new DataMapperException("SqlMap config file not found: " + path);
            var stamp = File.GetLastWriteTimeUtc(path);
            lock (watched)
            {
                Watched w;
                if (watched.TryGetValue(path, out w) && w.Stamp == stamp) return w.Mapper;
                var mapper = w != null ? w.Mapper : new SqlMapper();
                Load(mapper, XDocument.Load(path), path);
                watched[path] = new Watched { Mapper = mapper, Stamp = stamp };
                return mapper;
            }
        }

        static IEnumerable<XElement> Els(XContainer x, string name) { return x.Descendants().Where(e => e.Name.LocalName == name); }
        internal static string Attr(XElement e, string name) { var a = e == null ? null : e.Attribute(name); return a == null ? null : a.Value; }

        string Subst(string s)
        {
            return s == null ? null : Regex.Replace(s, @"\$\{([^}]+)\}", m =>
                (Properties != null ? Properties[m.Groups[1].Value] : null) ?? ConfigurationManager.AppSettings[m.Groups[1].Value] ?? m.Value);
        }

        void Load(SqlMapper mapper, XDocument config, string source)
        {
            // Only the connectionString of dataSource is read, and every statement then runs
            // through Npgsql. IBatisNet instead opens its connections through the provider that
            // the config names.
            var ds = Els(config, "dataSource").FirstOrDefault();
            if (ds == null) throw new DataMapperException("No <dataSource> in SqlMap config " + source);
            var all = new Dictionary<string, Statement>();
            var fragments = new Dictionary<string, XElement>();
            foreach (var sm in Els(config, "sqlMap"))
            {
                string embedded = Subst(Attr(sm, "embedded")), file = Subst(Attr(sm, "resource") ?? Attr(sm, "uri") ?? Attr(sm, "url"));
                XDocument map;
                if (embedded != null)
                {
                    int comma = embedded.IndexOf(',');
                    string res = comma < 0 ? embedded.Trim() : embedded.Substring(0, comma).Trim();
                    string asmName = comma < 0 ? "Data" : embedded.Substring(comma + 1).Trim();
                    var asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == asmName) ?? Assembly.Load(asmName);
                    using (var stream = asm.GetManifestResourceStream(res))
                    {
                        if (stream == null) throw new DataMapperException("SqlMap resource '" + res + "' not found in assembly " + asmName);
                        map = XDocument.Load(stream);
                    }
                }
                else if (file != null) map = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
                else continue;
                ReadMap(map, embedded ?? file, all, fragments);
            }
            mapper.Init(Subst(Attr(ds, "connectionString")), all);
        }

        static void ReadMap(XDocument map, string source, Dictionary<string, Statement> all, Dictionary<string, XElement> fragments)
        {
            string ns = Attr(map.Root, "namespace");
            Func<string, string> full = id => string.IsNullOrEmpty(ns) ? id : ns + "." + id;
            foreach (var a in Els(map, "typeAlias")) TypeResolver.Aliases[Attr(a, "alias")] = Attr(a, "type");
            foreach (var f in Els(map, "sql")) fragments[full(Attr(f, "id"))] = f;
            foreach (var e in map.Root.Descendants().Where(x => kinds.Contains(x.Name.LocalName)))
            {
                // Only resultClass is read. The resultMap, parameterMap and cacheModel attributes
                // are ignored here, while IBatisNet maps results and parameters through them.
                var st = new Statement(full(Attr(e, "id")), e.Name.LocalName, e, Attr(e, "resultClass"), ns, fragments);
                if (all.ContainsKey(st.Name)) throw new DataMapperException("SqlMap statement '" + st.Name + "' is defined twice (" + source + ")");
                var key = e.Elements().FirstOrDefault(x => x.Name.LocalName == "selectKey");
                if (key != null)
                {
                    string type = Attr(key, "type");
                    bool textBefore = key.NodesBeforeSelf().OfType<XText>().Any(t => t.Value.Trim().Length > 0);
                    st.Key = new Statement(st.Name + ".selectKey", "selectKey", key, Attr(key, "resultClass"), ns, fragments)
                    {
                        Property = Attr(key, "property"),
                        Pre = type != null ? type.Equals("pre", StringComparison.OrdinalIgnoreCase) : !textBefore
                    };
                }
                all.Add(st.Name, st);
            }
        }
    }

    /// <summary>A parsed statement: its XML body is rendered per call by SqlBuilder.</summary>
    class Statement
    {
        public readonly string Name, Kind, ResultClass, Namespace;
        public readonly XElement Body;
        public readonly Dictionary<string, XElement> Fragments;
        public Statement Key;
        public string Property;
        public bool Pre;
        Type resultType;

        public Statement(string name, string kind, XElement body, string resultClass, string ns, Dictionary<string, XElement> fragments)
        {
            Name = name; Kind = kind; Body = body; ResultClass = resultClass; Namespace = ns; Fragments = fragments;
        }

        public Type ResultType
        {
            get { return resultType ?? (string.IsNullOrEmpty(ResultClass) ? null : resultType = TypeResolver.Resolve(ResultClass, Name)); }
        }

        public XElement Fragment(string refid)
        {
            XElement f;
            if (refid != null && (Fragments.TryGetValue(Namespace + "." + refid, out f) || Fragments.TryGetValue(refid, out f))) return f;
            throw new DataMapperException("SqlMap statement '" + Name + "': <include refid=\"" + refid + "\"/> names no <sql> fragment");
        }
    }

    /// <summary>resultClass names: aliases or type names ("Data.Model.X, Data" or "Data.Model.X") of loaded assemblies.</summary>
    static class TypeResolver
    {
        public static readonly ConcurrentDictionary<string, string> Aliases = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly ConcurrentDictionary<string, Type> cache = new ConcurrentDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Type> builtIn = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "Int32", typeof(int) }, { "integer", typeof(int) }, { "long", typeof(long) }, { "Int64", typeof(long) },
            { "short", typeof(short) }, { "Int16", typeof(short) }, { "decimal", typeof(decimal) }, { "double", typeof(double) },
            { "float", typeof(float) }, { "string", typeof(string) }, { "DateTime", typeof(DateTime) }, { "date", typeof(DateTime) },
            { "bool", typeof(bool) }, { "boolean", typeof(bool) }, { "byte", typeof(byte) }, { "guid", typeof(Guid) }, { "object", typeof(object) },
            { "Hashtable", typeof(System.Collections.Hashtable) }, { "map", typeof(System.Collections.Hashtable) }, { "hashmap", typeof(System.Collections.Hashtable) },
        };

        public static Type Resolve(string name, string statement)
        {
            Type t;
            if (cache.TryGetValue(name, out t)) return t;
            string n = name.Trim(), alias;
            if (Aliases.TryGetValue(n, out alias)) n = alias;
            if (!builtIn.TryGetValue(n, out t)) t = Type.GetType(n, false, true);
            if (t == null)
            {
                int comma = n.IndexOf(',');
                string typeName = comma < 0 ? n : n.Substring(0, comma).Trim();
                t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false, true)).FirstOrDefault(x => x != null);
                if (t == null && comma >= 0)
                    try { t = Assembly.Load(n.Substring(comma + 1).Trim()).GetType(typeName, false, true); } catch (Exception) { }
            }
            if (t == null) throw new DataMapperException("SqlMap statement '" + statement + "': unknown resultClass '" + name + "'");
            return cache[name] = t;
        }
    }
}
