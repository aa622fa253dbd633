// Stand-in for IBatisNet.DataMapper (SqlMapper, sessions, HybridWebThreadSessionStore), running every statement on PostgreSQL via Npgsql.
// Output write-back: a <procedure> statement runs its SQL as a query and copies each column of its first result row into the
// same-named settable property (or Hashtable key) of the parameter object, e.g. <procedure id="PBasNumberUpdate">SELECT * FROM p_bas_number_update(#NumType#)</procedure>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.Exceptions;
using IBatisNet.DataMapper.SessionStore;
using Npgsql;

namespace IBatisNet.DataMapper.Exceptions
{
    public class DataMapperException : Exception
    {
        public DataMapperException(string message, Exception inner = null) : base(message, inner) { }
    }
}

namespace IBatisNet.DataMapper
{
    public class SqlMapper : ISqlMapper
    {
        static int counter;
        internal string ConnectionString;
        Dictionary<string, Statement> statements = new Dictionary<string, Statement>();
        Dictionary<string, Statement> statementsCI = new Dictionary<string, Statement>(StringComparer.OrdinalIgnoreCase);

        public SqlMapper()
        {
            Id = "SqlMapper" + Interlocked.Increment(ref counter);
            SessionStore = new HybridWebThreadSessionStore(Id);
        }

        public string Id { get; private set; }
        public ISessionStore SessionStore { get; set; }
        public ISqlMapSession LocalSession { get { return SessionStore.LocalSession; } }

        internal void Init(string connectionString, Dictionary<string, Statement> all)
        {
            var ci = new Dictionary<string, Statement>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in all) if (!ci.ContainsKey(kv.Key)) ci.Add(kv.Key, kv.Value);
            ConnectionString = connectionString; statements = all; statementsCI = ci;
        }

