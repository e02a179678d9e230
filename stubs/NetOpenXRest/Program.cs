// Stand-in for the ERP's REST service (its api/v2), for the 009 REST client,
// ElveTor and ElviRel's health check. An HttpListener on the loopback prefix given on the command
// line serves: the OAuth2 token endpoint (password and refresh_token grants, users and branches from
// NetOpenXRest.fixture.json), the Bearer check (401 for an unknown or ended token), Operations, public,
// HealthCheck (healthy while the SQL Server stand-in answers), Queries and Queries/NetRS (T-SQL run on
// the SQL Server stand-in through SqlClient, in the company database the login named), the controllers'
// JSON store (Controllers.cs) and Print (Printing.cs).
// Start: mono NetOpenXRest.exe http://127.0.0.1:7070/ [more prefixes, e.g. http://localhost:7070/ for
// ElviRel's default health URL] [sql data source, default 127.0.0.1,$SQLSTANDIN_PORT]
// The store lives in $NETOPENXREST_DIR (default /tmp/netopenxrest), one JSON file per controller.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetOpenXRest
{
    /// <summary>
    /// Accepts each HTTP request on a thread-pool thread, but routing runs under one lock, so the
    /// token table and the store serve one request at a time. Token issues an access and a refresh
    /// token per session, and a refresh drops the old access token and carries the session over. A
    /// token stays valid until it is refreshed or logged out; expires_in is only reported. Every
    /// answer, including exceptions turned into a 500, goes back as JSON with the status the route
    /// chose.
    /// </summary>
    class Session
    {
        public string User, DbName, DbUser, DbPassword, RefreshToken;
        public int Branch;
    }

    static class Program
    {
        static readonly Dictionary<string, Session> tokens = new Dictionary<string, Session>();
        static readonly object gate = new object();
        static JObject fixture;
        static string dataSource;
        static Store store;

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: NetOpenXRest.exe http://127.0.0.1:7070/ [more prefixes] [sql data source]");
                Environment.Exit(2);
            }
            dataSource = args.FirstOrDefault(a => !a.StartsWith("http")) ?? "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14333");
            fixture = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetOpenXRest.fixture.json")));
            store = new Store(Environment.GetEnvironmentVariable("NETOPENXREST_DIR") ?? Path.Combine(Path.GetTempPath(), "netopenxrest"));
            Printing.UseSystemFonts();

            var listener = new HttpListener();
            foreach (string prefix in args.Where(a => a.StartsWith("http")))
                listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            Console.WriteLine("NetOpenXRest listening on " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            int status = 200;
            object answer;
            try
            {
                lock (gate)
                    answer = Route(ctx.Request, ref status);
            }
            catch (Exception ex)
            {
                status = 500;
                answer = Fail("500", ex.Message);
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (HttpListenerException) { }
        }

        public static JObject Ok(object data) => new JObject { ["IsSuccessful"] = true, ["Data"] = data == null ? null : JToken.FromObject(data) };

        public static JObject Fail(string code, string desc) => new JObject { ["IsSuccessful"] = false, ["ErrorCode"] = code, ["ErrorDesc"] = desc };

        static object Route(HttpListenerRequest req, ref int status)
        {
            string path = req.Url.AbsolutePath;
            int at = path.IndexOf("/api/v2/", StringComparison.OrdinalIgnoreCase);
            if (at < 0) { status = 404; return Fail("404", "no such route: " + path); }
            string[] seg = path.Substring(at + 8).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            string head = seg.Length > 0 ? seg[0].ToLowerInvariant() : "";

            if (head == "token" && req.HttpMethod == "POST")
                return Token(System.Web.HttpUtility.ParseQueryString(body), ref status);
            if (head == "healthcheck")
                return HealthCheck();
            if (head == "public")
                return Public(seg.Length > 1 ? seg[1].ToLowerInvariant() : "", req, ref status);

            string auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !tokens.TryGetValue(auth.Substring(7).Trim(), out Session session))
            {
                status = 401;
                return Fail("401", "Authorization has been denied for this request.");
            }

            if (head == "operations")
            {
                if (seg.Length > 1 && seg[1].Equals("LogOut", StringComparison.OrdinalIgnoreCase))
                {
                    tokens.Remove(auth.Substring(7).Trim());
                    return Ok(true);
                }
                return Ok(session.User + "@" + session.DbName + "/" + session.Branch);
            }
            if (head == "queries")
            {
                string tsql = req.HttpMethod == "GET" ? req.QueryString["tsql"] : (string)JObject.Parse(body)["TSql"];
                return Query(session, tsql, ref status);
            }
            if (head == "print")
                return Printing.Print(store, seg.Length > 1 ? seg[1] : "", JObject.Parse(body), ref status);
            return Controllers.Serve(store, seg, req.HttpMethod, req.QueryString, body, session, ref status);
        }

        static object Token(System.Collections.Specialized.NameValueCollection form, ref int status)
        {
            Session session;
            if (form["grant_type"] == "refresh_token")
            {
                var old = tokens.FirstOrDefault(t => t.Value.RefreshToken == form["refresh_token"]);
                if (old.Value == null || string.IsNullOrEmpty(form["refresh_token"]))
                    return Refuse("The refresh token is unknown or was already used.", ref status);
                tokens.Remove(old.Key);
                session = old.Value;
            }
            else if (form["grant_type"] == "password")
            {
                JToken user = fixture["Users"].FirstOrDefault(u => string.Equals((string)u["Name"], form["username"], StringComparison.OrdinalIgnoreCase));
                if (user == null || (string)user["Password"] != form["password"])
                    return Refuse("The user name or password is incorrect.", ref status);
                int.TryParse(form["branchcode"], out int branch);
                if (!user["Branches"].Values<int>().Contains(branch))
                    return Refuse("The user has no right to branch " + branch + ".", ref status);
                session = new Session { User = (string)user["Name"], Branch = branch, DbName = form["dbname"], DbUser = form["dbuser"], DbPassword = form["dbpassword"] };
                try
                {
                    if (!IsCompany(session.DbName))
                        return Refuse("There is no company named " + session.DbName + ".", ref status);
                    using (var conn = new SqlConnection(CompanyConnection(session)))
                        conn.Open();
                }
                catch (SqlException ex)
                {
                    return Refuse("The company database cannot be opened: " + ex.Message, ref status);
                }
            }
            else
                return Refuse("unsupported grant_type", ref status);

            string access = Guid.NewGuid().ToString("N");
            session.RefreshToken = Guid.NewGuid().ToString("N");
            tokens[access] = session;
            return new JObject { ["access_token"] = access, ["token_type"] = "bearer", ["expires_in"] = 1200, ["refresh_token"] = session.RefreshToken };
        }

        static object Refuse(string why, ref int status)
        {
            status = 400;
            return new JObject { ["error"] = "invalid_grant", ["error_description"] = why };
        }

        static object Public(string what, HttpListenerRequest req, ref int status)
        {
            if (what == "ping")
                return "Pong " + DateTime.Now.ToString("s");
            if (what == "version")
                return (string)fixture["Version"];
            if (what == "authorizedbranches")
            {
                JToken user = fixture["Users"].FirstOrDefault(u => string.Equals((string)u["Name"], req.QueryString["username"], StringComparison.OrdinalIgnoreCase));
                if (user == null || !IsCompany(req.QueryString["company"]))
                    return new JObject { ["IsSuccessful"] = true, ["Data"] = new JArray(), ["TotalCount"] = 0 };
                var rows = new JArray(fixture["Branches"].Where(b => user["Branches"].Values<int>().Contains((int)b["SubeKodu"])));
                return new JObject { ["IsSuccessful"] = true, ["Data"] = rows, ["TotalCount"] = rows.Count };
            }
            status = 404;
            return Fail("404", "no such public call: " + what);
        }

        /// <summary>Healthy while the SQL Server stand-in answers a trivial query; otherwise the reason.</summary>
        static object HealthCheck()
        {
            try
            {
                using (var conn = new SqlConnection(ServiceConnection + ";Connect Timeout=5"))
                using (var cmd = new SqlCommand("SELECT 1", conn))
                {
                    conn.Open();
                    cmd.ExecuteScalar();
                }
                return new JObject { ["IsSuccessful"] = true };
            }
            catch (SqlException ex)
            {
                return Fail("500", "SQL Server cannot be reached: " + ex.Message);
            }
        }

        static bool IsCompany(string name)
        {
            using (var conn = new SqlConnection("Data Source=" + dataSource + ";Initial Catalog=ERPDB;User ID=sa;Password=any"))
            using (var cmd = new SqlCommand("SELECT COUNT(*) FROM DORLEVEL..SIRKETLER30 WHERE SIRKET = @name", conn))
            {
                cmd.Parameters.AddWithValue("@name", name ?? "");
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        static string CompanyConnection(Session s) =>
            new SqlConnectionStringBuilder { DataSource = dataSource, InitialCatalog = s.DbName, UserID = s.DbUser, Password = s.DbPassword ?? "" }.ConnectionString;

        public static string ServiceConnection => "Data Source=" + dataSource + ";Initial Catalog=ERPDB;User ID=sa;Password=any";

        /// <summary>
        /// Runs the batch in the login's company database; rows come back as objects keyed by column
        /// name, a batch without a result set (INSERT, UPDATE) as an empty list.
        /// </summary>
        static object Query(Session session, string tsql, ref int status)
        {
            if (string.IsNullOrWhiteSpace(tsql)) { status = 400; return Fail("400", "TSql is empty"); }
            try
            {
                using (var conn = new SqlConnection(CompanyConnection(session)))
                using (var cmd = new SqlCommand(tsql, conn))
                {
                    conn.Open();
                    var rows = new JArray();
                    using (var reader = cmd.ExecuteReader())
                        while (reader.FieldCount > 0 && reader.Read())
                        {
                            var row = new JObject();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? JValue.CreateNull() : JToken.FromObject(reader.GetValue(i));
                            rows.Add(row);
                        }
                    return Ok(rows);
                }
            }
            catch (SqlException ex)
            {
                status = 400;
                return Fail("400", ex.Message);
            }
        }
    }
}
