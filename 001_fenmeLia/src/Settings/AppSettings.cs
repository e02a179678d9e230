using System.Data.SqlClient;
using Newtonsoft.Json;
using welriDor.Common.Models.Enums;

namespace fenmeLia.Settings
{
    /// <summary>
    /// The plug-in's settings, a JSON file that the ERP desktop keeps for it and hands over
    /// through GetConfig: log level, the company database, the ERP user with his SSO token and
    /// branch, and the cloud app's addresses.
    /// </summary>
    public class AppSettings
    {
        public LogStatus LogLevel { get; set; } = LogStatus.Info;
        public DbInfo DbInfo { get; set; } = new DbInfo();
        public FirmInfo FirmInfo { get; set; } = new FirmInfo();
        /// <summary>Root of the cloud app's API.</summary>
        public string CloudApiUrl { get; set; }
        /// <summary>The cloud app's dashboard page that the Dashboard window shows.</summary>
        public string DashboardUrl { get; set; }

        public static AppSettings FromJson(string json)
        {
            return JsonConvert.DeserializeObject<AppSettings>(json) ?? new AppSettings();
        }
    }

    /// <summary>
    /// The company database on SQL Server; Connection is built from the other fields.
    /// </summary>
    public class DbInfo
    {
        public string Server { get; set; }
        public string DatabaseName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        [JsonIgnore]
        public string Connection => new SqlConnectionStringBuilder
        {
            DataSource = Server,
            InitialCatalog = DatabaseName,
            UserID = Username,
            Password = Password
        }.ConnectionString;
    }

    /// <summary>
    /// The ERP user the plug-in works as, his SSO token and branch (SUBE_KODU).
    /// </summary>
    public class FirmInfo
    {
        public string Username { get; set; }
        public string SSOToken { get; set; }
        public int Branch { get; set; }
    }
}
