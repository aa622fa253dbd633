using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Npgsql;

// One test at a time: Mono 6.8 can crash when several threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The running site (scripts/start.sh) and its database, as callers reach them.</summary>
    public static class Site
    {
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("BACKEND_URL") ?? "http://127.0.0.1:58080/";
        static readonly HttpClient Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromMinutes(3) };
        static readonly Random Rnd = new Random();

        /// <summary>A number no other test uses, for ids of the test's own rows.</summary>
        public static int NewId() { lock (Rnd) return Rnd.Next(100000, 2000000000); }

        public static string ConnectionString => Setting("ConnectionString");

        /// <summary>Runs SQL with @p0, @p1 ... parameters on the site's database.</summary>
        public static void Sql(string sql, params object[] values)
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Registers a calling system (InfSoft) and returns its id, for the Soft header.</summary>
        public static int NewSoft()
        {
            int id = NewId();
            Sql("INSERT INTO InfSoft (Id, Name, Status, Key, Description) VALUES (@p0, 'test', 1, '', '')", id);
            return id;
        }

        public static HttpResponseMessage Send(HttpMethod method, string path, int soft, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            request.Headers.Add("Soft", soft.ToString());
            if (body != null) request.Content = new StringContent(body is string s ? s : Newtonsoft.Json.JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return Http.SendAsync(request).Result;
        }

        public static JToken Get(string path, int soft)
        {
            var response = Send(HttpMethod.Get, path, soft);
            var text = response.Content.ReadAsStringAsync().Result;
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.StatusCode + ": " + text);
            return JToken.Parse(text);
        }

        /// <summary>Serves an outside system on a free local port (answer(path, query) = body); returns its base URL.</summary>
        public static string Serve(Func<string, System.Collections.Specialized.NameValueCollection, byte[]> answer)
        {
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    var body = answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                    context.Response.ContentType = "application/json";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>The site root (Interface) and a setting of its Web.config.</summary>
        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Interface", "Web.config"))) dir = dir.Parent;
                return Path.Combine(dir.FullName, "Interface");
            }
        }
        public static string Setting(string key) => Regex.Match(File.ReadAllText(Path.Combine(Root, "Web.config")), "key=\"" + key + "\" value=\"([^\"]*)\"").Groups[1].Value;

        /// <summary>First column of the first row (null if none) of SQL with @p0, @p1 ... parameters.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    var value = cmd.ExecuteScalar();
                    return value is DBNull ? null : value;
                }
            }
        }

        /// <summary>Drops a key of the site's Redis cache (database db), so that the site reads it again from the database.</summary>
        public static void DropCache(int db, string key)
        {
            var redis = Setting("RedisIP").Split(':');
            using (var client = new System.Net.Sockets.TcpClient(redis[0], int.Parse(redis[1])))
            {
                var stream = client.GetStream();
                var command = Encoding.UTF8.GetBytes("SELECT " + db + "\r\nDEL " + key + "\r\n");
                stream.Write(command, 0, command.Length);
                var reader = new StreamReader(stream);
                reader.ReadLine(); reader.ReadLine();
            }
        }
    }
}
