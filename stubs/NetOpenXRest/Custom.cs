// Stand-in for the ERP REST service's custom calls: numbering, totals, conversions, code changes,
// risk, safe-deposit balance and exchange-rate refresh, each computed from the posted values and the
// controllers' JSON store (or, for the rates, the SQL Server stand-in's DORLEVEL..KUR).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json.Linq;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenXRest
{
    /// <summary>
    /// Dispatches each controller/sub pair it knows to a handler that reads or writes the shared
    /// Store. Item slip totals, numbering, conversion and renaming work on the ItemSlips table.
    /// Risk sums the customer's ARPTransactions and ItemSlips totals, and the rate refresh copies
    /// one day's SQL Server rows into ExRates. Handlers report failure by setting status and
    /// returning Program.Fail, and success through Program.Ok. NextNumber keeps a counter per type
    /// and prefix in the _counters table, taking the larger of counter and highest stored number
    /// before adding one, so a number it handed out is not given again within the store. Change
    /// removes the old key before writing the new one, and refuses a new key that is already taken.
    /// </summary>
    static class Custom
    {
        /// <summary>
        /// Answers a custom route, or null when controller/sub is none (then sub is a record id).
        /// </summary>
        public static object Call(Store store, string controller, string sub, string method, NameValueCollection query, string body, ref int status)
        {
            JObject p = method == "POST" && body.TrimStart().StartsWith("{") ? JObject.Parse(body) : new JObject();
            IEnumerable<JObject> rows = store.Table(controller).Properties().Select(r => (JObject)r.Value);
            switch ((controller + "/" + sub).ToLowerInvariant())
            {
                case "arps/risk": return Risk(store, p);
                case "arps/priminfo": return Controllers.List(controller, rows.Select(r => r["CariTemelBilgi"] as JObject).Where(r => r != null), query);
                case "items/priminfo": return Controllers.List(controller, rows.Select(r => r["StokTemelBilgi"] as JObject).Where(r => r != null), query);
                case "itemslips/maininfo": return Controllers.List(controller, rows.Select(r => r["FatUst"] as JObject).Where(r => r != null), query);
                case "itemslips/calculate": Calculate(p); return Program.Ok(p);
                case "itemslips/newnumber": return Program.Ok(NextNumber(store, (int?)p["DocumentType"] ?? 0, (string)p["Code"] ?? ""));
                case "itemslips/neweitemslipsnumber": return Program.Ok(NextNumber(store, (int?)p["DocumentType"] ?? 0, ((string)p["Code"] ?? "") + DateTime.Now.Year));
                case "itemslips/incrementnumber": return Program.Ok(Increment((string)p["Code"] ?? ""));
                case "itemslips/html":
                    {
                        JObject doc = Controllers.Matching(store, controller, p).FirstOrDefault();
                        return doc == null ? NotFound(p, ref status) : Program.Ok(Html(doc));
                    }
                case "itemslips/irstofat": return Convert(store, p, new Dictionary<JTFaturaTip, JTFaturaTip> { [JTFaturaTip.ftSIrs] = JTFaturaTip.ftSFat, [JTFaturaTip.ftAIrs] = JTFaturaTip.ftAFat }, ref status);
                case "itemslips/siparistoirsfat": return Convert(store, p, new Dictionary<JTFaturaTip, JTFaturaTip> { [JTFaturaTip.ftSSip] = JTFaturaTip.ftSFat, [JTFaturaTip.ftASip] = JTFaturaTip.ftAFat }, ref status);
                case "itemslips/changenumber": return Change(store, p, (string)p["NewDocumentNumber"], (string)p["NewCustomerCode"], ref status);
                case "itemslips/changecode": return Change(store, p, null, (string)p["NewCustomerCode"], ref status);
                case "safedeposits/lastbalance": return LastBalance(rows, query["id"], ref status);
                case "forexs/refreshexrates": return RefreshExRates(store, query["date"], ref status);
                case "producerreceipt/readlastnumber":
                    return Program.Ok(rows.Where(r => (string)r.SelectToken("Ust.Cari_Kodu") == query["customerCode"]).Select(r => (string)r.SelectToken("Ust.FATIRS_NO")).OrderBy(n => n).LastOrDefault() ?? "");
                case "finishedgoodsreceiptwchanges/save":
                case "finishedgoodsreceiptwchanges/receiptproduce":
                    return Controllers.Create(store, controller, p, ref status);
                case "itemslips/sendemaildesign":
                case "itemslips/contractsopenprice":
                case "finishedgoodsreceiptwchanges/getfromproductionorder":
                    status = 501;
                    return Program.Fail("501", controller + "/" + sub + " is not served by the stand-in");
            }
            return null;
        }

        static object NotFound(JObject p, ref int status)
        {
            status = 404;
            return Program.Fail("404", "no document fits " + p.ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>
        /// Totals of the lines into the header: BRUTTUTAR = sum of quantity x net price, KDV at each
        /// line's rate, GENELTOPLAM both; KalemAdedi the line count.
        /// </summary>
        public static void Calculate(JObject doc)
        {
            var lines = doc["Kalems"] as JArray ?? new JArray();
            double brut = 0, kdv = 0;
            foreach (JToken line in lines)
            {
                double amount = ((double?)line["STra_GCMIK"] ?? 0) * ((double?)line["STra_NF"] ?? 0);
                brut += amount;
                kdv += amount * ((double?)line["STra_KDV"] ?? 0) / 100;
            }
            Controllers.Set(doc, "FatUst.BRUTTUTAR", Math.Round(brut, 2));
            Controllers.Set(doc, "FatUst.KDV", Math.Round(kdv, 2));
            Controllers.Set(doc, "FatUst.GENELTOPLAM", Math.Round(brut + kdv, 2));
            doc["KalemAdedi"] = lines.Count;
        }

        /// <summary>
        /// Next document number of the type and prefix: the counter, kept past the highest stored
        /// number, plus one; 15 characters, zero-padded after the prefix.
        /// </summary>
        public static string NextNumber(Store store, int type, string prefix)
        {
            long stored = store.Table("ItemSlips").Properties().Select(r => (JObject)r.Value)
                .Where(r => (int?)r["FaturaTip"] == type).Select(r => (string)r.SelectToken("FatUst.FATIRS_NO") ?? "")
                .Where(n => n.StartsWith(prefix) && long.TryParse(n.Substring(prefix.Length), out _))
                .Select(n => long.Parse(n.Substring(prefix.Length))).DefaultIfEmpty(0).Max();
            JObject counters = store.Table("_counters");
            string name = "ItemSlips/" + type + "/" + prefix;
            long next = Math.Max((long?)counters[name] ?? 0, stored) + 1;
            counters[name] = next;
            store.Save("_counters");
            return prefix + next.ToString().PadLeft(Math.Max(1, 15 - prefix.Length), '0');
        }

        /// <summary>
        /// The number with its trailing digits raised by one, their width kept: A0009 gives A0010.
        /// </summary>
        static string Increment(string number)
        {
            int digits = number.Length - number.TrimEnd("0123456789".ToCharArray()).Length;
            if (digits == 0) return number + "1";
            long tail = long.Parse(number.Substring(number.Length - digits)) + 1;
            return number.Substring(0, number.Length - digits) + tail.ToString().PadLeft(digits, '0');
        }

        static string Html(JObject doc)
        {
            var html = new System.Text.StringBuilder();
            html.AppendFormat("<html><body><h1>{0} {1}</h1><p>{2} {3:yyyy-MM-dd}</p><table>", Enum.GetName(typeof(JTFaturaTip), (int?)doc["FaturaTip"] ?? 0),
                doc.SelectToken("FatUst.FATIRS_NO"), doc.SelectToken("FatUst.CariKod"), (DateTime?)doc.SelectToken("FatUst.Tarih"));
            foreach (JToken line in doc["Kalems"] as JArray ?? new JArray())
                html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", line["StokKodu"], line["STra_GCMIK"], line["STra_NF"]);
            html.AppendFormat("</table><p>{0}</p></body></html>", doc.SelectToken("FatUst.GENELTOPLAM"));
            return html.ToString();
        }

        /// <summary>
        /// Copies the stored source document (delivery note or order) into a new document of the
        /// target type: the type in ItemSlip if given, else the invoice of the source's side.
        /// </summary>
        static object Convert(Store store, JObject p, Dictionary<JTFaturaTip, JTFaturaTip> targets, ref int status)
        {
            JObject source = Controllers.Matching(store, "ItemSlips", p).FirstOrDefault();
            if (source == null) return NotFound(p, ref status);
            var from = (JTFaturaTip)(int)source["FaturaTip"];
            if (!targets.ContainsKey(from))
            {
                status = 400;
                return Program.Fail("400", from + " cannot be converted by this call");
            }
            var copy = (JObject)source.DeepClone();
            int to = (int?)p.SelectToken("ItemSlip.FaturaTip") ?? (int)targets[from];
            copy["FaturaTip"] = to;
            Controllers.Set(copy, "FatUst.FATIRS_NO", (string)p.SelectToken("ItemSlip.FatUst.FATIRS_NO") ?? NextNumber(store, to, ""));
            if (p.SelectToken("ItemSlip.FatUst.Tarih") != null)
                Controllers.Set(copy, "FatUst.Tarih", p.SelectToken("ItemSlip.FatUst.Tarih"));
            return Controllers.Create(store, "ItemSlips", copy, ref status);
        }

        /// <summary>
        /// Gives the stored document a new number and/or customer code; answers the new number (or code).
        /// </summary>
        static object Change(Store store, JObject p, string newNumber, string newCustomer, ref int status)
        {
            JObject doc = Controllers.Matching(store, "ItemSlips", p).FirstOrDefault();
            if (doc == null) return NotFound(p, ref status);
            JObject table = store.Table("ItemSlips");
            string oldKey = Controllers.KeyOf("ItemSlips", doc);
            var changed = (JObject)doc.DeepClone();
            if (!string.IsNullOrEmpty(newNumber)) Controllers.Set(changed, "FatUst.FATIRS_NO", newNumber);
            if (!string.IsNullOrEmpty(newCustomer)) Controllers.Set(changed, "FatUst.CariKod", newCustomer);
            string newKey = Controllers.KeyOf("ItemSlips", changed);
            if (newKey != oldKey && Controllers.Find(store, "ItemSlips", newKey) != null)
            {
                status = 400;
                return Program.Fail("400", "ItemSlips " + newKey + " already exists");
            }
            table.Remove(oldKey);
            table[newKey] = changed;
            store.Save("ItemSlips");
            return Program.Ok(string.IsNullOrEmpty(newNumber) ? newCustomer : newNumber);
        }

        /// <summary>
        /// The customer's risk of the asked kind up to Tarih: debit, credit and balance from the stored
        /// ARPTransactions, open orders and delivery notes from the stored ItemSlips totals.
        /// </summary>
        static object Risk(Store store, JObject p)
        {
            string customer = (string)p["CariKodu"];
            DateTime until = p["Tarih"] != null && (DateTime)p["Tarih"] > DateTime.MinValue ? (DateTime)p["Tarih"] : DateTime.MaxValue;
            var moves = store.Table("ARPTransactions").Properties().Select(r => (JObject)r.Value)
                .Where(r => (string)r["CARI_KOD"] == customer && ((DateTime?)r["Tarih"] ?? DateTime.MinValue) <= until).ToList();
            double debit = moves.Sum(r => (double?)r["Borc"] ?? 0), credit = moves.Sum(r => (double?)r["Alacak"] ?? 0);
            Func<JTFaturaTip, double> slips = t => store.Table("ItemSlips").Properties().Select(r => (JObject)r.Value)
                .Where(r => (int?)r["FaturaTip"] == (int)t && (string)r.SelectToken("FatUst.CariKod") == customer)
                .Sum(r => (double?)r.SelectToken("FatUst.GENELTOPLAM") ?? 0);
            switch ((JTCariRiskTipi)((int?)p["RiskTipi"] ?? 0))
            {
                case JTCariRiskTipi.crtBorcToplam: return Program.Ok(debit);
                case JTCariRiskTipi.crtAlacakToplam: return Program.Ok(credit);
                case JTCariRiskTipi.crtBorcBakiye: return Program.Ok(debit - credit);
                case JTCariRiskTipi.crtSiparis: return Program.Ok(slips(JTFaturaTip.ftSSip));
                case JTCariRiskTipi.crtIrsaliye: return Program.Ok(slips(JTFaturaTip.ftSIrs));
                case JTCariRiskTipi.crtToplam: return Program.Ok(debit - credit + slips(JTFaturaTip.ftSSip) + slips(JTFaturaTip.ftSIrs));
                default: return Program.Ok(0.0);
            }
        }

        /// <summary>
        /// In (IO G), out (IO C) and their difference over the stored lines of the safe deposit.
        /// </summary>
        static object LastBalance(IEnumerable<JObject> rows, string id, ref int status)
        {
            var lines = rows.Where(r => (string)r["KsMas_Kod"] == id).ToList();
            if (lines.Count == 0)
            {
                status = 404;
                return Program.Fail("404", "no lines of safe deposit " + id);
            }
            double inn = lines.Where(r => (string)r["IO"] == "G").Sum(r => (double?)r["Tutar"] ?? 0);
            double outt = lines.Where(r => (string)r["IO"] == "C").Sum(r => (double?)r["Tutar"] ?? 0);
            return Program.Ok(new JObject { ["KsMas_Kod"] = id, ["Giris"] = inn, ["Cikis"] = outt, ["Devir"] = inn - outt });
        }

        /// <summary>
        /// Stores the day's rates of DORLEVEL..KUR as ExRates records (key currency and date).
        /// </summary>
        static object RefreshExRates(Store store, string date, ref int status)
        {
            if (!DateTime.TryParse(date, out DateTime day))
            {
                status = 400;
                return Program.Fail("400", "date is not a date: " + date);
            }
            int count = 0;
            using (var conn = new SqlConnection(Program.ServiceConnection))
            using (var cmd = new SqlCommand("SELECT SIRA, TARIH, ALIS, SATIS, EFEKTIF_ALIS, EFEKTIF_SATIS FROM DORLEVEL..KUR WHERE TARIH = @day", conn))
            {
                cmd.Parameters.AddWithValue("@day", day.Date);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var rate = new JObject { ["Sira"] = System.Convert.ToInt32(reader[0]), ["Tarih"] = reader.GetDateTime(1), ["DOV_ALIS"] = System.Convert.ToDouble(reader[2]),
                            ["DOV_SATIS"] = System.Convert.ToDouble(reader[3]), ["EFF_ALIS"] = System.Convert.ToDouble(reader[4]), ["EFF_SATIS"] = System.Convert.ToDouble(reader[5]) };
                        store.Table("ExRates")[Controllers.KeyOf("ExRates", rate)] = rate;
                        count++;
                    }
            }
            store.Save("ExRates");
            return Program.Ok(count + " rates of " + day.ToString("yyyy-MM-dd") + " stored");
        }
    }
}
