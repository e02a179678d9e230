// Stand-in for the ERP COM server's voucher objects (NetOpenX50 Dekomas/Dekont,
// BankaHavaleEftVirman/BankaLogTra, DekCekSen, Kasa): saving a voucher writes its rows into the
// company's ERP tables (TBLDEKOTRA, TBLBNKLOGTRA, TBLBNKHESTRA, TBLCAHAR, TBLCEKSENDEK, TBLKASA)
// through SqlClient in one transaction, under new numbers and keys, as the server does.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using NetOpenX50;

namespace NetOpenX50Server
{
    /// <summary>
    /// One save on the company's database: its statements run in one transaction.
    /// </summary>
    internal sealed class ErpWrite : IDisposable
    {
        private readonly SqlConnection _connection;
        private readonly SqlTransaction _transaction;

        public ErpWrite(Sirket company)
        {
            _connection = new SqlConnection(company.ConnectionString);
            _connection.Open();
            _transaction = _connection.BeginTransaction();
        }

        /// <summary>Runs sql with values as @p0, @p1, ... and returns the first column of the first row.</summary>
        public object Run(string sql, params object[] values)
        {
            using (var command = new SqlCommand(sql, _connection, _transaction))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                return command.ExecuteScalar();
            }
        }

        /// <summary>A new integration key (ENTEGREFKEY): ER and ten digits, one past the highest in use.</summary>
        public string NewKey()
        {
            object last = Run("SELECT MAX(K) FROM (SELECT ENTEGREFKEY AS K FROM TBLBNKHESTRA UNION ALL SELECT ENTEGREFKEY FROM TBLDEKOTRA UNION ALL SELECT ENTEGREFKEY FROM TBLBNKLOGTRA) AS USED WHERE K LIKE 'ER%'");
            return "ER" + (Suffix(last) + 1).ToString("D10");
        }

        /// <summary>A new 15-character document number: prefix and the next number of that prefix in column.</summary>
        public string NewNumber(string prefix, string table, string column)
        {
            object last = Run($"SELECT MAX({column}) FROM {table} WHERE {column} LIKE @p0 AND LEN({column}) = 15", prefix + "%");
            return prefix + (Suffix(last) + 1).ToString().PadLeft(15 - prefix.Length, '0');
        }

        private static long Suffix(object number)
        {
            string text = number as string ?? string.Empty;
            long.TryParse(new string(text.SkipWhile(c => !char.IsDigit(c)).ToArray()), out long value);
            return value;
        }

        public void BankMovement(string key, string account, DateTime date, string side, double amount, int currency, string documentNo, string description, int kind)
        {
            Run("INSERT INTO TBLBNKHESTRA (ENTEGREFKEY, NETHESKODU, TARIH, BA, TUTAR, DOVIZTIPI, BELGENO, ACIKLAMA, HARTURU) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                key, account, date.Date, side, amount, currency, documentNo, description, kind);
        }

        public void Commit() => _transaction.Commit();

        public void Dispose()
        {
            _transaction.Dispose();
            _connection.Dispose();
        }
    }

    /// <summary>
    /// The record calls every data object has; the project does not call them on vouchers or on a NetRS.
    /// </summary>
    public abstract class ErpData : MarshalByRefObject
    {
        public void HataVer(int Kod, string Hata, string Detay) => throw new COMError(Kod, Hata, Detay);
        /// <summary>
        /// Every record call here throws NotSupportedException, whereas the server's data objects
        /// carry out these record operations (new, edit, delete, read) on their ERP records.
        /// </summary>
        public void kayitYeni() => throw new NotSupportedException();
        public void kayitDuzelt() => throw new NotSupportedException();
        public void kayitSil() => throw new NotSupportedException();
        public bool kayitOku(TOkumaTipi OkumaTipi, string Kisit = "") => throw new NotSupportedException();
        public void DorlevelTransaction(TTransactionTipi TransactionTipi) => throw new NotSupportedException();
        public void DorlevelLog(string Aciklama) => throw new NotSupportedException();
        public int getirAktifNDS(TNDSTip NDSTip) => throw new NotSupportedException();
        public void BeginIPSBlockData() => throw new NotSupportedException();
        public void EndIPSBlockData() => throw new NotSupportedException();
    }

