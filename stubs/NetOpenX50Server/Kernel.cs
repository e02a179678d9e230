// Stand-in for the ERP COM server's Kernel (NetOpenX50.Kernel): opens a company on the SQL Server
// the ERP uses (here the SQL Server stand-in) and hands out its objects.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using NetOpenX50;
using Newtonsoft.Json.Linq;

namespace NetOpenX50Server
{
    public class Kernel : NetOpenX50.Kernel
    {
        public string HashCode { get; set; }

        /// <summary>
        /// The SQL Server the ERP's companies live on: NETOPENX50_SERVER, else the SQL Server
        /// stand-in at 127.0.0.1 on SQLSTANDIN_PORT (14333).
        /// </summary>
        public static string Server =>
            Environment.GetEnvironmentVariable("NETOPENX50_SERVER")
            ?? "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14333");

        public void FreeDorlevelLibrary()
        {
            HashCode = null;
        }

        /// <summary>
        /// Opens company DbAdi as user KulAdi in branch SubeKodu. Like the server, it refuses
        /// without a password or token, a password that is not the user's, and a token login
        /// without the desktop's key (HashCode); with Baglan it connects at once, so a wrong
        /// database fails here.
        /// </summary>
        public NetOpenX50.Sirket yeniSirketWithToken(TVTTipi VTTipi, string DbAdi, string DbKulAdi, string DbSifre, string KulAdi, string Sifre, string Token, int SubeKodu, bool Baglan)
        {
            if (string.IsNullOrEmpty(Sifre) && string.IsNullOrEmpty(HashCode))
                throw new InvalidOperationException("HashCode is not set.");
            if (VTTipi != TVTTipi.vtMSSQL)
                throw new NotSupportedException($"Database type {VTTipi} is not served here.");
            if (string.IsNullOrEmpty(Sifre) && string.IsNullOrEmpty(Token))
                throw new UnauthorizedAccessException($"No password or token for user {KulAdi}.");
            if (!string.IsNullOrEmpty(Sifre) && (string)User(KulAdi)?["Password"] != Sifre)
                throw new UnauthorizedAccessException($"The user name or password of {KulAdi} is incorrect.");
            var company = new Sirket(new SqlConnectionStringBuilder
            {
                DataSource = Server,
                InitialCatalog = DbAdi,
                UserID = DbKulAdi,
                Password = DbSifre
            }.ConnectionString, KulAdi, SubeKodu);
            if (Baglan)
                company.Connect();
            return company;
        }

        /// <summary>
        /// The ERP user of that name, from the users that the REST stand-in serves too
        /// (NetOpenXRest.fixture.json, copied beside this assembly), or null.
        /// </summary>
        static JToken User(string name)
        {
            string fixture = Path.Combine(Path.GetDirectoryName(typeof(Kernel).Assembly.Location), "NetOpenXRest.fixture.json");
            return JObject.Parse(File.ReadAllText(fixture))["Users"].FirstOrDefault(u => string.Equals((string)u["Name"], name, StringComparison.OrdinalIgnoreCase));
        }

        public NetOpenX50.NetRS yeniNetRS(NetOpenX50.Sirket Sirket)
        {
            return new NetRS((Sirket)Sirket);
        }

        public NetOpenX50.Dekomas yeniDekomas(NetOpenX50.Sirket Sirket)
        {
            return new Dekomas((Sirket)Sirket);
        }

        public NetOpenX50.BankaHavaleEftVirman yeniBankaHavaleEftVirman(NetOpenX50.Sirket Sirket, TBankaHavaleEftTip Tip, int BorcAlacak, string NetHesKodu)
        {
            return new BankaHavaleEftVirman((Sirket)Sirket, Tip, BorcAlacak, NetHesKodu);
        }

        public NetOpenX50.DekCekSen yeniCSDekont(NetOpenX50.Sirket Sirket, TDekCSTip Tip)
        {
            return new DekCekSen((Sirket)Sirket);
        }

        public NetOpenX50.Kasa yeniKasa(NetOpenX50.Sirket Sirket)
        {
            return new Kasa((Sirket)Sirket);
        }
    }

    /// <summary>
    /// An open company: its database connection string, user and branch.
    /// </summary>
    public class Sirket : NetOpenX50.Sirket
    {
        public Sirket(string connectionString, string user, int branch)
        {
            ConnectionString = connectionString;
            User = user;
            Branch = branch;
        }

        public string ConnectionString { get; }
        public string User { get; }
        public int Branch { get; }

        /// <summary>
        /// Like the server, it opens only a company listed in DORLEVEL..SIRKETLER30.
        /// </summary>
        internal void Connect()
        {
            string name = new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM DORLEVEL..SIRKETLER30 WHERE SIRKET = @name", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                connection.Open();
                if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                    throw new InvalidOperationException($"There is no company named {name}.");
            }
        }
    }
}
