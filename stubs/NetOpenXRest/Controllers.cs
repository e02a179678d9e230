// Stand-in for the ERP REST service's business controllers: one JSON store per controller (records
// keyed by the model's code field), the standard list/get/post/put/delete/details/Delete/describe
// calls, and the custom calls, each computed from what was posted and what the store holds.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenXRest
{
    /// <summary>
    /// The records of each controller in memory and in DIR/Controller.json; counters in DIR/_counters.json.
    /// </summary>
    class Store
    {
        readonly string dir;
        readonly Dictionary<string, JObject> tables = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);

        public Store(string dir)
        {
            this.dir = dir;
            Directory.CreateDirectory(dir);
        }

        public JObject Table(string name)
        {
            if (!tables.TryGetValue(name, out JObject table))
            {
                string file = Path.Combine(dir, name + ".json");
                tables[name] = table = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            }
            return table;
        }

        /// <summary>
        /// Records persist only as indented JSON files in the store directory, whereas the REST
        /// service keeps them in the company's ERP database.
        /// </summary>
        public void Save(string name) => File.WriteAllText(Path.Combine(dir, name + ".json"), Table(name).ToString());

        public int Next(string counter)
        {
            JObject counters = Table("_counters");
            int next = ((int?)counters[counter] ?? 0) + 1;
            counters[counter] = next;
            Save("_counters");
            return next;
        }
    }

    /// <summary>
    /// Key: the code field(s) that name a record (";" joins two), Counter: the key is numbered by the
    /// service when the post leaves it empty, Match: param field = record path pairs of the details,
    /// Delete and print calls ("?" after the param field: skipped when empty or zero).
    /// </summary>
    class Kind
    {
        public string Key;
        public bool Counter;
        public string[] Match = new string[0];
    }

    static class Controllers
    {
        static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>(StringComparer.OrdinalIgnoreCase)
        {
            ["ARPs"] = new Kind { Key = "CariTemelBilgi.CARI_KOD" },
            ["ARPTransactions"] = new Kind { Key = "Inc_Key_Number", Counter = true },
            ["BatchInvoicing"] = new Kind { Key = "FaturaNumarasi" },
            ["CheckAndPNotesMain"] = new Kind { Key = "BordroNo", Match = new[] { "Tip?=Tip", "BordroNo=BordroNo" } },
            ["CompaniesInfo"] = new Kind { Key = "SirketAdi" },
            ["ContractsMain"] = new Kind { Key = "Name" },
            ["DynamicWarehsSlips"] = new Kind { Key = "BelgeNo" },
            ["EDocument"] = new Kind { Key = "BelgeNo" },
            ["ExRates"] = new Kind { Key = "Sira;Tarih", Match = new[] { "ForExsId=Sira", "Date=Tarih" } },
            ["FinishedGoodsReceiptWChanges"] = new Kind { Key = "IncKeyNo", Counter = true },
            ["ForExs"] = new Kind { Key = "Sira", Counter = true },
            ["GLAccounts"] = new Kind { Key = "MuPlanTemelBilgi.Hesap_Kodu" },
            ["GLSlips"] = new Kind { Key = "Fisno", Match = new[] { "Month?=AyKodu", "GLSlipsId=Fisno" } },
            ["ItemSlips"] = new Kind { Key = "FaturaTip;FatUst.FATIRS_NO", Match = new[] { "DocumentType=FaturaTip", "DocumentNumber=FatUst.FATIRS_NO", "CustomerCode?=FatUst.CariKod" } },
            ["ItemTransactions"] = new Kind { Key = "IncKeyNo", Counter = true },
            ["Items"] = new Kind { Key = "StokTemelBilgi.Stok_Kodu" },
            ["MixedReceiptsMain"] = new Kind { Key = "BelgeNo", Match = new[] { "BelgeNo=BelgeNo", "CariKod?=CariKod", "KasaKod?=KasaKod" } },
            ["ProducerReceipt"] = new Kind { Key = "Ust.FATIRS_NO" },
            ["Project"] = new Kind { Key = "Proje_Kodu" },
            ["SafeDeposits"] = new Kind { Key = "Sira", Counter = true, Match = new[] { "Sira=Sira" } },
            ["StatementsHeader"] = new Kind { Key = "IncKeyNo", Counter = true, Match = new[] { "Seri_No=Seri_No", "Dekont_No=Dekont_No" } },
        };

        static Type ModelOf(string controller) =>
            typeof(NetOpenX.Rest.Client.Model.NetOpenX.ARPs).Assembly.GetType("NetOpenX.Rest.Client.Model.NetOpenX." + controller);

        /// <summary>
        /// The type of the model property at a dotted path, to tell enum members by name.
        /// </summary>
        static Type TypeAt(string controller, string path)
        {
            Type t = ModelOf(controller);
            foreach (string name in path.Split('.'))
                t = t?.GetProperty(name)?.PropertyType;
            return t == null ? null : Nullable.GetUnderlyingType(t) ?? t;
        }

        static string Text(JToken token, Type type)
        {
            if (token == null || token.Type == JTokenType.Null) return "";
            if (token.Type == JTokenType.Date) return ((DateTime)token).ToString("yyyy-MM-dd");
            if (type != null && type.IsEnum && token.Type == JTokenType.Integer) return Enum.GetName(type, (int)token);
            return token.ToString();
        }

        public static string KeyOf(string controller, JObject record) =>
            string.Join(";", kinds[controller].Key.Split(';').Select(p => Text(record.SelectToken(p), TypeAt(controller, p))));

        /// <summary>
        /// The stored key an id names: id parts go in the key's order (enum members by name or
        /// number, dates as yyyy-MM-dd); parts past the key (ItemSlips' customer code) are not needed.
        /// </summary>
        public static string Find(Store store, string controller, string id)
        {
            JObject table = store.Table(controller);
            string[] parts = id.Split(';');
            string[] paths = kinds[controller].Key.Split(';');
            for (int i = 0; i < parts.Length && i < paths.Length; i++)
            {
                Type t = TypeAt(controller, paths[i]);
                if (t != null && t.IsEnum && int.TryParse(parts[i], out int n)) parts[i] = Enum.GetName(t, n);
                if (t == typeof(DateTime) && DateTime.TryParse(parts[i], out DateTime d)) parts[i] = d.ToString("yyyy-MM-dd");
            }
            string key = string.Join(";", parts.Take(paths.Length));
            return table.Properties().Select(p => p.Name).FirstOrDefault(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The records whose fields equal the param's, as the Match pairs say.
        /// </summary>
        public static List<JObject> Matching(Store store, string controller, JObject param)
        {
            IEnumerable<JObject> rows = store.Table(controller).Properties().Select(p => (JObject)p.Value);
            foreach (string pair in kinds[controller].Match)
            {
                string field = pair.Split('=')[0].TrimEnd('?'), path = pair.Split('=')[1];
                JToken want = param[field];
                string wanted = Text(want, null);
                if (pair.Contains("?=") && (wanted == "" || wanted == "0" || wanted == "0001-01-01")) continue;
                Type t = TypeAt(controller, path);
                rows = rows.Where(r => Text(r.SelectToken(path), null) == wanted || Text(r.SelectToken(path), t) == wanted).ToList();
            }
            return rows.ToList();
        }

        public static object Serve(Store store, string[] seg, string method, NameValueCollection query, string body, Session session, ref int status)
        {
            if (seg.Length == 0 || !kinds.ContainsKey(seg[0]))
            {
                status = 404;
                return Program.Fail("404", "no such controller: " + (seg.Length > 0 ? seg[0] : ""));
            }
            string controller = kinds.Keys.First(k => k.Equals(seg[0], StringComparison.OrdinalIgnoreCase));
            string sub = seg.Length > 1 ? seg[1] : null;
            JObject table = store.Table(controller);

            if (sub == null && method == "GET")
                return List(controller, table.Properties().Select(p => (JObject)p.Value), query);
            if (sub == null && method == "POST")
                return Create(store, controller, JObject.Parse(body), ref status);
            if (sub == null)
            {
                status = 405;
                return Program.Fail("405", method + " is not served on " + controller + "/");
            }
            if (sub.Equals("describe", StringComparison.OrdinalIgnoreCase))
                return Describe(ModelOf(controller), 0);
            if (sub.Equals("details", StringComparison.OrdinalIgnoreCase) && method == "POST")
            {
                var found = Matching(store, controller, JObject.Parse(body)).FirstOrDefault();
                if (found != null) return Program.Ok(found);
                status = 404;
                return Program.Fail("404", controller + ": no record fits " + body);
            }
            if (sub.Equals("Delete", StringComparison.OrdinalIgnoreCase) && method == "POST")
            {
                var found = Matching(store, controller, JObject.Parse(body));
                if (found.Count == 0) { status = 404; return Program.Fail("404", controller + ": no record fits " + body); }
                foreach (var row in found) table.Remove(KeyOf(controller, row));
                store.Save(controller);
                return Program.Ok(string.Join(",", found.Select(r => KeyOf(controller, r))));
            }
            object custom = Custom.Call(store, controller, sub, method, query, body, ref status);
            if (custom != null)
                return custom;

            string key = Find(store, controller, Uri.UnescapeDataString(sub));
            if (key == null)
            {
                status = 404;
                return Program.Fail("404", controller + " " + sub + " not found");
            }
            if (method == "GET")
                return Program.Ok(table[key]);
            if (method == "PUT")
            {
                var updated = (JObject)table[key].DeepClone();
                updated.Merge(JObject.Parse(body), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Ignore });
                if (KeyOf(controller, updated) != key)
                {
                    status = 400;
                    return Program.Fail("400", "the code field cannot change through PUT; use the change calls");
                }
                if (controller == "ItemSlips") Custom.Calculate(updated);
                table[key] = updated;
                store.Save(controller);
                return Program.Ok(updated);
            }
            if (method == "DELETE")
            {
                table.Remove(key);
                store.Save(controller);
                return Program.Ok(key);
            }
            status = 405;
            return Program.Fail("405", method + " is not served on " + controller + "/" + sub);
        }

        public static object Create(Store store, string controller, JObject record, ref int status)
        {
            Kind kind = kinds[controller];
            string last = kind.Key.Split(';').Last();
            if (kind.Counter && string.IsNullOrEmpty(Text(record.SelectToken(last), null)))
                Set(record, last, store.Next(controller));
            if (controller == "ItemSlips")
            {
                if (string.IsNullOrEmpty((string)record.SelectToken("FatUst.FATIRS_NO")))
                    Set(record, "FatUst.FATIRS_NO", Custom.NextNumber(store, (int?)record["FaturaTip"] ?? 0, ""));
                Custom.Calculate(record);
            }
            string key = KeyOf(controller, record);
            if (key.Split(';').Any(string.IsNullOrEmpty))
            {
                status = 400;
                return Program.Fail("400", controller + ": the code field " + kind.Key + " is empty");
            }
            JObject table = store.Table(controller);
            if (Find(store, controller, key) != null)
            {
                status = 400;
                return Program.Fail("400", controller + " " + key + " already exists");
            }
            table[key] = record;
            store.Save(controller);
            return Program.Ok(record);
        }

        public static void Set(JObject record, string path, JToken value)
        {
            string[] names = path.Split('.');
            JObject at = record;
            foreach (string name in names.Take(names.Length - 1))
                at = (JObject)(at[name] as JObject ?? (at[name] = new JObject()));
            at[names.Last()] = value;
        }

        /// <summary>
        /// A page of the records: docType (ItemSlips, CheckAndPNotesMain), q ("Field = 'value'" parts
        /// joined by AND), sort ("Field DESC,..."), first/last, offset and limit.
        /// </summary>
        public static JObject List(string controller, IEnumerable<JObject> rows, NameValueCollection query)
        {
            Func<JObject, string, JToken> field = (r, name) => r.Descendants().OfType<JProperty>().FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;
            if (query["docType"] != null)
            {
                string typeField = controller == "ItemSlips" ? "FaturaTip" : "Tip";
                Type t = TypeAt(controller, typeField);
                rows = rows.Where(r => Text(r[typeField], t) == query["docType"] || Text(r[typeField], null) == query["docType"]);
            }
            if (!string.IsNullOrEmpty(query["q"]))
                foreach (string cond in System.Text.RegularExpressions.Regex.Split(query["q"], @"\s+and\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    string[] kv = cond.Split(new[] { '=' }, 2);
                    string name = kv[0].Trim(), value = kv.Length > 1 ? kv[1].Trim().Trim('\'') : "";
                    rows = rows.Where(r => Text(field(r, name), null).Equals(value, StringComparison.OrdinalIgnoreCase));
                }
            List<JObject> list = rows.ToList();
            if (!string.IsNullOrEmpty(query["sort"]))
                foreach (string part in query["sort"].Split(',').Reverse())
                {
                    string[] s = part.Trim().Split(' ');
                    Func<JObject, string> by = r => Text(field(r, s[0]), null);
                    list = (s.Length > 1 && s[1].Equals("DESC", StringComparison.OrdinalIgnoreCase) ? list.OrderByDescending(by) : list.OrderBy(by)).ToList();
                }
            int total = list.Count;
            if (query["first"] == "true") list = list.Take(1).ToList();
            else if (query["last"] == "true") list = list.Skip(Math.Max(0, total - 1)).ToList();
            else
            {
                int.TryParse(query["offset"], out int offset);
                int limit = int.TryParse(query["limit"], out int l) && l > 0 ? l : 10;
                list = list.Skip(offset).Take(limit).ToList();
            }
            return new JObject { ["IsSuccessful"] = true, ["Data"] = new JArray(list), ["TotalCount"] = total, ["Offset"] = int.TryParse(query["offset"], out int o) ? o : 0, ["Limit"] = list.Count };
        }

        /// <summary>
        /// The model's fields and their types, nested models one level down each.
        /// </summary>
        static JObject Describe(Type type, int depth)
        {
            var fields = new JArray();
            foreach (PropertyInfo p in type.GetProperties())
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                Type item = t.IsGenericType ? t.GetGenericArguments()[0] : t;
                var field = new JObject { ["Name"] = p.Name, ["Type"] = t.IsGenericType ? "List<" + item.Name + ">" : t.Name };
                if (t.IsEnum) field["Values"] = new JArray(Enum.GetNames(t));
                if (item.Namespace == type.Namespace && item != type && depth < 2) field["Fields"] = Describe(item, depth + 1)["Fields"];
                fields.Add(field);
            }
            return new JObject { ["Name"] = type.Name, ["Fields"] = fields };
        }
    }
}