    /// <summary>
    /// A dekont: YeniNumaraAl takes the series' next number, KalemEkle adds a line, Tamamla
    /// writes the lines to TBLDEKOTRA (each with its own key) and a bank movement per bank line,
    /// whose document number is the series and number in 15 characters. An unbalanced dekont is
    /// refused.
    /// </summary>
    public class Dekomas : NetOpenX50.Dekomas
    {
        private readonly Sirket _company;
        private readonly List<Dekont> _lines = new List<Dekont>();

        public Dekomas(Sirket company)
        {
            _company = company;
        }

        internal string Seri { get; private set; }
        internal int Numara { get; private set; }

        public void YeniNumaraAl(string Seri)
        {
            using (var write = new ErpWrite(_company))
                Numara = Convert.ToInt32(write.Run("SELECT COALESCE(MAX(DEKONT_NO), 0) + 1 FROM TBLDEKOTRA WHERE SERI_NO = @p0", Seri));
            this.Seri = Seri;
        }

        public NetOpenX50.Dekont KalemEkle(TDekontTip Tip)
        {
            var line = new Dekont(this);
            _lines.Add(line);
            return line;
        }

        public void Tamamla()
        {
            if (Seri == null)
                throw new COMError(1, "Dekont numarası alınmadı.", "YeniNumaraAl");
            double balance = _lines.Sum(l => l.B_A == "B" ? l.Tutar : -l.Tutar);
            if (Math.Round(balance, 2) != 0)
                throw new COMError(2, "Dekont borç ve alacak toplamları eşit değil.", $"{Seri} {Numara}: {balance:0.00}");
            using (var write = new ErpWrite(_company))
            {
                string documentNo = Seri + Numara.ToString().PadLeft(15 - Seri.Length, '0');
                int row = 0;
                foreach (Dekont line in _lines)
                {
                    string key = write.NewKey();
                    write.Run("INSERT INTO TBLDEKOTRA (SERI_NO, DEKONT_NO, SIRA_NO, ENTEGREFKEY, C_M, KOD, PROJE_KODU, PLASIYER, REFERANS, ACIKLAMA1, ACIKLAMA2, DOVTIP, DOVTUT, TUTAR) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                        Seri, Numara, ++row, key, line.C_M, line.Kod, line.Proje_Kodu, line.Plasiyer, line.Referans, line.Aciklama1, line.Aciklama2, line.DOVTIP, line.DOVTUT, line.Tutar);
                    if (line.C_M == "B")
                        write.BankMovement(key, line.Kod, line.Tarih, line.B_A, line.Tutar, line.DOVTIP, documentNo, line.Aciklama1, 2);
                }
                write.Commit();
            }
        }
    }

    public class Dekont : NetOpenX50.Dekont
    {
        private readonly Dekomas _voucher;

        public Dekont(Dekomas voucher)
        {
            _voucher = voucher;
        }

        public string Kod { get; set; }
        public string C_M { get; set; }
        public string B_A { get; set; }
        public int ValorGun { get; set; }
        public DateTime ValorTrh { get; set; }
        public double Tutar { get; set; }
        public DateTime Tarih { get; set; }
        public string Plasiyer { get; set; }
        public string Proje_Kodu { get; set; }
        public string Referans { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public int DOVTIP { get; set; }
        public double DOVTUT { get; set; }
        public string DovTL { get; set; }
        public string Seri_No => _voucher.Seri;
        public int Dekont_No => _voucher.Numara;
    }

    /// <summary>
    /// Transfer documents of one bank account: EvrakKaydet writes each new document to
    /// TBLBNKLOGTRA (ISLEMTIPI is the transfer type, REFERANSNO a new HVL/VRM number) and its bank
    /// movement, debit for money in (BorcAlacak 0) and credit for money out; a transfer to a bank
    /// account or a virman also moves the opposite account the other way, and a customer transfer
    /// writes the customer's movement.
    /// </summary>
    public class BankaHavaleEftVirman : ErpData, NetOpenX50.BankaHavaleEftVirman
    {
        private readonly Sirket _company;
        private readonly TBankaHavaleEftTip _type;
        private readonly int _debitOrCredit;
        private readonly string _account;
        private readonly List<BankaLogTra> _documents = new List<BankaLogTra>();

        public BankaHavaleEftVirman(Sirket company, TBankaHavaleEftTip type, int debitOrCredit, string account)
        {
            _company = company;
            _type = type;
            _debitOrCredit = debitOrCredit;
            _account = account;
        }

        public NetOpenX50.BankaLogTra Evrak(int Index) => _documents[Index];

        public NetOpenX50.BankaLogTra EvrakYeni()
        {
            var document = new BankaLogTra { NetHesKodu = _account };
            _documents.Add(document);
            return document;
        }

