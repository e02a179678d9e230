// Stand-in for the maker's cloud app: the account API that welriDor.Common's
// FintechEhoCloudService calls over HTTP. It runs in the calling process on a loopback port and
// answers from the JSON files of its data folder, filtered by each request: settings.json (the
// company's voucher rules and rate source), transactions.json (statement lines of every account),
// rates.json (central bank rates per day) and receipts.json (receipt texts, sent as PDF). Days in
// the data are written as DaysAgo (and TimeOfDay), counted back from the day the request is
// served, so the data are always the last weeks' statement. A call
// without a bearer token is refused with 401, which the client reports as "IdmError".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FintechCloud
{
    public class CloudStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataDir;
        private readonly Thread _thread;

        /// <summary>Every request so far, as "METHOD path", for the host to show.</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>Root address of the API, e.g. http://127.0.0.1:PORT/api/.</summary>
        public string BaseAddress { get; }

        /// <summary>
        /// Starts answering on a free loopback port from the files in dataDir (by default the
        /// FintechCloudData folder of the program).
        /// </summary>
        public CloudStandIn(string dataDir = null)
        {
            _dataDir = dataDir ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FintechCloudData");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = $"http://127.0.0.1:{port}/api/";
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "cloud stand-in" };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Send(context.Response, 500, JsonConvert.SerializeObject(ex.Message));
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Substring(new Uri(BaseAddress).AbsolutePath.Length).Trim('/');
            lock (Requests)
                Requests.Add($"{request.HttpMethod} {path}{request.Url.Query}");

            string authorization = request.Headers["Authorization"] ?? string.Empty;
            if (!authorization.StartsWith("Bearer ") || authorization.Substring(7).Trim().Length == 0)
            {
                Send(context.Response, 401, JsonConvert.SerializeObject("IDM token required"));
                return;
            }
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();

            switch (request.HttpMethod + " " + path)
            {
                case "GET settings":
                    Send(context.Response, 200, new JObject { ["FirmSettings"] = Load("settings.json") }.ToString());
                    break;
                case "POST transactions":
                    Send(context.Response, 200, new JObject { ["Transactions"] = Transactions(JObject.Parse(body)) }.ToString());
                    break;
                case "GET exchanges":
                    Send(context.Response, 200, new JObject { ["Rates"] = Rates(Day(request.QueryString["start"]), Day(request.QueryString["end"])) }.ToString());
                    break;
                case "GET exchanges/tcmb":
                    SendRate(context.Response, request.QueryString["currency"], Day(request.QueryString["date"]));
                    break;
                case "POST transactions/document":
                    SendReceipt(context.Response, JObject.Parse(body));
                    break;
                default:
                    Send(context.Response, 404, JsonConvert.SerializeObject($"No route {request.HttpMethod} {path}"));
                    break;
            }
        }

        /// <summary>
        /// The lines of the asked account ("0" or none: every account; matched by account id or
        /// IBAN) whose day lies between StartDate and EndDate (unless IsAllTime).
        /// </summary>
        private JArray Transactions(JObject request)
        {
            string accountId = (string)request["AccountId"];
            string iban = (string)request["Iban"];
            bool allTime = (bool?)request["IsAllTime"] ?? false;
            DateTime start = Day((string)request["StartDate"]);
            DateTime end = Day((string)request["EndDate"]);
            bool allAccounts = string.IsNullOrEmpty(accountId) || accountId == "0";
            var lines = Dated((JArray)Load("transactions.json"), "Time").Cast<JObject>().Where(line =>
                (allAccounts || (string)line["AccountId"] == accountId || (!string.IsNullOrEmpty(iban) && (string)line["AccountIban"] == iban))
                && (allTime || Day((string)line["Time"]) >= start && Day((string)line["Time"]) <= end));
            return new JArray(lines);
        }

        private JArray Rates(DateTime start, DateTime end)
        {
            return new JArray(Dated((JArray)Load("rates.json"), "Date").Where(r => Day((string)r["Date"]) >= start && Day((string)r["Date"]) <= end));
        }

        /// <summary>
        /// The central bank's rate of a currency for a day: that day's, else the latest before it
        /// (no rates are published on holidays).
        /// </summary>
        private void SendRate(HttpListenerResponse response, string currency, DateTime date)
        {
            JObject rate = Dated((JArray)Load("rates.json"), "Date")
                .Where(r => (string)r["Currency"] == currency && Day((string)r["Date"]) <= date)
                .OrderByDescending(r => Day((string)r["Date"])).FirstOrDefault();
            if (rate == null)
                Send(response, 404, JsonConvert.SerializeObject($"No rate of {currency} on or before {date:yyyy-MM-dd}"));
            else
                Send(response, 200, new JObject { ["ExchangeRate"] = rate["ExchangeRate"] }.ToString());
        }

        /// <summary>
        /// The receipt of a document number of the asked account, each page of receipts.json's
        /// text as its own PDF document (the banks send a receipt as one or more PDF files).
        /// </summary>
        private void SendReceipt(HttpListenerResponse response, JObject request)
        {
            var receipt = ((JArray)Load("receipts.json")).Cast<JObject>().FirstOrDefault(r =>
                (string)r["DocumentNumber"] == (string)request["DocumentNumber"] && (string)r["AccountId"] == (string)request["AccountId"]);
            if (receipt == null)
            {
                Send(response, 200, new JObject { ["Response"] = new JObject { ["ByteData"] = new JArray() } }.ToString());
                return;
            }
            var documents = new JArray();
            foreach (JArray page in receipt["Pages"])
                documents.Add(Convert.ToBase64String(Pdf(page.Select(l => (string)l))));
            Send(response, 200, new JObject { ["Response"] = new JObject { ["ByteData"] = documents } }.ToString());
        }

        private static byte[] Pdf(IEnumerable<string> lines)
        {
            // PDFsharp reads the font file itself: its own lookup goes through GDI, which Mono lacks.
            lock (typeof(GlobalFontSettings))
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new MachineFonts();
            using (var document = new PdfDocument())
            using (var stream = new MemoryStream())
            {
                PdfPage page = document.AddPage();
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    var font = new XFont("Courier New", 11);
                    double y = 60;
                    foreach (string line in lines)
                    {
                        graphics.DrawString(line, font, XBrushes.Black, 50, y);
                        y += 16;
                    }
                }
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// TrueType fonts of the machine for PDFsharp (the first resolver set serves the whole
        /// process, the grid's PDF export too): DejaVu Sans Mono for Courier, DejaVu Sans for the
        /// rest; Courier New and Arial on Windows.
        /// </summary>
        private sealed class MachineFonts : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
                new FontResolverInfo("Sans" + (familyName.StartsWith("Courier") ? "Mono" : "") + (isBold ? "-Bold" : ""), false, isItalic);

            public byte[] GetFont(string faceName)
            {
                string dejaVu = "/usr/share/fonts/truetype/dejavu/DejaVu" + faceName + ".ttf";
                string windows = (faceName.StartsWith("SansMono") ? "cour" : "arial") + (faceName.EndsWith("Bold") ? "bd" : "") + ".ttf";
                return File.ReadAllBytes(File.Exists(dejaVu) ? dejaVu : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), windows));
            }
        }

        /// <summary>
        /// The items with their day (and time) written into field, from DaysAgo and TimeOfDay.
        /// </summary>
        private static IEnumerable<JObject> Dated(JArray items, string field)
        {
            foreach (JObject item in items.Cast<JObject>())
            {
                DateTime day = DateTime.Today.AddDays(-(int)item["DaysAgo"]);
                if (item["TimeOfDay"] != null)
                    item[field] = (day + TimeSpan.Parse((string)item["TimeOfDay"], CultureInfo.InvariantCulture)).ToString("s", CultureInfo.InvariantCulture);
                else
                    item[field] = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                item.Remove("DaysAgo");
                item.Remove("TimeOfDay");
                yield return item;
            }
        }

        private JToken Load(string file)
        {
            // Dates stay text as written, so no culture reformats them on the way.
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(Path.Combine(_dataDir, file), Encoding.UTF8))) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(reader);
        }

        private static DateTime Day(string text)
        {
            return string.IsNullOrEmpty(text) ? DateTime.Today : DateTime.Parse(text, CultureInfo.InvariantCulture).Date;
        }

        private static void Send(HttpListenerResponse response, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