        /// <summary>Opens a session (one connection + transaction) for this thread/request; nested calls reuse it.</summary>
        public ISqlMapSession BeginTransaction() { return BeginTransaction(true); }
        public ISqlMapSession BeginTransaction(bool openConnection)
        {
            var s = LocalSession as SqlMapSession;
            // IBatisNet throws when BeginTransaction is called while a session is already open.
            // This stub nests instead, counting depth, and it also opens a new transaction on a
            // session whose transaction was already committed or rolled back.
            if (s != null && s.Depth > 0)
            {
                s.Depth++;
                if (s.Transaction == null) { s.Transaction = s.Connection.BeginTransaction(); s.TxDepth = s.Depth; }
                return s;
            }
            s = new SqlMapSession(this);
            SessionStore.Store(s);
            return s;
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            return Query(statementName, parameterObject, typeof(T), false).Cast<T>().ToList();
        }
        public IList QueryForList(string statementName, object parameterObject)
        {
            return new ArrayList(Query(statementName, parameterObject, null, false));
        }
        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            var list = Query(statementName, parameterObject, typeof(T), true);
            return list.Count > 0 ? (T)list[0] : default(T);
        }
        public object QueryForObject(string statementName, object parameterObject)
        {
            var list = Query(statementName, parameterObject, null, true);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>Runs the insert; with a selectKey returns its value (also written into the key property), else null.</summary>
        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, (st, conn) =>
            {
                object key = null;
                if (st.Key != null && st.Key.Pre) key = RunKey(st.Key, conn, parameterObject);
                Execute(st, conn, parameterObject);
                if (st.Key != null && !st.Key.Pre) key = RunKey(st.Key, conn, parameterObject);
                return key;
            });
        }
        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, (st, conn) => Execute(st, conn, parameterObject));
        }
        public int Delete(string statementName, object parameterObject) { return Update(statementName, parameterObject); }

        Statement Find(string name)
        {
            Statement st;
            if (name != null && (statements.TryGetValue(name, out st) || statementsCI.TryGetValue(name, out st))) return st;
            throw new DataMapperException("The SqlMap statement '" + name + "' is not defined (mapper " + Id + ").");
        }

        /// <summary>Runs body on the session's connection, or on a pooled connection of its own.</summary>
        T Run<T>(string name, Func<Statement, NpgsqlConnection, T> body)
        {
            var st = Find(name);
            var s = LocalSession as SqlMapSession;
            var conn = s != null && s.Depth > 0 ? s.Connection : null;
            try
            {
                if (conn != null) return body(st, conn);
                using (conn = new NpgsqlConnection(ConnectionString))
                {
                    conn.Open();
                    return body(st, conn);
                }
            }
            catch (DataMapperException e) when (e.Message.Contains(st.Name)) { throw; }
            catch (Exception e) { throw new DataMapperException("Error executing SqlMap statement '" + st.Name + "': " + e.Message, e); }
        }

        static NpgsqlCommand Command(Statement st, NpgsqlConnection conn, object param)
        {
            var cmd = conn.CreateCommand();
            new SqlBuilder(st, param).Build(cmd);
            return cmd;
        }

        List<object> Query(string name, object param, Type type, bool first)
        {
            return Run(name, (st, conn) =>
            {
                var result = new List<object>();
                if (type == null || type == typeof(object)) type = st.ResultType ?? typeof(Hashtable);
                using (var cmd = Command(st, conn, param))
                using (var r = cmd.ExecuteReader())
                {
                    var map = Values.RowMapper(type, r);
                    while (r.Read())
                    {
                        if (result.Count == 0 && st.Kind == "procedure")
                        {   // the out values are what the caller reads; its result type may not fit the row
                            Values.WriteBack(param, r);
                            try { result.Add(map(r)); } catch (FormatException) { result.Add(null); } catch (InvalidCastException) { result.Add(null); }
                            catch (DataMapperException e) when (e.InnerException is FormatException || e.InnerException is InvalidCastException) { result.Add(null); }
                        }
                        else result.Add(map(r));
                        // This stops after the first row. IBatisNet's QueryForObject throws when
                        // the statement returns more than one row, whereas here any further rows
                        // are skipped.
                        if (first) break;
                    }
                }
                return result;
            });
        }

        static int Execute(Statement st, NpgsqlConnection conn, object param)
        {
            using (var cmd = Command(st, conn, param))
            {
                if (st.Kind != "procedure") return cmd.ExecuteNonQuery();
                using (var r = cmd.ExecuteReader())
                {
                    int rows = 0;
                    while (r.Read()) if (rows++ == 0) Values.WriteBack(param, r);
                    return r.RecordsAffected > 0 ? r.RecordsAffected : rows;
                }
            }
        }

        static object RunKey(Statement key, NpgsqlConnection conn, object param)
        {
            object v;
            using (var cmd = Command(key, conn, param)) v = cmd.ExecuteScalar();
            if (v is DBNull) v = null;
            if (key.ResultType != null) v = Values.To(v, key.ResultType);
            if (!string.IsNullOrEmpty(key.Property) && param != null) v = Values.Set(param, key.Property, v);
            return v;
        }
    }

    /// <summary>One connection with (while not committed/rolled back) one transaction; Depth counts nested BeginTransaction calls,
    /// only the level that began the transaction (TxDepth) commits it.</summary>
    class SqlMapSession : ISqlMapSession
    {
        readonly SqlMapper mapper;
        internal NpgsqlConnection Connection;
        internal NpgsqlTransaction Transaction;
        internal int Depth = 1, TxDepth = 1;

        internal SqlMapSession(SqlMapper mapper)
        {
            this.mapper = mapper;
            Connection = new NpgsqlConnection(mapper.ConnectionString);
            Connection.Open();
            Transaction = Connection.BeginTransaction();
        }

        public void CommitTransaction() { CommitTransaction(true); }
        /// <summary>
        /// closeConnection is ignored here, while in IBatisNet true also closes the session's
        /// connection. Here the connection stays open until Complete or Dispose brings Depth to
        /// zero.
        /// </summary>
        public void CommitTransaction(bool closeConnection)
        {
            if (Depth != TxDepth || Transaction == null) return;   // an inner (nested) commit leaves the outer transaction open
            try { Transaction.Commit(); }
            finally { Transaction.Dispose(); Transaction = null; }
        }

        public void RollBackTransaction() { RollBackTransaction(true); }
        /// <summary>
        /// closeConnection is ignored here too. The connection is closed only through Complete or
        /// Dispose.
        /// </summary>
        public void RollBackTransaction(bool closeConnection)
        {
            if (Transaction == null) return;   // later statements of this session run on its connection without a transaction
            try { Transaction.Rollback(); } catch (Exception) { }
            Transaction.Dispose(); Transaction = null;
        }

        public void Complete()
        {
            if (Depth <= 0) return;
            if (Depth == TxDepth) RollBackTransaction();   // begun here and not committed
            if (--Depth > 0) return;
            Connection.Dispose();
            if (mapper.LocalSession == this) mapper.SessionStore.Store(null);
        }

        public void Dispose() { Complete(); }
    }
}

namespace IBatisNet.DataMapper.SessionStore
{
    /// <summary>Keeps a mapper's session in HttpContext.Items during a web request, else per thread.</summary>
    public class HybridWebThreadSessionStore : ISessionStore
    {
        [ThreadStatic] static Dictionary<string, ISqlMapSession> perThread;
        readonly string key;

        public HybridWebThreadSessionStore(string sqlMapperId) { key = "IBatisNet.SqlMapSession." + sqlMapperId; }

        public ISqlMapSession LocalSession
        {
            get
            {
                var http = HttpContext.Current;
                if (http != null) return http.Items[key] as ISqlMapSession;
                ISqlMapSession s;
                return perThread != null && perThread.TryGetValue(key, out s) ? s : null;
            }
        }

        public void Store(ISqlMapSession session)
        {
            var http = HttpContext.Current;
            if (http != null) { if (session == null) http.Items.Remove(key); else http.Items[key] = session; return; }
            if (perThread == null) perThread = new Dictionary<string, ISqlMapSession>();
            if (session == null) perThread.Remove(key); else perThread[key] = session;
        }

        public void Dispose() { Store(null); }
    }
}