        public bool EvrakKaydet()
        {
            using (var write = new ErpWrite(_company))
            {
                foreach (BankaLogTra d in _documents.Where(d => d.Entegrefkey == null))
                {
                    string key = write.NewKey();
                    string number = write.NewNumber(_type == TBankaHavaleEftTip.tbVirman ? "VRM" : "HVL", "TBLBNKLOGTRA", "REFERANSNO");
                    string side = _debitOrCredit == 1 ? "A" : "B";
                    write.Run("INSERT INTO TBLBNKLOGTRA (REFERANSNO, ENTEGREFKEY, ISLEMTIPI, BA, KARSIHESKOD, PLASIYERKODU, MUHREFKOD, PROJEKODU, TUTAR, DOVIZTIPI, DEKONTNO, KARSIDOVIZTIPI, KARSIDOVIZTUTAR, DOVIZTUTAR, ACIKLAMA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                        number, key, (int)_type, side, d.KarsiHesKod, d.PlasiyerKodu, d.MuhRefKod, d.ProjeKodu, d.Tutar, d.DovizTipi, d.DekontNo, d.KarsiDovizTipi, d.KarsiDovizTutar, d.DovizTutar, d.Aciklama);
                    write.BankMovement(key, d.NetHesKodu, d.BnkOpTarih, side, d.Tutar, d.DovizTipi, number, d.Aciklama, 1);
                    if (_type == TBankaHavaleEftTip.tbCariHvl)
                        write.Run("INSERT INTO TBLCAHAR (TARIH, BORC, ALACAK, ENT_REF_KEY) VALUES (@p0, @p1, @p2, @p3)",
                            d.BnkOpTarih.Date, side == "A" ? d.Tutar : 0, side == "B" ? d.Tutar : 0, key);
                    else
                        write.BankMovement(key, d.KarsiHesKod, d.BnkOpTarih, side == "A" ? "B" : "A", d.Tutar, d.KarsiDovizTipi, number, d.Aciklama, 1);
                    d.Entegrefkey = key;
                }
                write.Commit();
            }
            return true;
        }
    }

    public class BankaLogTra : NetOpenX50.BankaLogTra
    {
        public DateTime EffektifTarih { get; set; }
        public DateTime BnkOpTarih { get; set; }
        public string NetHesKodu { get; set; }
        public string KarsiHesKod { get; set; }
        public double Tutar { get; set; }
        public string YevAciklama { get; set; }
        public string Aciklama { get; set; }
        public string ProjeKodu { get; set; }
        public string MuhRefKod { get; set; }
        public string PlasiyerKodu { get; set; }
        public string DekontNo { get; set; }
        public string KarsiSubeKodu { get; set; }
        public string KarsiBankaKodu { get; set; }
        public string KarsiBankaHesNo { get; set; }
        public double DovizTutar { get; set; }
        public int DovizTipi { get; set; }
        public int KarsiDovizTipi { get; set; }
        public double KarsiDovizTutar { get; set; }
        public string Entegrefkey { get; internal set; }
    }

    /// <summary>
    /// A cheque/bill dekont: CSDOdeme (a received cheque/bill collected into VirmanHesapKodu)
    /// and BCSDOdeme (an own cheque/bill paid from Banka_Kodu) write the TBLCEKSENDEK row under
    /// Fisno, the bank movement and close the open cheque/bill (SC_SONDUR 'T'); an unknown or
    /// closed one is refused.
    /// </summary>
    public class DekCekSen : ErpData, NetOpenX50.DekCekSen
    {
        private readonly Sirket _company;

        public DekCekSen(Sirket company)
        {
            _company = company;
        }

        public bool CSDOdeme(TCekSenType Tablo) => Pay(Tablo, VirmanHesapKodu, "B");
        public bool BCSDOdeme(TCekSenType Tablo) => Pay(Tablo, Banka_Kodu, "A");

