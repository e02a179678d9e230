// Stand-in for the ERP desktop's side of the plug-in interface (LPlugin.ILogoPluginHost): it
// answers the plug-in's settings from a settings file, serves the ERP lookups from the company
// database (the SQL Server stand-in), opens "ERP forms" by logging what was asked, and gives the
// session's trusted key.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LPlugin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PluginHost
{
    public class Host : ILogoPluginHost
    {
        private readonly JObject _settings;
        private readonly DateTime _sessionStart = DateTime.Now;

        /// <summary>
        /// settingsJson is the plug-in's settings file; cloudApiUrl, when given, replaces an empty
        /// CloudApiUrl in it (the cloud stand-in's address is known only once it runs).
        /// </summary>
        public Host(string settingsJson, string cloudApiUrl)
        {
            _settings = JObject.Parse(settingsJson);
            if (string.IsNullOrEmpty((string)_settings["CloudApiUrl"]) && cloudApiUrl != null)
                _settings["CloudApiUrl"] = cloudApiUrl;
        }

        /// <summary>Each request and answer, for the desktop window to show.</summary>
        public event Action<string> Logged;

        /// <summary>
        /// Picks a row of a lookup: given the caption, the column captions and the rows, it returns
        /// the chosen row's index or -1. The desktop window shows a picker; a test may pick itself.
        /// </summary>
        public Func<string, string[], List<object[]>, int> Chooser { get; set; }

        public string ExecuteAction(string request)
        {
            Logged?.Invoke("ExecuteAction " + request);
            JObject json = JObject.Parse(request);
            string answer;
            switch ((string)json["Action"])
            {
                case "OpenLookUp":
                    answer = OpenLookUp((JObject)json["LookUp"]);
                    break;
                case "OpenForm":
                    answer = Result(true, $"Form {json["FormId"]} (fiş türü {json["FisTuru"]}, {json["Mode"]}) anahtarlar: {string.Join(", ", json["Keys"].Select(k => (string)k))}");
                    break;
                case "GetTrustedUpKey":
                    answer = Result(true, TrustedKey());
                    break;
                default:
                    answer = JsonConvert.SerializeObject(new { result = false, message = "Unknown action" });
                    break;
            }
            Logged?.Invoke("  -> " + answer);
            return answer;
        }

        public string GetConfig(string request)
        {
            Logged?.Invoke("GetConfig " + request);
            return _settings.ToString(Formatting.None);
        }

        /// <summary>
        /// Lists the lookup's columns of its view (with its WHERE text) and answers the chosen
        /// row's ReturnIndex-th column (1-based); empty when nothing is chosen.
        /// </summary>
        private string OpenLookUp(JObject lookUp)
        {
            var fields = lookUp["LookUpFields"].Select(f => new { Name = ((string)f["FieldName"]).Trim(), Caption = (string)f["FieldCaption"] }).ToList();
            string sql = $"SELECT {string.Join(", ", fields.Select(f => f.Name))} FROM {(string)lookUp["ViewName"]}";
            if (!string.IsNullOrWhiteSpace((string)lookUp["WhereClause"]))
                sql += " WHERE " + (string)lookUp["WhereClause"];
            var rows = new List<object[]>();
            var table = new DataTable();
            using (var connection = new SqlConnection(ConnectionString))
            using (var adapter = new SqlDataAdapter(sql, connection))
                adapter.Fill(table);
            foreach (DataRow row in table.Rows)
                rows.Add(row.ItemArray);
            int chosen = Chooser == null ? -1 : Chooser((string)lookUp["LookUpCation"], fields.Select(f => f.Caption).ToArray(), rows);
            int column = (int)lookUp["ReturnIndex"] - 1;
            string value = chosen >= 0 && chosen < rows.Count ? Convert.ToString(rows[chosen][column]) : string.Empty;
            return Result(true, value);
        }

        private string ConnectionString
        {
            get
            {
                JObject db = (JObject)_settings["DbInfo"];
                return new SqlConnectionStringBuilder
                {
                    DataSource = (string)db["Server"],
                    InitialCatalog = (string)db["DatabaseName"],
                    UserID = (string)db["Username"],
                    Password = (string)db["Password"]
                }.ConnectionString;
            }
        }

        /// <summary>
        /// The session's key: a hash of the user, branch and the session's start, so it is the
        /// same for every call of one desktop session.
        /// </summary>
        private string TrustedKey()
        {
            JObject firm = (JObject)_settings["FirmInfo"];
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes($"{firm["Username"]}|{firm["Branch"]}|{_sessionStart:O}"));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        private static string Result(bool ok, string data)
        {
            return JsonConvert.SerializeObject(new { result = ok, result_Data = data });
        }
    }
}