        private bool Pay(TCekSenType table, string account, string side)
        {
            string name = "TBL" + table.ToString().Substring(2);
            int kind = table == TCekSenType.csMCEK ? 1 : table == TCekSenType.csBCEK ? 2 : table == TCekSenType.csMSEN ? 3 : 4;
            double amount = DovizTipi != 0 ? Tutar * DovizKuru : Tutar;
            using (var write = new ErpWrite(_company))
            {
                object givenTo = write.Run($"SELECT SC_VERILENK FROM {name} WHERE SC_NO = @p0 AND SC_SONDUR = 'B'", SC_NO);
                if (givenTo == null)
                    throw new COMError(3, "Açık çek/senet bulunamadı.", $"{name} {SC_NO}");
                write.Run("INSERT INTO TBLCEKSENDEK (FISNO, CEKSENTIP, SC_NO, SC_VERILENK, BANKAKODU, DEKPLASKODU, DEKPROJEKODU, DEKREFKODU, VIRMANHES_KOD, DEKONTACIK, DEKDOVTUT, DEKTUTAR) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                    Fisno, kind, SC_NO, givenTo, Banka_Kodu, Plasiyer_Kodu, Proje_Kodu, ReferansKodu, VirmanHesapKodu, Aciklama, DovizTipi != 0 ? Tutar : 0, amount);
                write.BankMovement(write.NewKey(), account, Islem_Tarihi, side, amount, DovizTipi, Fisno, Aciklama, 3);
                write.Run($"UPDATE {name} SET SC_SONDUR = 'T' WHERE SC_NO = @p0", SC_NO);
                write.Commit();
            }
            return true;
        }

        public string Proje_Kodu { get; set; }
        public string Plasiyer_Kodu { get; set; }
        public string ReferansKodu { get; set; }
        public double Tutar { get; set; }
        public short DovizTipi { get; set; }
        public double DovizKuru { get; set; }
        public string SC_NO { get; set; }
        public string Seri { get; set; }
        public DateTime Dekont_Tarihi { get; set; }
        public DateTime Islem_Tarihi { get; set; }
        public string Aciklama { get; set; }
        public string Fisno { get; set; }
        public string Banka_Kodu { get; set; }
        public string VirmanHesapKodu { get; set; }
        public string C_M { get; set; }
    }

    /// <summary>
    /// A cash entry: Islem(tkBankaHareket) writes it to TBLKASA and the bank account's movement
    /// (HARTURU 4, credit for cash in, debit for cash out) under the same document number.
    /// </summary>
    public class Kasa : ErpData, NetOpenX50.Kasa
    {
        private readonly Sirket _company;

        public Kasa(Sirket company)
        {
            _company = company;
        }

        public bool Islem(TKasaIslem IslemTipi)
        {
            // Only tkBankaHareket is handled; any other operation type throws
            // NotSupportedException, whereas the server's Kasa carries out the requested cash
            // operation.
            if (IslemTipi != TKasaIslem.tkBankaHareket)
                throw new NotSupportedException($"Cash operation {IslemTipi} is not served by this stand-in.");
            using (var write = new ErpWrite(_company))
            {
                write.Run("INSERT INTO TBLKASA (KSMAS_KOD, FISNO, TARIH, IO, TIP, KOD, TUTAR, DOVIZTIPI, DOVIZTUTAR, PLASIYER_KODU, PROJE_KODU, REFKOD) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                    KsMas_Kod, Fisno, Tarih.Date, IO, Tip, Kod, Tutar, DovizTipi, DovizTut, Plasiyer_Kodu, Proje_Kodu, ReferansKodu);
                write.BankMovement(write.NewKey(), Kod, Tarih, IO == "G" ? "A" : "B", Tutar, DovizTipi, Fisno, BankaAciklama, 4);
                write.Commit();
            }
            return true;
        }

        public bool KasaIslem(TKasaIslem IslemTipi) => Islem(IslemTipi);
        /// <summary>
        /// The balance, cheque/bill payment, HTML print and line calls throw NotSupportedException
        /// here, whereas the server's Kasa serves them.
        /// </summary>
        public KasaBakiye KasaSonBakiye() => throw new NotSupportedException();
        public bool CSKOdeme(TCekSenType Tip) => throw new NotSupportedException();
        public string KasaHTML(int DizaynID, TKasaBasimTipi KasaBasimTipi) => throw new NotSupportedException();
        public KasaKdv KasaKalemYeni() => throw new NotSupportedException();

        public string KsMas_Kod { get; set; }
        public string IO { get; set; }
        public string Tip { get; set; }
        public string Kod { get; set; }
        public double Tutar { get; set; }
        public string Fisno { get; set; }
        public short DovizTipi { get; set; }
        public double DovizTut { get; set; }
        public double Kur { get; set; }
        public string Plasiyer_Kodu { get; set; }
        public string Proje_Kodu { get; set; }
        public string ReferansKodu { get; set; }
        public string Aciklama { get; set; }
        public string BankaAciklama { get; set; }
        public DateTime Tarih { get; set; }
    }
}
