/*
 * Connects bank statement lines, carried as DorlevelAccountSummaryData, to an ERP database: it
 * finds matching bank accounts, customers, checks and slip rules, posts vouchers, and reads posted
 * data back. Reads go through SqlClient on AppSettings.DbInfo.Connection. Postings and card
 * updates go through the NetOpenX50 COM kernel, which is created per call, logged into with the
 * trusted key and the SSO token, used, and then released in a finally block. Each voucher-posting
 * method then writes the statement line's UniqueId into YEDEK15 of the resulting TBLBNKHESTRA rows
 * or into VoucherNumberMap, and the UniqueId readers find vouchers again through that link. The
 * static AppSettings, Log and VoucherTypeTable must be assigned first, and the description
 * matchers only see data after SetBnkHesSabits, SetCariSabits or SetCheckBills have filled their
 * caches. Many methods log exceptions and return a default such as empty, null, 0 or -1, while
 * some let errors reach the caller.
 */
using Microsoft.Web.WebView2.WinForms;
using NetOpenX50;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using welriDor.Common.ExternalTables;
using fenmeLia.LogoApp;
using fenmeLia.LogoApp.Enums;
using fenmeLia.LogoApp.Models;
using fenmeLia.Models;
using fenmeLia.Settings;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using welriDor.Common.Models;
using welriDor.Common.Utility;
using static welriDor.Common.Utility.CommonHelper;
using DevExpress.XtraEditors;

namespace fenmeLia.Process
{
    /// <summary>
    /// Every member is static, so the fields below act as process-wide state shared by all callers
    /// and all threads that use this helper.
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// Source of the connection string, the database credentials and the firm user, SSO token
        /// and branch. Every SqlConnection and every COM company login here reads from it, so it
        /// has to be assigned before any method runs, or the first access throws
        /// NullReferenceException.
        /// </summary>
        public static AppSettings AppSettings;
        /// <summary>
        /// Shared logger. Most methods write an info entry on entry and an error entry from their
        /// catch blocks, so it must be set before the first call, including calls that would
        /// otherwise succeed.
        /// </summary>
        public static welriDor.Common.Log Log;
        /// <summary>
        /// Asked by GetFicheNoByUniqueId and GetDescriptionByUniqueId for the voucher type stored
        /// for a UniqueId. When it has none (null), those methods fall back to the voucher type the
        /// caller passed in.
        /// </summary>
        public static VoucherType VoucherTypeTable;
        public static Dashboard Dashboard;
        public static EhoSettings EhoSettingsTable;

        /// <summary>
        /// Both screen fields are read once from their singleton Instance properties when the type
        /// is first initialized, and the same references are kept afterwards.
        /// </summary>
        public static readonly LoadingScreen LoadingScreen = LoadingScreen.Instance;
        public static readonly NotificationScreen NotificationScreen
                        = NotificationScreen.Instance;
        #region Local Variables for Performance
        /// <summary>
        /// Cache of bank accounts built by SetBnkHesSabits and searched by
        /// GetErpBankCodeFromErpByDescription. While it is null or empty, description-based bank
        /// matching returns nothing.
        /// </summary>
        private static List<BnkHesSabitDetail> BnkHesSabits;
        /// <summary>
        /// Cache of customers with their identity, tax and bank fields, built by SetCariSabits and
        /// searched by GetErpCustomerCodeFromErpByDescription. While it is empty, that fallback
        /// yields null.
        /// </summary>
        private static List<CariSabitDetail> CariSabits;
        /// <summary>
        /// Cache of open checks and bills of all four kinds, built by SetCheckBills and filtered by
        /// GetErpChecksByDescription.
        /// </summary>
        private static List<CheckBillModel> CheckBills;
        public static FirmSettings FirmSettings;
        #endregion
        /// <summary>
        /// Returns true when an unlocked, active bank account row with this IBAN exists in the
        /// given currency and in one of the listed HESAPTIPI values. For TL/TRY the row's DOVIZTIPI
        /// must be 0. For other currencies the row's currency index is joined to DORLEVEL..KUR, and
        /// its NETSISSIRA is compared with the key that DorlevelCurrencyTypes gives for the
        /// currency name. Database errors are not caught here.
        /// </summary>
        public static bool ControlIban(string iban, string currency)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            bool result = false;
            // First throws when the currency is not in DorlevelCurrencyTypes. Here that happens
            // outside any try, so the caller gets the exception.
            short erpCurrency = Constant.DorlevelCurrencyTypes.First(c => c.Value == currency).Key;
            // The base SELECT ends with a space, so either a WHERE clause or the table alias B
            // with its join can be appended directly.
            string query = "SELECT TOP 1 IBANNO, DOVIZTIPI FROM TBLBNKHESSABIT ";
            // The local-currency branch compares DOVIZTIPI with 0 and skips the KUR join.
            // @erpCurrency is still bound below, but this SQL text never references it.
            if (currency == "TL" || currency == "TRY")
            {
                query += "WHERE KILIT <> 'E' AND DURUM=0 AND IBANNO = @iban AND DOVIZTIPI = 0 AND HESAPTIPI IN(0,7,14)";
            }
            else
            {
                // Appending "B INNER JOIN ..." turns the base text into FROM TBLBNKHESSABIT B.
                // Every column is then qualified with B or K, because both tables are in scope.
                query += "B INNER JOIN DORLEVEL..KUR K ON B.DOVIZTIPI=K.SIRA WHERE B.KILIT <> 'E' AND B.DURUM=0 AND B.IBANNO = @iban AND K.NETSISSIRA = @erpCurrency AND B.HESAPTIPI IN(0,7,14)";
            }
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    command.Parameters.AddWithValue("iban", iban);
                    command.Parameters.AddWithValue("erpCurrency", erpCurrency);
                    // ExecuteScalar gives null only when the query returns no row, so any returned
                    // value, even one holding DBNull, counts as a match.
                    object scalarObj = command.ExecuteScalar();
                    result = scalarObj != null;
                }
            }
            return result;
        }

        /// <summary>
        /// Same check as ControlIban, but on BANKAHESNO. Here connection and query errors are
        /// logged and the method returns false. An unknown currency still throws, because the First
        /// call runs before the try.
        /// </summary>
        public static bool ControlAccountNo(string accountNo, string currency)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            bool result = false;
            // First throws InvalidOperationException when the currency name is not a value in
            // DorlevelCurrencyTypes. This happens outside the try below, so the caller sees it.
            short erpCurrency = Constant.DorlevelCurrencyTypes.First(c => c.Value == currency).Key;
            string query = "SELECT TOP 1 BANKAHESNO, DOVIZTIPI FROM TBLBNKHESSABIT ";
            if (currency == "TL" || currency == "TRY")
            {
                query += "WHERE KILIT <> 'E' AND DURUM=0 AND BANKAHESNO = @accountNo AND DOVIZTIPI = 0 AND HESAPTIPI IN(0,7,14)";
            }
            else
            {
                query += "B INNER JOIN DORLEVEL..KUR K ON B.DOVIZTIPI=K.SIRA WHERE B.KILIT <> 'E' AND B.DURUM=0 AND B.BANKAHESNO = @accountNo AND K.NETSISSIRA = @erpCurrency AND B.HESAPTIPI IN(0,7,14)";
            }
            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("accountNo", accountNo);
                        command.Parameters.AddWithValue("erpCurrency", erpCurrency);
                        object scalarObj = command.ExecuteScalar();
                        result = scalarObj != null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }

            return result;
        }

        /// <summary>
        /// Resolves the ERP bank account code of a statement line's counterpart. It queries
        /// TBLBNKHESSABIT by IBAN when the IBAN passes IsIbanMatch, otherwise by account number,
        /// within the given currency. For HavaleEft and Transfer it can also filter on the bank
        /// code. When SQL finds nothing for those two types, it searches the description against
        /// the cached BnkHesSabits list. Returns null, never an empty string, when no code is
        /// found.
        /// </summary>
        public static string GetMatchedBankCodeByIbanOrAccountNo(string ibanNo, string accountNo, string currency, string description, welriDor.Common.Models.Enums.TransactionVoucherType voucherType, string openNetHesCode, string netBankCode)
        {
            string netHesKodu = string.Empty;
            // With an empty currency, or with both identifiers empty, the SQL lookup and the
            // currency conversion are skipped. Only the description fallback below can then
            // produce a code.
            if ((!string.IsNullOrEmpty(ibanNo) || !string.IsNullOrEmpty(accountNo)) && !string.IsNullOrEmpty(currency))
            {
                short erpCurrency = Constant.DorlevelCurrencyTypes.First(c => c.Value == currency).Key;
                string netBankCodeWhereStatement = string.Empty;
                // HavaleEft looks for an account at a different bank than netBankCode, and
                // Transfer for one at the same bank. Other voucher types, or an empty netBankCode,
                // add no bank condition.
                if (voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.HavaleEft && !string.IsNullOrEmpty(netBankCode))
                    netBankCodeWhereStatement = " AND NETBANKAKODU <> @netBankCode";
                else if (voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.Transfer && !string.IsNullOrEmpty(netBankCode))
                    netBankCodeWhereStatement = " AND NETBANKAKODU = @netBankCode";

                string query = "SELECT TOP 1 dbo.TRK(NETHESKODU) AS NETHESKODU FROM TBLBNKHESSABIT ";
                if (currency == "TL" || currency == "TRY")
                {
                    query += "WHERE KILIT <> 'E' AND DURUM=0 AND DOVIZTIPI =0 AND HESAPTIPI IN(0,7,14)" + netBankCodeWhereStatement;
                }
                else
                {
                    query += "B INNER JOIN DORLEVEL..KUR K ON B.DOVIZTIPI=K.SIRA WHERE B.KILIT <> 'E' AND B.DURUM=0 AND K.NETSISSIRA = @erpCurrency AND B.HESAPTIPI IN(0,7,14)" + netBankCodeWhereStatement;
                }
                string ibanOrAccountNo = ibanNo;
                // An ibanNo that fails IsIbanMatch is treated like a missing one, so a malformed
                // IBAN falls through to the account number when one is supplied.
                if (CommonHelper.IsIbanMatch(ibanNo) && !string.IsNullOrEmpty(ibanNo))
                {
                    query += " AND IBANNO = @ibanOrAccountNo";
                }
                else if (!string.IsNullOrEmpty(accountNo))
                {
                    query += " AND BANKAHESNO = @ibanOrAccountNo";
                    ibanOrAccountNo = accountNo;
                }
                else return null;

                try
                {
                    using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                    {
                        if (conn.State != ConnectionState.Open)
                            conn.Open();
                        using (SqlCommand command = new(query, conn))
                        {
                            // The identifier is trimmed so leading or trailing spaces from the
                            // statement do not stop an equality match against the stored column.
                            command.Parameters.AddWithValue("ibanOrAccountNo", ibanOrAccountNo?.Trim());
                            command.Parameters.AddWithValue("erpCurrency", erpCurrency);
                            // @netBankCode is bound only when the filter text that references it
                            // was appended. This keeps the parameter list and the SQL text in step
                            // for every voucher type.
                            if ((voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.HavaleEft || voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.Transfer) && !string.IsNullOrEmpty(netBankCodeWhereStatement))
                                command.Parameters.AddWithValue("netBankCode", netBankCode);

                            SqlDataReader dr = command.ExecuteReader();
                            while (dr.Read())
                            {
                                // With TOP 1 the loop runs at most once. It leaves netHesKodu
                                // empty when no row comes back.
                                netHesKodu = dr["NETHESKODU"].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                }
            }
            // Also reached after a logged SQL error, because netHesKodu is still empty then. The
            // cached accounts are matched against the description, and openNetHesCode defines
            // which bank counts as the own bank.
            if (string.IsNullOrEmpty(netHesKodu) && (voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.HavaleEft || voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.Transfer))
            {
                netHesKodu = GetErpBankCodeFromErpByDescription(description, voucherType, openNetHesCode);
            }

            // Converts the empty result to null so callers test a single value. An empty string
            // returned by the fallback is converted the same way.
            return netHesKodu != string.Empty ? netHesKodu : null;
        }

        /// <summary>
        /// Looks up the bank account code and the bank code for an IBAN and/or account number in a
        /// currency, and returns both in a NetHesModel. Unlike the seven-argument bank lookup, it
        /// applies no IBAN format check, no bank filter and no description fallback. With no input,
        /// no match or a logged error, the model comes back with its properties unset.
        /// </summary>
        public static NetHesModel GetMatchedNetHesCodeByIbanOrAccountNo(string ibanNo, string accountNo, string currency)
        {
            NetHesModel netHesModel = new NetHesModel();
            if ((!string.IsNullOrEmpty(ibanNo) || !string.IsNullOrEmpty(accountNo)) && !string.IsNullOrEmpty(currency))
            {
                short erpCurrency = Constant.DorlevelCurrencyTypes.First(c => c.Value == currency).Key;
                string query = "SELECT TOP 1 dbo.TRK(NETHESKODU) AS NETHESKODU, NETBANKAKODU FROM TBLBNKHESSABIT ";
                if (currency == "TL" || currency == "TRY")
                {
                    // The WHERE text ends in AND on purpose: exactly one identifier condition from
                    // the branches below completes it.
                    query += "WHERE KILIT <> 'E' AND DURUM=0 AND DOVIZTIPI =0 AND HESAPTIPI IN(0,7,14) AND ";
                }
                else
                {
                    query += "B INNER JOIN DORLEVEL..KUR K ON B.DOVIZTIPI=K.SIRA WHERE B.KILIT <> 'E' AND B.DURUM=0 AND K.NETSISSIRA = @erpCurrency AND B.HESAPTIPI IN(0,7,14) AND ";
                }
                // With both identifiers present, either one may match through OR, so a row found
                // by account number is accepted even if its stored IBAN differs.
                if (!string.IsNullOrEmpty(ibanNo) && !string.IsNullOrEmpty(accountNo))
                {
                    query += "(IBANNO = @ibanNo OR BANKAHESNO = @accountNo)";
                }
                else if (!string.IsNullOrEmpty(ibanNo))
                {
                    query += "IBANNO = @ibanNo";
                }
                else if (!string.IsNullOrEmpty(accountNo))
                {
                    query += " BANKAHESNO = @accountNo";
                }
                else return netHesModel;

                try
                {
                    using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                    {
                        if (conn.State != ConnectionState.Open)
                            conn.Open();
                        using (SqlCommand command = new(query, conn))
                        {
                            command.Parameters.AddWithValue("erpCurrency", erpCurrency);
                            // Both identifier parameters are always bound, with empty strings for
                            // null, because the chosen SQL text may reference one or both of them.
                            command.Parameters.AddWithValue("ibanNo", ibanNo ?? string.Empty);
                            command.Parameters.AddWithValue("accountNo", accountNo ?? string.Empty);

                            SqlDataReader dr = command.ExecuteReader();
                            while (dr.Read())
                            {
                                netHesModel.NetHesCode = dr["NETHESKODU"].ToString();
                                netHesModel.NetBankCode = dr["NETBANKAKODU"].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                }
            }

            return netHesModel;
        }

        /// <summary>
        /// Reads a customer's PLASIYER_KODU from CASABIT through the NetOpenX50 record set instead
        /// of SqlClient. It creates the COM kernel, sets the trusted key from AppHelper, opens the
        /// company with the database credentials and the firm user's SSO token and branch, runs the
        /// query and walks the result. Returns the code, or empty when there is no row or an error
        /// was logged.
        /// </summary>
        public static string GetPlasiyerCodeFromCurrentAccount(string erpCustomerCode)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            // The kernel is created before the try, so a failure to create the COM object goes
            // straight to the caller, and the finally block never runs for it.
            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                // The hash code is assigned before yeniSirketWithToken opens the company. All
                // kernel-based methods here follow the same order.
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                      AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                string _plasiyerKodu = string.Empty;
                // Ac receives a finished SQL string, so the code is inlined after EscapeSqlValue
                // doubles its single quotes.
                string sqlStatement = $"SELECT TOP 1 PLASIYER_KODU FROM CASABIT WHERE CARI_KOD = '{EscapeSqlValue(erpCustomerCode)}'";
                netRs.Ac(sqlStatement);
                while (!netRs.EOF)
                {
                    // With TOP 1 at most one record is read, and no record leaves the empty
                    // default.
                    _plasiyerKodu = netRs.FieldByName("PLASIYER_KODU").AsString;
                    netRs.SonrakiK();
                }
                return _plasiyerKodu;
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                return string.Empty;
            }
            finally
            {
                // Child objects are released before the company. FreeDorlevelLibrary runs while the
                // kernel reference is still held.
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                kernel.FreeDorlevelLibrary();
                Marshal.ReleaseComObject(kernel);
            }
        }

        /// <summary>
        /// Three-argument overload with the same currency handling and IBAN-or-account query as
        /// GetMatchedNetHesCodeByIbanOrAccountNo. It returns only NETHESKODU and has no bank filter
        /// and no description fallback. No match or a logged error gives null.
        /// </summary>
        public static string GetMatchedBankCodeByIbanOrAccountNo(string ibanNo, string accountNo, string currency)
        {
            string netHesKodu = string.Empty;
            if ((!string.IsNullOrEmpty(ibanNo) || !string.IsNullOrEmpty(accountNo)) && !string.IsNullOrEmpty(currency))
            {
                short erpCurrency = Constant.DorlevelCurrencyTypes.First(c => c.Value == currency).Key;
                string query = "SELECT TOP 1 dbo.TRK(NETHESKODU) AS NETHESKODU FROM TBLBNKHESSABIT ";
                if (currency == "TL" || currency == "TRY")
                {
                    query += "WHERE KILIT <> 'E' AND DURUM=0 AND DOVIZTIPI =0 AND HESAPTIPI IN(0,7,14) AND ";
                }
                else
                {
                    query += "B INNER JOIN DORLEVEL..KUR K ON B.DOVIZTIPI=K.SIRA WHERE B.KILIT <> 'E' AND B.DURUM=0 AND K.NETSISSIRA = @erpCurrency AND B.HESAPTIPI IN(0,7,14) AND ";
                }
                if (!string.IsNullOrEmpty(ibanNo) && !string.IsNullOrEmpty(accountNo))
                {
                    // When both identifiers are given, a row is accepted if either its IBANNO or
                    // its BANKAHESNO matches.
                    query += "(IBANNO = @ibanNo OR BANKAHESNO = @accountNo)";
                }
                else if (!string.IsNullOrEmpty(ibanNo))
                {
                    query += "IBANNO = @ibanNo";
                }
                else if (!string.IsNullOrEmpty(accountNo))
                {
                    query += " BANKAHESNO = @accountNo";
                }
                else return netHesKodu;

                try
                {
                    using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                    {
                        if (conn.State != ConnectionState.Open)
                            conn.Open();
                        using (SqlCommand command = new(query, conn))
                        {
                            command.Parameters.AddWithValue("erpCurrency", erpCurrency);
                            command.Parameters.AddWithValue("ibanNo", ibanNo ?? string.Empty);
                            command.Parameters.AddWithValue("accountNo", accountNo ?? string.Empty);

                            SqlDataReader dr = command.ExecuteReader();
                            while (dr.Read())
                            {
                                netHesKodu = dr["NETHESKODU"].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                }
            }

            return netHesKodu != string.Empty ? netHesKodu : null;
        }


        /// <summary>
        /// Finds the customer code whose bank records in TBLCABNKSABIT carry the given IBAN, or
        /// otherwise the given account number. There is no currency filter and no IBAN format
        /// check. For HavaleEft lines without an SQL match, the cached customer list is searched
        /// with the description instead. Returns null when nothing matches.
        /// </summary>
        public static string GetMatchedCustomerCodeByIbanOrAccountNo(string ibanNo, string accountNo, string description, welriDor.Common.Models.Enums.TransactionVoucherType voucherType)
        {
            string cariCode = string.Empty;
            if (!string.IsNullOrEmpty(ibanNo) || !string.IsNullOrEmpty(accountNo))
            {
                string query = "SELECT TOP 1 dbo.TRK(CARIKODU) AS CARIKODU FROM TBLCABNKSABIT WHERE ";
                string ibanOrAccountNo = ibanNo;
                // The IBAN is preferred whenever it is non-empty. The account number is only used
                // when no IBAN is given at all.
                if (!string.IsNullOrEmpty(ibanNo))
                {
                    query += "IBANNO = @ibanOrAccountNo";
                }
                else if (!string.IsNullOrEmpty(accountNo))
                {
                    query += "BANKAHESNO = @ibanOrAccountNo";
                    ibanOrAccountNo = accountNo;
                }

                try
                {
                    using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                    {
                        if (conn.State != ConnectionState.Open)
                            conn.Open();
                        using (SqlCommand command = new(query, conn))
                        {
                            // The value is trimmed before comparison. The ?. covers the case where
                            // the IBAN branch is taken with a value that is null.
                            command.Parameters.AddWithValue("ibanOrAccountNo", ibanOrAccountNo?.Trim());
                            SqlDataReader dr = command.ExecuteReader();
                            while (dr.Read())
                            {
                                cariCode = dr["CARIKODU"].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                }
            }
            // Runs also after a logged SQL error, since cariCode is still empty then. Other
            // voucher types get no description fallback.
            if (string.IsNullOrEmpty(cariCode) && voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.HavaleEft)
            {
                cariCode = GetErpCustomerCodeFromErpByDescription(description);
            }
            // A null from the fallback passes through unchanged, because null is not equal to
            // string.Empty.
            return cariCode != string.Empty ? cariCode : null;
        }

        /// <summary>
        /// Joins bank and branch code with a hyphen. Only both empty gives empty; with one side
        /// missing that side becomes empty text, for example ("0012", null) gives "0012-".
        /// </summary>
        public static string GetReceiverBankBranchCode(string oppositeBankCode, string oppositeBranchCode)
        {
            if (string.IsNullOrEmpty(oppositeBankCode) && string.IsNullOrEmpty(oppositeBranchCode)) return string.Empty;
            else return $"{oppositeBankCode}-{oppositeBranchCode}";
        }

        /// <summary>
        /// Returns the IBAN when present, otherwise the account number, otherwise an empty string.
        /// </summary>
        public static string GetReceiverAccountIban(string oppositeIban, string oppositeAccountNo)
        {
            if (!string.IsNullOrEmpty(oppositeIban)) return oppositeIban;
            else if (!string.IsNullOrEmpty(oppositeAccountNo)) return oppositeAccountNo;
            else return string.Empty;
        }

        /// <summary>
        /// Finds the ERP document number recorded for a statement line's UniqueId. The voucher type
        /// comes from VoucherTypeTable, or from transactionOldVoucherType when nothing is stored.
        /// Types 4 and 5 first ask VoucherNumberMap, using a side-dependent mode. Otherwise, or if
        /// the map has no entry, it reads TBLBNKHESTRA rows whose YEDEK15 holds the UniqueId.
        /// Returns an empty string when nothing is found or a logged error occurs.
        /// </summary>
        public static string GetFicheNoByUniqueId(string uniqueId, welriDor.Common.Models.Enums.TransactionVoucherType transactionVoucherType, welriDor.Common.Models.Enums.TransactionVoucherType transactionOldVoucherType, string debitOrCredit)
        {
            int voucherType = VoucherTypeTable.GetVoucherType(uniqueId) ?? (int)transactionOldVoucherType;
            string result = string.Empty;
            if (voucherType == 4 || voucherType == 5) // Check-Senet Dekont ise
            {
                // The mode combines type and side. Type 4 gives 1 for "Credit", "Alacak" or "A"
                // and 2 otherwise; type 5 gives 3 and 4. These are the same numbers
                // CekSenetFisiOlustur stores as VoucherTypeDetail when it writes the map.
                int vMode = 1;
                if (voucherType == 4)
                {
                    vMode = (debitOrCredit == "Credit" || debitOrCredit == "Alacak" || debitOrCredit == "A") ? 1 : 2;
                }
                if (voucherType == 5)
                {
                    vMode = (debitOrCredit == "Credit" || debitOrCredit == "Alacak" || debitOrCredit == "A") ? 3 : 4;
                }
                VoucherNumberMap voucherNumberMap = VoucherNumberMap.Instance(AppSettings.DbInfo.Connection, Log);
                string ficheNo = voucherNumberMap.GetVoucherNumberMap(uniqueId, voucherType, vMode);
                // An empty map result does not return. Execution continues to the TBLBNKHESTRA
                // query, which uses the default REFERANSNO join for types 4 and 5.
                if(!string.IsNullOrEmpty(ficheNo))
                {
                    return ficheNo;
                }
            }
            string query = "SELECT REFERANSNO FROM TBLBNKLOGTRA logtra INNER JOIN TBLBNKHESTRA hestra ON logtra.ENTEGREFKEY = hestra.ENTEGREFKEY WHERE hestra.YEDEK15=@uniqueId";
            // Types 3, 6 and 8 take the number straight from BELGENO of the tagged bank
            // transaction. The other types go through the TBLBNKLOGTRA row with the same
            // ENTEGREFKEY.
            if (voucherType == 3 || voucherType == 6 || voucherType == 8)
            {
                query = "SELECT TOP 1 BELGENO AS REFERANSNO FROM TBLBNKHESTRA WHERE YEDEK15=@uniqueId";
            }
            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (SqlDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // If several rows carry the same UniqueId, the last one read is
                                // returned.
                                result = dr["REFERANSNO"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return result;
        }

        public static bool IsLocalCurrency(string currency)
        {
            return true;
        }

        /// <summary>
        /// Returns a JSON object with debit, credit and cash totals for the period named by
        /// dateRange. The first query adds TBLCAHAR debit/credit sums to bank transaction sums,
        /// counting a bank row only when no TBLCAHAR row shares its integration key. The second
        /// query totals every cash box as its stored opening amount plus inflows minus outflows.
        /// When either query fails, the error is logged and an empty string is returned, because
        /// serialization sits inside the same try.
        /// </summary>
        public static string GetApproximateData(string dateRange)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            ApproximateData data = new ApproximateData();
            string dataJson = string.Empty;
            DateTime dateNow = DateTime.Now;
            // The month end is found by going one month ahead from the first day and stepping back
            // one day. In a 30-day month this yields day 1 and day 30 of the current month.
            DateTime firstDayOfMonth = new DateTime(dateNow.Year, dateNow.Month, 1);
            DateTime lastDayMonth = firstDayOfMonth.AddMonths(1).AddDays(-1);
            // The week start subtracts DayOfWeek minus one days. On a Wednesday (DayOfWeek 3) it
            // steps back 2 days to Monday.
            string firstDayOfWeek = dateNow.AddDays(1 - (int)(dateNow.DayOfWeek)).ToShortDateString();
            string lastDayOfWeek = dateNow.AddDays(6).ToShortDateString();
            string approximateCashSummaryDateCondition = string.Empty;
            string approximateBankSummaryDateCondition = string.Empty; ;
            switch (dateRange)
            {
                case "toDay":
                    // The dates are formatted with the current culture's short date pattern and
                    // parsed by SQL Server with style 103 (dd/mm/yyyy), so the date filters only
                    // hold when both orders agree.
                    approximateCashSummaryDateCondition = " AND (TARIH >= CONVERT(dateTime, '" + DateTime.Today.ToShortDateString() + "', 103))";
                    approximateBankSummaryDateCondition = " AND (B.TARIH >= CONVERT(dateTime, '" + DateTime.Today.ToShortDateString() + "', 103))";
                    break;
                case "toWeek":
                    approximateCashSummaryDateCondition = " AND (TARIH >= CONVERT(dateTime, '" + firstDayOfWeek + "', 103)) AND (TARIH <= CONVERT(dateTime, '" + lastDayOfWeek + "', 103))";
                    approximateBankSummaryDateCondition = " AND (B.TARIH >= CONVERT(dateTime, '" + firstDayOfWeek + "', 103)) AND (B.TARIH <= CONVERT(dateTime, '" + lastDayOfWeek + "', 103))";
                    break;
                case "toMonth":
                    approximateCashSummaryDateCondition = " AND (TARIH >= CONVERT(dateTime, '" + firstDayOfMonth.ToString() + "', 103)) AND (TARIH <= CONVERT(dateTime, '" + lastDayMonth.ToString() + "', 103))";
                    approximateBankSummaryDateCondition = " AND (B.TARIH >= CONVERT(dateTime, '" + firstDayOfMonth.ToString() + "', 103)) AND (B.TARIH <= CONVERT(dateTime, '" + lastDayMonth.ToString() + "', 103))";
                    break;
                // "All" and any unknown value add no date condition. The fixed "not after today"
                // limit inside both queries still applies.
                case "All":
                default:
                    approximateCashSummaryDateCondition = string.Empty;
                    approximateBankSummaryDateCondition = string.Empty;
                    break;
            }

            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    // The bank half keeps only TBLBNKHESTRA rows with no TBLCAHAR partner. The
                    // different ISNULL defaults 'AA' and 'BB' stop two missing keys from joining
                    // each other, so such rows stay in the sum.
                    using (SqlCommand command = new("SELECT SUM(XX.BORC) AS BORC ,SUM(XX.ALACAK) AS ALACAK FROM\r\n                                                            (\r\n                                                            SELECT ISNULL(SUM(BORC),0) BORC, ISNULL(SUM(ALACAK),0) ALACAK FROM TBLCAHAR\r\n                                                            WHERE TARIH<= CONVERT(DATE, GETDATE())" + approximateCashSummaryDateCondition + "UNION ALL\r\n                                                            SELECT ISNULL(SUM(CASE WHEN BA='B' THEN TUTAR ELSE 0 END),0) BORC, ISNULL(SUM(CASE WHEN BA='A' THEN TUTAR ELSE 0 END),0) ALACAK FROM TBLBNKHESTRA B LEFT OUTER JOIN TBLCAHAR C ON ISNULL(B.ENTEGREFKEY,'AA')=ISNULL(C.ENT_REF_KEY,'BB')\r\n                                                            WHERE C.ENT_REF_KEY IS NULL AND B.TARIH<= CONVERT(DATE, GETDATE()) " + approximateBankSummaryDateCondition + ")XX", conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        if (dr.Read())
                        {
                            data.CreditBalance = dr["ALACAK"] == null ? "0.00000000" : dr["ALACAK"].ToString();
                            data.Debt = dr["BORC"] == null ? "0.00000000" : dr["BORC"].ToString();
                        }
                        dr.Close();
                    }

                    // For each cash box, TBLKASA movements with IO 'G' are added and all others
                    // subtracted, and the box's KSSONDEV_T is added on top. The outer SELECT sums
                    // every box into one scalar.
                    using (SqlCommand command = new("WITH Q AS\r\n                                                            (\r\n                                                            SELECT TBLKASAMAS.KSMAS_KOD KASA_KODU,ISNULL(TBLKASAMAS.KSSONDEV_T,0)+ISNULL(X.TOPLAMTUTAR,0)TOPLAMTUTAR FROM TBLKASAMAS WITH (NOLOCK)\r\n                                                            LEFT OUTER JOIN\r\n                                                            (SELECT K.KSMAS_KOD,SUM( + (CASE WHEN IO='G' THEN (ISNULL(TUTAR, " + 0 + ") ) ELSE (ISNULL((-1)*TUTAR, " + 0 + ") ) END)) TOPLAMTUTAR FROM TBLKASA K WITH (NOLOCK)\r\n                                                            INNER JOIN TBLKASAMAS MAS ON K.KSMAS_KOD=MAS.KSMAS_KOD\r\n                                                            WHERE TARIH<=GETDATE()" + approximateCashSummaryDateCondition + " GROUP BY K.KSMAS_KOD)X  ON X.KSMAS_KOD=TBLKASAMAS.KSMAS_KOD)\r\n                                                            SELECT SUM(TOPLAMTUTAR) FROM Q", conn))
                    {
                        object scalarObj = command.ExecuteScalar();
                        // A null or empty scalar, for example when there are no cash boxes, is
                        // replaced by the fixed zero text so the JSON carries a numeric string.
                        data.BankTitle = string.IsNullOrEmpty(scalarObj?.ToString()) ? "0.00000000" : scalarObj?.ToString();
                    }
                }

                dataJson = JsonConvert.SerializeObject(data);
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            // This response log is written after the try, so it also runs after a failure and then
            // shows whatever values were set before the error.
            Log.Write("Response\n" +
                        "{\n" +
                        "  \"Borc\": \"" + data.Debt + "\",\n" +
                        "  \"Alacak\": \"" + data.CreditBalance + "\",\n" +
                        "  \"Banka\": \"" + data.BankTitle + "\"\n" +
                        "}", welriDor.Common.Models.Enums.LogStatus.Info);
            return dataJson;
        }

        /// <summary>
        /// Opens the ERP form that shows the voucher created for a statement line, or lets the user
        /// change it. The voucher type chooses the form id, the sub-type and the ordered key list
        /// that AppHelper.OpenDorlevelForm uses to find the record. The numeric ids are passed
        /// through as they are.
        /// </summary>
        internal static void OpenErpSlip(DorlevelAccountSummaryData accountSummaryItem, bool isForChange)
        {
            // The side key is "1" for debit ("B") and "0" for anything else. Types 1, 2 and 8 send
            // it as their first key.
            string isCreditOrDebit = accountSummaryItem.DebitOrCredit == "B" ? "1" : "0";
            var mode = isForChange ? AppHelper.ModeTypes.Change : AppHelper.ModeTypes.Show;
            var pKeys = new List<string>();
            int fisTuru = 2;
            int formId = 37;
            if (accountSummaryItem.VoucherType == 1)
            {
                // Type 1 reads the TBLBNKLOGTRA row with this document number. ISLEMTIPI 0 selects
                // sub-type 13 and any other value 14; the key order is side, account code,
                // document number.
                fisTuru = GetBankaLogTra(accountSummaryItem.ErpFicheNo).IslemTipi == 0 ? 13 : 14;
                pKeys.Add(isCreditOrDebit);
                pKeys.Add(accountSummaryItem.NetHesCode);
                pKeys.Add(accountSummaryItem.ErpFicheNo);
            }
            else if (accountSummaryItem.VoucherType == 2)
            {
                fisTuru = 15;
                pKeys.Add(isCreditOrDebit);
                pKeys.Add(accountSummaryItem.NetHesCode);
                pKeys.Add(accountSummaryItem.ErpFicheNo);
            }
            else if (accountSummaryItem.VoucherType == 3 || accountSummaryItem.VoucherType == 6)
            {
                formId = 11;
                // With no dekont line sharing this document number the form opens with no key.
                var opendekSlip = GetDekoTra(accountSummaryItem.ErpFicheNo).FirstOrDefault();
                if (opendekSlip != null)
                {
                    pKeys.Add(opendekSlip.SeriNo);
                    pKeys.Add(opendekSlip.DekontNo.ToString());
                }
            }
            else if (accountSummaryItem.VoucherType == 4)
            {
                // A value containing ';' lists several checks or bills posted together, so no key
                // is sent and the form opens without a specific record.
                if (!accountSummaryItem.ErpCheckBillNo.Contains(";"))
                {
                    pKeys.Add(accountSummaryItem.ErpCheckBillNo);
                }
                // For type 4 the side chooses between forms 9 and 10, and type 5 below does the
                // same with forms 7 and 8. The sub-type stays at its initial value in both cases.
                formId = (accountSummaryItem.DebitOrCredit == "A") ? 9 : 10;
            }
            else if (accountSummaryItem.VoucherType == 5)
            {
                if (!accountSummaryItem.ErpCheckBillNo.Contains(";"))
                {
                    pKeys.Add(accountSummaryItem.ErpCheckBillNo);
                }
                formId = (accountSummaryItem.DebitOrCredit == "A") ? 7 : 8;
            }
            else if (accountSummaryItem.VoucherType == 8)
            {
                pKeys.Add(isCreditOrDebit);
                pKeys.Add(accountSummaryItem.ErpFicheNo);
            }
            // Voucher types without a branch above reach this call with form 37, sub-type 2 and an
            // empty key list.
            AppHelper.Instance().OpenDorlevelForm(formId, fisTuru, pKeys, mode);
        }

        /// <summary>
        /// Returns ACIKLAMA2 of the dekont line whose bank transaction has this BELGENO and carries
        /// uniqueId in YEDEK15. For credit card lines, BankaBorcAlacakFisiOlustur writes the card
        /// code and description into that field. Returns empty when nothing matches or a logged
        /// error occurs.
        /// </summary>
        public static string GetCreditCardAck(string fisNo, string uniqueId)
        {
            string ack = "";
            try
            {
                string query = @"SELECT ACIKLAMA2,hestra.ENTEGREFKEY,YEDEK15
									FROM TBLDEKOTRA dekotra
                                    INNER JOIN TBLBNKHESTRA hestra on dekotra.ENTEGREFKEY = hestra.ENTEGREFKEY
                                    WHERE hestra.BELGENO = @fisNO and hestra.YEDEK15=@uniqueId";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("fisNo", fisNo);
                        command.Parameters.AddWithValue("uniqueId", uniqueId);

                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            // If both the bank and the accounting line of a dekont match, the last
                            // one read wins. BankaBorcAlacakFisiOlustur gives both lines the same
                            // Aciklama2.
                            ack = dr["ACIKLAMA2"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return ack;
        }

        /// <summary>
        /// Returns every line of every dekont that has at least one line tied to a bank transaction
        /// with this document number. The CTE first collects the series/number pairs of those
        /// dekonts, and the outer join then fetches all their lines, including lines that have no
        /// bank link. OpenErpSlip uses the first result to build its form keys.
        /// </summary>
        public static List<DekoTraDetail> GetDekoTra(string fisNo)
        {
            var dekoTraList = new List<DekoTraDetail>();
            try
            {
                string query = ";WITH Dekontlar as\r\n                                (\r\n                                    SELECT dekotra.SERI_NO as seriNo, dekotra.DEKONT_NO as dekontNo FROM TBLDEKOTRA dekotra\r\n                                    INNER JOIN TBLBNKHESTRA hestra on dekotra.ENTEGREFKEY = hestra.ENTEGREFKEY\r\n                                    WHERE hestra.BELGENO = @fisNo\r\n                                )\r\n                                SELECT dekoTra.*FROM Dekontlar dekont\r\n                                INNER JOIN TBLDEKOTRA dekoTra on dekoTra.DEKONT_NO = dekontNo AND dekoTra.SERI_NO = seriNo";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("fisNo", fisNo);

                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            // SERI_NO, DEKONT_NO and SIRA_NO are converted without an empty check.
                            // A database null there reaches Convert.ToInt32 as empty text and
                            // throws; the catch logs it, and the lines read so far are returned.
                            dekoTraList.Add(new DekoTraDetail
                            {
                                SeriNo = dr["SERI_NO"].ToString(),
                                DekontNo = Convert.ToInt32(dr["DEKONT_NO"].ToString()),
                                SiraNo = Convert.ToInt32(dr["SIRA_NO"].ToString()),
                                FisNo = dr["FISNO"].ToString(),
                                EntegrefKey = dr["ENTEGREFKEY"].ToString(),
                                CM = dr["C_M"].ToString(),
                                Kod = dr["KOD"].ToString(),
                                ProjeKodu = dr["PROJE_KODU"].ToString(),
                                PlasiyerKodu = dr["PLASIYER"].ToString(),
                                MuhRefKodu = dr["REFERANS"].ToString(),
                                ACIKLAMA1 = dr["ACIKLAMA1"].ToString(),
                                ACIKLAMA2 = dr["ACIKLAMA2"].ToString(),
                                DOVTIP = Convert.ToInt32(dr["DOVTIP"].ToString()),
                                DOVTUT = !string.IsNullOrEmpty(dr["DOVTUT"].ToString()) ? Convert.ToDouble(dr["DOVTUT"].ToString()) : 0,
                                TUTAR = !string.IsNullOrEmpty(dr["TUTAR"].ToString()) ? Convert.ToDouble(dr["TUTAR"].ToString()) : 0,
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }

            return dekoTraList;
        }

        /// <summary>
        /// Loads the TBLBNKLOGTRA row whose REFERANSNO equals the document number. A null fisNo is
        /// sent as an empty string. With no row, the returned object keeps its default values; with
        /// several rows, the last one read fills it.
        /// </summary>
        public static BankLogTraDetail GetBankaLogTra(string fisNo)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            var logTra = new BankLogTraDetail();
            try
            {
                string query = "SELECT dbo.TRK(KARSIHESKOD) AS KARSIHESKOD,ISLEMTIPI,BA,PLASIYERKODU,MUHREFKOD,PROJEKODU,TUTAR,DOVIZTIPI,DEKONTNO,KARSIDOVIZTIPI,KARSIDOVIZTUTAR,DOVIZTUTAR  FROM TBLBNKLOGTRA WHERE REFERANSNO = @fisNo";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("fisNo", fisNo ?? string.Empty);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            logTra.IslemTipi = Convert.ToInt32(dr["ISLEMTIPI"].ToString());
                            logTra.KarsiHesKod = dr["KARSIHESKOD"].ToString();
                            logTra.BA = dr["BA"].ToString();
                            logTra.PlasiyerKodu = dr["PLASIYERKODU"].ToString();
                            logTra.MuhRefKod = dr["MUHREFKOD"].ToString();
                            logTra.ProjeKodu = dr["PROJEKODU"].ToString();
                            logTra.Tutar = Convert.ToDouble(dr["TUTAR"].ToString());
                            logTra.DovizTipi = Convert.ToInt32(dr["DOVIZTIPI"].ToString());
                            logTra.DekontNo = dr["DEKONTNO"].ToString();
                            // The counter-currency columns may be empty and then become 0.
                            // ISLEMTIPI, TUTAR and DOVIZTIPI above are converted on the assumption
                            // that a value is present.
                            logTra.KARSIDOVIZTIPI = !string.IsNullOrEmpty(dr["KARSIDOVIZTIPI"].ToString()) ? Convert.ToInt32(dr["KARSIDOVIZTIPI"].ToString()) : 0;
                            logTra.KARSIDOVIZTUTAR = !string.IsNullOrEmpty(dr["KARSIDOVIZTUTAR"].ToString()) ? Convert.ToDouble(dr["KARSIDOVIZTUTAR"].ToString()) : 0;
                            logTra.DOVIZTUTAR = !string.IsNullOrEmpty(dr["DOVIZTUTAR"].ToString()) ? Convert.ToDouble(dr["DOVIZTUTAR"].ToString()) : 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return logTra;
        }

        /// <summary>
        /// Lists open (SC_SONDUR 'B') checks or bills of one kind. The table name is TBL followed
        /// by the enum name minus its first two characters, so csMCEK reads TBLMCEK. csBCEK and
        /// csBSEN rows are filtered on SC_YERI 'C', the other kinds on 'T'. An optional series and
        /// number narrow the list.
        /// </summary>
        internal static List<CheckBillModel> GetCheckBills(NetOpenX50.TCekSenType cekSenType, string checkSeriNo = null, string sc_no = "")
        {
            var checkBills = new List<CheckBillModel>();
            try
            {
                string query = "SELECT * FROM TBL" + cekSenType.ToString().Substring(2) + " WHERE SC_SONDUR='B' AND ";
                if (cekSenType == NetOpenX50.TCekSenType.csBCEK || cekSenType == NetOpenX50.TCekSenType.csBSEN)
                {
                    query += " SC_YERI = 'C'";
                }
                else
                {
                    query += " SC_YERI = 'T'";
                }
                if (!string.IsNullOrEmpty(checkSeriNo))
                {
                    query += " AND CEKSERI=@checkSeriNo";
                }
                if (!string.IsNullOrEmpty(sc_no))
                {
                    query += " AND SC_NO=@scNo";
                }
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        // Both parameters are always bound, even when their conditions were not
                        // appended. The SQL text simply does not use an unreferenced parameter.
                        command.Parameters.AddWithValue("checkSeriNo", checkSeriNo ?? string.Empty);
                        command.Parameters.AddWithValue("scNo", sc_no ?? string.Empty);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            checkBills.Add(new CheckBillModel
                            {
                                CheckBillNo = dr["SC_NO"].ToString(),
                                DueDate = Convert.ToDateTime(dr["VADETRH"]),
                                Amount = Convert.ToDouble(dr["TUTAR"]),
                                PlasiyerCode = dr["PLASIYER_KODU"].ToString(),
                                ProjectCode = dr["PROJE_KODU"].ToString(),
                                MuhRefCode = dr["REFKOD"].ToString(),
                                SeriNo = dr["CEKSERI"].ToString(),
                                DovTutar = Convert.ToDouble(dr["DOVTUT"]) == 0 ? Convert.ToDouble(dr["TUTAR"]) : Convert.ToDouble(dr["DOVTUT"]),
                                Currency = "TL",
                                DovCinsi = Enum.GetName(typeof(CurrencyType), (CurrencyType)GetCurrencyNumberFromDorlevelNumber(Convert.ToInt32(dr["DOVTIP"]))),
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return checkBills;
        }

        /// <summary>
        /// Returns the cash box's currency index, or -1 when the code is unknown or the query
        /// failed, so callers can tell "not found" from currency index 0.
        /// </summary>
        internal static int GetSafeDepositCurrencyType(string safeDepositCode)
        {
            int dovizTipi = -1;
            try
            {
                string query = "SELECT top 1 DOVIZTIPI FROM TBLKASAMAS WHERE KSMAS_KOD=@KSMAS_KOD";
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("KSMAS_KOD", safeDepositCode);
                        SqlDataReader dr = command.ExecuteReader();
                        if (dr.Read())
                        {
                            dovizTipi = Convert.ToInt32(dr[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return dovizTipi;
        }

        /// <summary>
        /// Stores the counterpart bank details of a statement line as a non-default bank row of the
        /// customer in TBLCABNKSABIT, unless an identical row already exists. It finds the
        /// company's ISLETME_KODU for the branch, shortens the receiver bank code, and searches for
        /// an exact match on customer, bank, branch, account number, IBAN and currency. If none is
        /// found and the IBAN is empty or well-formed, it inserts one. Errors are logged, not
        /// thrown.
        /// </summary>
        internal static void UpdateCustomerCard(DorlevelAccountSummaryData accountSummaryItem)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                // The query can return both the shared (-1) row and the branch row. The loop keeps
                // whichever ISLETME_KODU is read last.
                netRs.Ac($"SELECT ISLETME_KODU FROM TBLSUBELER WHERE SUBE_KODU=-1 OR SUBE_KODU={AppSettings.FirmInfo.Branch}");
                int _isletmeKodu = 0;
                while (!netRs.EOF)
                {
                    _isletmeKodu = netRs.FieldByName("ISLETME_KODU").AsInteger;
                    netRs.SonrakiK();
                }
                if (!string.IsNullOrEmpty(accountSummaryItem.ReceiverBankCode) && accountSummaryItem.ReceiverBankCode.Length > 4)
                {
                    // Only the last four characters are kept, so "000012" becomes "0012". The
                    // change is written back to the passed item and stays visible to the caller.
                    accountSummaryItem.ReceiverBankCode = accountSummaryItem.ReceiverBankCode.Substring(accountSummaryItem.ReceiverBankCode.Length - 4);
                }
                // Enum.Parse throws when Currency is not a CurrencyType name. The catch logs it
                // and no row is searched or inserted.
                int currencyType = (int)(CurrencyType)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency);
                string sqlStatement = $"SELECT TOP 1 * FROM TBLCABNKSABIT WHERE ISLETME_KODU={_isletmeKodu} AND CARIKODU='{EscapeSqlValue(accountSummaryItem.ErpCustomerCode)}' AND BANKAKODU='{EscapeSqlValue(accountSummaryItem.ReceiverBankCode)}' AND SUBEKODU='{EscapeSqlValue(accountSummaryItem.ReceiverBranchCode)}' AND BANKAHESNO ='{EscapeSqlValue(accountSummaryItem.ReceiverAccountNo)}' AND DEFAULTMU='H' AND IBANNO='{EscapeSqlValue(accountSummaryItem.ReceiverIban?.Trim())}' AND YEDEK3={currencyType}";
                netRs.Ac(sqlStatement);
                string _cariCode = string.Empty;
                bool isMatchIban = true;
                while (!netRs.EOF)
                {
                    isMatchIban = true;
                    _cariCode = netRs.FieldByName("CARIKODU").AsString;
                    netRs.SonrakiK();
                }
                //Gönderici Ibanı Numératörde bulunamadı ise.
                if (!string.IsNullOrEmpty(accountSummaryItem.ReceiverIban) && !welriDor.Common.Utility.CommonHelper.IsIbanMatch(accountSummaryItem.ReceiverIban.Trim()))
                {
                    isMatchIban = false;
                }
                // The non-short-circuit & still needs both sides true. A non-empty IBAN that fails
                // IsIbanMatch therefore blocks the insert even when no bank row exists for the
                // customer.
                if (string.IsNullOrEmpty(_cariCode) & isMatchIban)
                {
                    // Only the receiver IBAN is trimmed, as in the search above, so the inserted
                    // row matches that same search on the next call and is not inserted twice.
                    sqlStatement = $@"INSERT INTO TBLCABNKSABIT(ISLETME_KODU,CARIKODU,BANKAKODU,SUBEKODU,BANKAHESNO,DEFAULTMU,IBANNO,YEDEK3) VALUES({_isletmeKodu},'{EscapeSqlValue(accountSummaryItem.ErpCustomerCode)}','{EscapeSqlValue(accountSummaryItem.ReceiverBankCode)}','{EscapeSqlValue(accountSummaryItem.ReceiverBranchCode)}','{EscapeSqlValue(accountSummaryItem.ReceiverAccountNo)}','H','{EscapeSqlValue(accountSummaryItem.ReceiverIban?.Trim())}',{currencyType})";
                    netRs.Calistir(sqlStatement);
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            finally
            {
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
        }

        /// <summary>
        /// Copies the receiver IBAN and/or account number onto the ERP bank card whose code is
        /// ErpBankCode, but only when that card's currency index equals the line's currency mapped
        /// to the ERP index. A well-formed IBAN and an account number that is not all zeros are
        /// written together. Otherwise whichever of the two is usable is written, and if neither is
        /// usable nothing runs.
        /// </summary>
        internal static void UpdateBankCard(DorlevelAccountSummaryData accountSummaryItem)
        {
            Log.Write("Method çağrıldı", welriDor.Common.Models.Enums.LogStatus.Info);
            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                int currencyType = (int)(CurrencyType)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency);
                string sqlStatement = string.Empty;
                // TL keeps index 0, which is what the local-currency queries in this class expect
                // in DOVIZTIPI. Other currencies are mapped through KUR.
                int dorlevelCurrencyType = 0;
                if (currencyType != (int)CurrencyType.TL)
                {
                    dorlevelCurrencyType = GetDorlevelCurrencyNumber(currencyType);
                }
                BnkHesSabitDetail bnkHesSabitDetail = GetBnkHesSabitDetailFromBankCode(accountSummaryItem.ErpBankCode);
                // A currency mismatch skips the update entirely, so details from a line in one
                // currency never overwrite a bank card of another currency.
                if (bnkHesSabitDetail.DovizTipi == dorlevelCurrencyType)
                {
                    if (!string.IsNullOrEmpty(accountSummaryItem.ReceiverIban) &&
                        CommonHelper.IsIbanMatch(accountSummaryItem.ReceiverIban.Trim()) &&
                        !string.IsNullOrEmpty(accountSummaryItem.ReceiverAccountNo) &&
                        !CommonHelper.IsAllCharactersZero(accountSummaryItem.ReceiverAccountNo))
                    {
                        sqlStatement = $"UPDATE TBLBNKHESSABIT SET IBANNO='{EscapeSqlValue(accountSummaryItem.ReceiverIban.Trim())}',BANKAHESNO='{EscapeSqlValue(accountSummaryItem.ReceiverAccountNo.Trim())}' WHERE NETHESKODU='{EscapeSqlValue(accountSummaryItem.ErpBankCode)}'";
                    }
                    else if (!string.IsNullOrEmpty(accountSummaryItem.ReceiverIban) && CommonHelper.IsIbanMatch(accountSummaryItem.ReceiverIban.Trim()))
                    {
                        sqlStatement = $"UPDATE TBLBNKHESSABIT SET IBANNO='{EscapeSqlValue(accountSummaryItem.ReceiverIban.Trim())}' WHERE NETHESKODU='{EscapeSqlValue(accountSummaryItem.ErpBankCode)}'";
                    }
                    else if (!string.IsNullOrEmpty(accountSummaryItem.ReceiverAccountNo) && !CommonHelper.IsAllCharactersZero(accountSummaryItem.ReceiverAccountNo))
                    {
                        sqlStatement = $"UPDATE TBLBNKHESSABIT SET BANKAHESNO='{EscapeSqlValue(accountSummaryItem.ReceiverAccountNo.Trim())}' WHERE NETHESKODU='{EscapeSqlValue(accountSummaryItem.ErpBankCode)}'";
                    }
                    if (!string.IsNullOrEmpty(sqlStatement))
                    {
                        netRs.Calistir(sqlStatement);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            finally
            {
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
        }

        /// <summary>
        /// Posts one ERP dekont for a group of statement lines. Each line adds a bank row and an
        /// accounting row on opposite sides. The series comes from the first item's DekontSeriNo.
        /// After Tamamla saves the dekont, FISNO is set on its lines, and each item's UniqueId is
        /// written into YEDEK15 of the bank transactions created, paired by position. Returns an
        /// empty string on success, or the exception message.
        /// </summary>
        internal static string BankaBorcAlacakFisiOlustur(List<DorlevelAccountSummaryData> accountSummaryItems)
        {
            string message = string.Empty;
            Log.Write("Method çağrıldı", welriDor.Common.Models.Enums.LogStatus.Info);
            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            Dekont dorlevelDekont = null;
            Dekomas dorlevelDekomas = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                int currencyType = 0;
                double currencyRate = 1;
                dorlevelDekomas = kernel.yeniDekomas(dorlevelCompany);
                // An empty list makes FirstOrDefault return null, and reading DekontSeriNo then
                // throws. The catch turns that into the returned message before anything is saved.
                dorlevelDekomas.YeniNumaraAl(accountSummaryItems.FirstOrDefault().DekontSeriNo);
                string description = string.Empty;
                if (accountSummaryItems.Any(a => !string.IsNullOrEmpty(a.Description)) && accountSummaryItems.GroupBy(g => g.Description).Count() == 1)
                {
                    description = accountSummaryItems.FirstOrDefault().Description;
                }
                if (accountSummaryItems.FirstOrDefault().TransactionSlipSettings != null && accountSummaryItems.FirstOrDefault().TransactionSlipSettings.IsPassDescriptionFromBank)
                {
                    description = string.Empty;
                }
                foreach (var item in accountSummaryItems)
                {
                    string desc = description;
                    // A line's own GeneralExplanation wins. Without one, the text is the first
                    // item's AccountBankName and the description of the first item's voucher type,
                    // joined by " / ".
                    if (!string.IsNullOrEmpty(item.GeneralExplanation))
                    {
                        desc = item.GeneralExplanation;
                    }
                    else
                    {
                        desc = accountSummaryItems.FirstOrDefault().AccountBankName + " / " + EnumHelper.GetDescription((welriDor.Common.Models.Enums.TransactionVoucherType)accountSummaryItems.FirstOrDefault().VoucherType);
                    }

                    string ckAck = "";
                    // For type 6, Aciklama2 gets the card code, a space and the card's TBLKRTMAS
                    // description, cut to 50 characters. GetCreditCardAck(fisNo, uniqueId) later
                    // reads this text back.
                    if (item.VoucherType == 6)
                    {
                        ckAck = GetCreditCardAck(item.ErpCreditCardNo);
                        ckAck = item.ErpCreditCardNo + " " + ckAck;
                        if (ckAck.Length > 50) ckAck = ckAck.Substring(0, 50);
                    }
                    #region Banka Kalemi
                    // The bank row takes the side opposite to the statement line ("A" becomes "B",
                    // anything else "A"). The accounting row below takes the line's own side, so
                    // each pair balances.
                    dorlevelDekont = dorlevelDekomas.KalemEkle(TDekontTip.dekBanka);
                    dorlevelDekont.Kod = item.NetHesCode;
                    dorlevelDekont.C_M = "B";
                    dorlevelDekont.B_A = item.DebitOrCredit == "A" ? "B" : "A";
                    dorlevelDekont.ValorGun = 0;
                    dorlevelDekont.ValorTrh = item.Date.Date;
                    // Amounts are stored as absolute values, for example -250 becomes 250, because
                    // the side fields already carry the direction.
                    dorlevelDekont.Tutar = item.Amount < 0 ? item.Amount * -1 : item.Amount;
                    dorlevelDekont.Tarih = item.Date.Date;
                    dorlevelDekont.Plasiyer = item.PlasiyerCode;
                    dorlevelDekont.Proje_Kodu = item.ProjectCode;
                    dorlevelDekont.Referans = item.MuhRefCode;
                    // Descriptions longer than 50 characters are cut to their first 50. The
                    // accounting row applies the same limit.
                    dorlevelDekont.Aciklama1 = desc.Length > 50 ? desc.Substring(0, 50) : desc;
                    dorlevelDekont.Aciklama2 = ckAck;
                    // For foreign currency the original amount moves to DOVTUT and Tutar becomes
                    // the local amount: 100 at a rate of 32.5 gives DOVTUT 100 and Tutar 3250.
                    // CurrencyRate.Value throws when no rate is set.
                    if ((item.Currency != "TL" && item.Currency != "TRY"))
                    {
                        currencyType = GetDorlevelCurrencyNumber((int)(CurrencyType)Enum.Parse(typeof(CurrencyType), item.Currency));
                        dorlevelDekont.DOVTIP = currencyType;
                        currencyRate = item.CurrencyRate.Value;
                        dorlevelDekont.DOVTUT = dorlevelDekont.Tutar;
                        dorlevelDekont.Tutar = dorlevelDekont.Tutar * currencyRate;
                        dorlevelDekont.DovTL = "D";
                    }
                    else
                    {
                        dorlevelDekont.DovTL = "T";
                    }
                    #endregion

                    #region Muhasebe Kalemi
                    dorlevelDekont = dorlevelDekomas.KalemEkle(TDekontTip.dekMuhasebe);
                    dorlevelDekont.Kod = item.AccountingCode;
                    dorlevelDekont.C_M = "M";
                    dorlevelDekont.B_A = item.DebitOrCredit;
                    dorlevelDekont.ValorGun = 0;
                    dorlevelDekont.ValorTrh = item.Date.Date;
                    dorlevelDekont.Tutar = item.Amount < 0 ? item.Amount * -1 : item.Amount;
                    dorlevelDekont.Tarih = item.Date.Date;
                    dorlevelDekont.Plasiyer = item.PlasiyerCode;
                    dorlevelDekont.Proje_Kodu = item.ProjectCode;
                    dorlevelDekont.Referans = item.MuhRefCode;
                    dorlevelDekont.Aciklama1 = desc.Length > 50 ? desc.Substring(0, 50) : desc;
                    dorlevelDekont.Aciklama2 = ckAck;

                    // The accounting row reuses currencyType and currencyRate set by the bank row
                    // of the same item, so it must be added after that row.
                    if ((item.Currency != "TL" && item.Currency != "TRY"))
                    {
                        dorlevelDekont.DOVTIP = currencyType;
                        dorlevelDekont.DOVTUT = dorlevelDekont.Tutar;
                        dorlevelDekont.Tutar = dorlevelDekont.Tutar * currencyRate;
                        dorlevelDekont.DovTL = "D";
                    }
                    else
                    {
                        dorlevelDekont.DovTL = "T";
                    }
                    #endregion
                }

                // Tamamla saves the dekont. dorlevelDekont now refers to the last row added, and
                // its Seri_No and Dekont_No identify the saved dekont in the statements below.
                dorlevelDekomas.Tamamla();

                string updateDekotTrasql = string.Empty;
                string entegreFkeySql = string.Empty;
                // When the first item carries a DekontNo, that value becomes FISNO. Otherwise
                // FISNO is the series followed by the number, so series "A" with number 15 gives
                // "A15". The ENTEGREFKEY query then reads the bank ('B') lines of that FISNO.
                if (!string.IsNullOrEmpty(accountSummaryItems?.FirstOrDefault()?.DekontNo))
                {
                    updateDekotTrasql = "UPDATE TBLDEKOTRA SET FISNO ='" + EscapeSqlValue(accountSummaryItems?.FirstOrDefault()?.DekontNo) + "' WHERE SERI_NO='" + dorlevelDekont.Seri_No + "' AND DEKONT_NO='" + dorlevelDekont.Dekont_No.ToString() + "'";
                    entegreFkeySql = "SELECT ENTEGREFKEY FROM TBLDEKOTRA WHERE FISNO ='" + EscapeSqlValue(accountSummaryItems?.FirstOrDefault()?.DekontNo) + "' AND C_M = 'B' AND SERI_NO='" + dorlevelDekont.Seri_No + "' AND DEKONT_NO='" + dorlevelDekont.Dekont_No.ToString() + "'";
                }
                else
                {
                    updateDekotTrasql = "UPDATE TBLDEKOTRA SET FISNO ='" + dorlevelDekont.Seri_No + dorlevelDekont.Dekont_No.ToString() + "' WHERE SERI_NO='" + dorlevelDekont.Seri_No + "' AND DEKONT_NO='" + dorlevelDekont.Dekont_No.ToString() + "'";
                    entegreFkeySql = "SELECT ENTEGREFKEY FROM TBLDEKOTRA WHERE FISNO ='" + dorlevelDekont.Seri_No + dorlevelDekont.Dekont_No.ToString() + "' AND C_M = 'B' ";
                }
                netRs.Calistir(updateDekotTrasql);

                netRs.Ac(entegreFkeySql);
                List<string> entegrefKeyList = new List<string>();
                while (!netRs.EOF)
                {
                    entegrefKeyList.Add(netRs.FieldByName("ENTEGREFKEY").AsString);
                    netRs.SonrakiK();
                }
                int index = 0;
                // Keys are paired with items by position: the n-th key read gets the n-th item's
                // UniqueId. If more keys come back than items exist, Skip yields no item and the
                // extra rows get an empty YEDEK15.
                foreach (string entegrefKey in entegrefKeyList)
                {
                    string updateBankaTrasql = $"UPDATE TBLBNKHESTRA SET YEDEK15 ='{EscapeSqlValue(accountSummaryItems.Skip(index)?.FirstOrDefault()?.UniqueId)}' WHERE ENTEGREFKEY='{entegrefKey}'";
                    netRs.Calistir(updateBankaTrasql);
                    index++;
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                message = ex.Message;
            }
            finally
            {
                if (dorlevelDekont != null) Marshal.ReleaseComObject(dorlevelDekont);
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
            return message;
        }

        /// <summary>
        /// Posts one transfer, EFT or virement for a single statement line through
        /// BankaHavaleEftVirman and tags the resulting bank transaction with the line's UniqueId.
        /// By default it is a customer transfer to ErpCustomerCode. Type 2 becomes a virement to
        /// ErpBankCode, and type 1 with an ErpBankCode becomes a bank transfer to that code.
        /// Returns empty on success, or the exception message.
        /// </summary>
        public static string HavaleEftVirmanFisiOlustur(DorlevelAccountSummaryData accountSummaryItem)
        {
            string message = string.Empty;
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);

            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            BankaHavaleEftVirman bankaHavaleEftVirman = null;
            BankaLogTra bankaLogTra = null;
            NetRS netRs = null;
            try
            {
                string karsiHesKod = accountSummaryItem.ErpCustomerCode;
                TBankaHavaleEftTip tBankaHavaleEftTip = TBankaHavaleEftTip.tbCariHvl;
                if (accountSummaryItem.VoucherType == 2)
                {
                    tBankaHavaleEftTip = TBankaHavaleEftTip.tbVirman;
                    karsiHesKod = accountSummaryItem.ErpBankCode;
                }

                if (accountSummaryItem.VoucherType == 1 && !string.IsNullOrEmpty(accountSummaryItem.ErpBankCode))
                {
                    tBankaHavaleEftTip = TBankaHavaleEftTip.tbBankaHvl;
                    karsiHesKod = accountSummaryItem.ErpBankCode;
                }
                int isCreditOrDebit = 0;
                // The side passed to the COM constructor is 1 for debit ("B") and 0 for anything
                // else.
                if (accountSummaryItem.DebitOrCredit == "B")
                {
                    isCreditOrDebit = 1;
                }

                string desc = string.Empty;
                // GeneralExplanation wins. Otherwise the bank Description is used, except that it
                // is left empty when TransactionSlipSettings.IsPassDescriptionFromBank is true.
                if (string.IsNullOrEmpty(accountSummaryItem.GeneralExplanation))
                {
                    desc = accountSummaryItem.Description;
                    if (accountSummaryItem.TransactionSlipSettings != null && accountSummaryItem.TransactionSlipSettings.IsPassDescriptionFromBank)
                    {
                        desc = string.Empty;
                    }
                }
                else desc = accountSummaryItem.GeneralExplanation;

                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                bankaHavaleEftVirman = kernel.yeniBankaHavaleEftVirman(dorlevelCompany, tBankaHavaleEftTip, isCreditOrDebit, accountSummaryItem.NetHesCode);
                // EvrakYeni returns the record that the following assignments fill. EvrakKaydet
                // below saves it.
                bankaLogTra = bankaHavaleEftVirman.EvrakYeni();

                bankaLogTra.EffektifTarih = accountSummaryItem.Date.Date;
                bankaLogTra.BnkOpTarih = accountSummaryItem.Date.Date;
                bankaLogTra.NetHesKodu = accountSummaryItem.NetHesCode;
                bankaLogTra.KarsiHesKod = karsiHesKod;
                // The absolute amount is stored, for example -500 becomes 500. The side already
                // went into the constructor.
                bankaLogTra.Tutar = accountSummaryItem.Amount < 0 ? accountSummaryItem.Amount * -1 : accountSummaryItem.Amount;
                bankaLogTra.YevAciklama = desc.Length > 50 ? desc.Substring(0, 50) : desc;
                bankaLogTra.Aciklama = desc.Length > 50 ? desc.Substring(0, 50) : desc;
                bankaLogTra.ProjeKodu = accountSummaryItem.ProjectCode;
                bankaLogTra.MuhRefKod = accountSummaryItem.MuhRefCode;
                bankaLogTra.PlasiyerKodu = accountSummaryItem.PlasiyerCode;
                bankaLogTra.DekontNo = accountSummaryItem.DekontNo;
                // Fixed counterpart branch, bank and account values are set only for debit
                // customer transfers.
                if (accountSummaryItem.DebitOrCredit == "B" && tBankaHavaleEftTip == TBankaHavaleEftTip.tbCariHvl)
                {
                    bankaLogTra.KarsiSubeKodu = "00001";
                    bankaLogTra.KarsiBankaKodu = "0001";
                    bankaLogTra.KarsiBankaHesNo = "000001";// Bilgisi girilmezse Boş'a çekiyor.
                }
                // For foreign currency the statement amount becomes DovizTutar, and Tutar is
                // converted only when a rate exists: 200 at 30 gives Tutar 6000. Without a rate,
                // Tutar stays 200.
                if (accountSummaryItem.Currency != "TL" && accountSummaryItem.Currency != "TRY")
                {
                    bankaLogTra.DovizTutar = bankaLogTra.Tutar;
                    if (accountSummaryItem.CurrencyRate.HasValue)
                        bankaLogTra.Tutar = bankaLogTra.Tutar * accountSummaryItem.CurrencyRate.Value;
                    bankaLogTra.DovizTipi = GetDorlevelCurrencyNumber((int)(CurrencyType)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency));
                }
                // KarsiDovizTutar starts as the local amount. With the same currency on both sides
                // it takes DovizTutar. With different currencies and a given OppositeCurrAmount it
                // becomes Tutar divided by that value, for example 6000 / 32 = 187.5.
                bankaLogTra.KarsiDovizTipi = accountSummaryItem.OppositeCurrType;
                bankaLogTra.KarsiDovizTutar = bankaLogTra.Tutar;
                if (accountSummaryItem.Currency == accountSummaryItem.OppositeCurr)
                {
                    bankaLogTra.KarsiDovizTutar = bankaLogTra.DovizTutar;
                }
                else if (accountSummaryItem.Currency != accountSummaryItem.OppositeCurr && accountSummaryItem.OppositeCurrAmount.HasValue)
                {
                    bankaLogTra.KarsiDovizTutar = bankaLogTra.Tutar / accountSummaryItem.OppositeCurrAmount.Value;
                }

                // The tag below uses the Entegrefkey that the record holds after EvrakKaydet, so
                // the update has to follow the save.
                bankaHavaleEftVirman.EvrakKaydet();

                string updateBankaTrasql = $"UPDATE TBLBNKHESTRA SET YEDEK15 ='{EscapeSqlValue(accountSummaryItem.UniqueId)}' WHERE ENTEGREFKEY='{bankaLogTra.Entegrefkey}'";
                netRs.Calistir(updateBankaTrasql);
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                message = ex.Message;
            }
            finally
            {
                if (bankaHavaleEftVirman != null) Marshal.ReleaseComObject(bankaHavaleEftVirman);
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
            return message;
        }

        /// <summary>
        /// Returns the TBLKRTMAS description of a card code, or empty when the code is unknown.
        /// There is no try here: a database error reaches the caller, and inside
        /// BankaBorcAlacakFisiOlustur it aborts the posting and becomes the returned message.
        /// </summary>
        public static string GetCreditCardAck(string cardno)
        {
            string query = "select ACIKLAMA from TBLKRTMAS where KRTKODU =@cardno";
            string ack = "";
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    command.Parameters.AddWithValue("cardno", cardno ?? string.Empty);
                    SqlDataReader dr = command.ExecuteReader();
                    if (dr.Read())
                    {
                        ack = dr["ACIKLAMA"].ToString();
                    }
                }
            }
            return ack;
        }

        /// <summary>
        /// Posts check or bill payment dekonts for a statement line, one for each number in
        /// ErpCheckBillNo split on ';'. Voucher type 4 handles checks and 5 bills. Credit ("A")
        /// selects csMCEK/csMSEN, anything else csBCEK/csBSEN. Each posting copies codes from the
        /// open item, then stores the link between UniqueId and the check number in
        /// VoucherNumberMap, which GetFicheNoByUniqueId and GetDescriptionByUniqueId read.
        /// </summary>
        internal static string CekSenetFisiOlustur(DorlevelAccountSummaryData accountSummaryItem)
        {
            string message = string.Empty;
            Log.Write("Method çağrıldı", welriDor.Common.Models.Enums.LogStatus.Info);

            // The two currencies are compared case-insensitively before any COM object exists. A
            // mismatch returns a message for the user and posts nothing.
            if (accountSummaryItem.Currency.ToUpper() != accountSummaryItem.OppositeCurr.ToUpper())
            {
                return "Çek / Senet 'e ait para birim ile işlem para birimi aynı olmalıdır. Çek-senet para birimi:" + accountSummaryItem.OppositeCurr.ToUpper() + " işlem para birimi:" + accountSummaryItem.Currency.ToUpper(); ;
            }

            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            DekCekSen dekCekSen = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);
                string desc = string.Empty;
                if (string.IsNullOrEmpty(accountSummaryItem.GeneralExplanation))
                {
                    desc = accountSummaryItem.Description;
                    if (accountSummaryItem.TransactionSlipSettings != null && accountSummaryItem.TransactionSlipSettings.IsPassDescriptionFromBank)
                    {
                        desc = string.Empty;
                    }
                }
                else desc = accountSummaryItem.GeneralExplanation;
                string[] checkBillNos = accountSummaryItem.ErpCheckBillNo.Split(';');
                // The numbers are posted one at a time. If a later one fails, the earlier ones
                // stay posted and mapped, and the exception message is returned.
                foreach (string checkBillNo in checkBillNos)
                {
                    // With a voucher type other than 4 or 5, dekCekSen is never created. The first
                    // property assignment then throws, and the catch returns that as the message.
                    int voucherTypeDetailNo = 1;
                    TCekSenType tCekSenType = TCekSenType.csMCEK;
                    if (accountSummaryItem.VoucherType == 4)
                    {
                        tCekSenType = accountSummaryItem.DebitOrCredit == "A" ? TCekSenType.csMCEK : TCekSenType.csBCEK;
                        dekCekSen = kernel.yeniCSDekont(dorlevelCompany, TDekCSTip.csCek);
                        voucherTypeDetailNo = tCekSenType == TCekSenType.csMCEK ? 1 : 2;
                    }
                    if (accountSummaryItem.VoucherType == 5)
                    {
                        tCekSenType = accountSummaryItem.DebitOrCredit == "A" ? TCekSenType.csMSEN : TCekSenType.csBSEN;
                        dekCekSen = kernel.yeniCSDekont(dorlevelCompany, TDekCSTip.csSenet);
                        voucherTypeDetailNo = tCekSenType == TCekSenType.csMSEN ? 3 : 4;
                    }

                    // Project, salesperson and reference codes come from the open item of the same
                    // kind and number. With no open item they stay at the dekont object's
                    // defaults.
                    var checkBills = GetCheckBills(tCekSenType, null, checkBillNo);
                    if (checkBills.Count > 0)
                    {
                        dekCekSen.Proje_Kodu = checkBills.FirstOrDefault().ProjectCode;
                        dekCekSen.Plasiyer_Kodu = checkBills.FirstOrDefault().PlasiyerCode;
                        dekCekSen.ReferansKodu = checkBills.FirstOrDefault().MuhRefCode;
                    }

                    dekCekSen.Tutar = accountSummaryItem.Amount < 0 ? accountSummaryItem.Amount * -1 : accountSummaryItem.Amount;
                    if ((accountSummaryItem.Currency != "TL" && accountSummaryItem.Currency != "TRY"))
                    {
                        dekCekSen.DovizTipi = (short)GetDorlevelCurrencyNumber((int)(CurrencyType)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency));
                        // For foreign currency, Tutar stays in the line's currency and the rate
                        // goes into DovizKuru. CurrencyRate.Value throws when no rate is set.
                        dekCekSen.DovizKuru = accountSummaryItem.CurrencyRate.Value;
                    }
                    dekCekSen.SC_NO = checkBillNo;
                    dekCekSen.Seri = accountSummaryItem.DekontSeriNo;
                    dekCekSen.Dekont_Tarihi = accountSummaryItem.Date.Date;
                    dekCekSen.Islem_Tarihi = accountSummaryItem.Date.Date;
                    dekCekSen.Aciklama = desc.Length > 50 ? desc.Substring(0, 50) : desc;
                    dekCekSen.Fisno = checkBillNo;

                    // Credit kinds take the bank code from the item's SC_VERILENK, set the
                    // statement account as the virement account and post through CSDOdeme. Debit
                    // kinds below set C_M "B", use the statement account as the bank code and post
                    // through BCSDOdeme.
                    if (tCekSenType == TCekSenType.csMCEK || tCekSenType == TCekSenType.csMSEN)
                    {
                        var checkBillModel = GetCheckBillFromTable(tCekSenType, checkBillNo);
                        dekCekSen.Banka_Kodu = checkBillModel.ScVerilenK;
                        dekCekSen.VirmanHesapKodu = accountSummaryItem.NetHesCode;
                        dekCekSen.CSDOdeme(tCekSenType);
                    }

                    if (tCekSenType == TCekSenType.csBCEK || tCekSenType == TCekSenType.csBSEN)
                    {
                        dekCekSen.C_M = "B";
                        dekCekSen.Banka_Kodu = accountSummaryItem.NetHesCode;
                        dekCekSen.BCSDOdeme(tCekSenType);
                    }
                    VoucherNumberMap voucherNumberMap = VoucherNumberMap.Instance(AppSettings.DbInfo.Connection, Log);
                    // The map row ties the statement UniqueId to the check number. That number is
                    // also the dekont Fisno, which GetCheckBillDekontFromTable joins on later.
                    voucherNumberMap.InsertTable(new VoucherNumberMapModel
                    {
                        BankMWUniqueId = accountSummaryItem.UniqueId,
                        ErpUniqueId = checkBillNo,
                        VoucherType = accountSummaryItem.VoucherType,
                        VoucherTypeDetail = voucherTypeDetailNo,
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                message = ex.Message;
            }
            finally
            {
                if (dekCekSen != null) Marshal.ReleaseComObject(dekCekSen);
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
            return message;
        }

        /// <summary>
        /// Posts a cash movement between the cash box ErpSafeDepositCode and the bank account
        /// ErpBankCode, then tags the resulting bank transaction with the line's UniqueId. A debit
        /// line gets IO 'G', which the cash total in GetApproximateData adds; anything else gets
        /// 'C'. The document number comes from GenerateFisNoForSafeDeposit. Returns empty on
        /// success, or the exception message.
        /// </summary>
        internal static string KasaFisiOlustur(DorlevelAccountSummaryData accountSummaryItem)
        {
            string message = string.Empty;
            Log.Write("Method çağrıldı", welriDor.Common.Models.Enums.LogStatus.Info);
            Kernel kernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
            Sirket dorlevelCompany = null;
            NetOpenX50.Kasa dorlevelKasa = null;
            NetRS netRs = null;
            try
            {
                string hashCode = fenmeLia.LogoApp.AppHelper.Instance().GetDorlevelTrustedUpkey();
                kernel.HashCode = hashCode;

                dorlevelCompany = kernel.yeniSirketWithToken(TVTTipi.vtMSSQL, AppSettings.DbInfo.DatabaseName, AppSettings.DbInfo.Username, AppSettings.DbInfo.Password,
                  AppSettings.FirmInfo.Username, "", AppSettings.FirmInfo.SSOToken, AppSettings.FirmInfo.Branch, true);
                netRs = kernel.yeniNetRS(dorlevelCompany);

                string desc = string.Empty;
                if (string.IsNullOrEmpty(accountSummaryItem.GeneralExplanation))
                {
                    desc = accountSummaryItem.Description;
                    if (accountSummaryItem.TransactionSlipSettings != null && accountSummaryItem.TransactionSlipSettings.IsPassDescriptionFromBank)
                    {
                        desc = string.Empty;
                    }
                }
                else desc = accountSummaryItem.GeneralExplanation;
                dorlevelKasa = kernel.yeniKasa(dorlevelCompany);
                dorlevelKasa.KsMas_Kod = accountSummaryItem.ErpSafeDepositCode;
                dorlevelKasa.IO = accountSummaryItem.DebitOrCredit == "B" ? "G" : "C";
                dorlevelKasa.Tip = "B";
                dorlevelKasa.Kod = accountSummaryItem.ErpBankCode;
                dorlevelKasa.Tutar = accountSummaryItem.Amount < 0 ? accountSummaryItem.Amount * -1 : accountSummaryItem.Amount; ;
                // The number is one above the highest numeric FISNO on the same side, so inflows
                // and outflows are numbered separately.
                dorlevelKasa.Fisno = GenerateFisNoForSafeDeposit(accountSummaryItem.DebitOrCredit == "B");
                // For foreign currency, DovizTut keeps the original amount, Tutar becomes local
                // and Kur stores the rate: 50 at 31 gives DovizTut 50 and Tutar 1550.
                if ((accountSummaryItem.Currency != "TL" && accountSummaryItem.Currency != "TRY"))
                {
                    int currencyType = GetDorlevelCurrencyNumber((int)(CurrencyType)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency));
                    dorlevelKasa.DovizTipi = (short)currencyType;
                    double currencyRate = accountSummaryItem.CurrencyRate.Value;
                    dorlevelKasa.DovizTut = dorlevelKasa.Tutar;
                    dorlevelKasa.Tutar = dorlevelKasa.Tutar * currencyRate;
                    dorlevelKasa.Kur = currencyRate;
                }
                dorlevelKasa.Plasiyer_Kodu = accountSummaryItem.PlasiyerCode;
                dorlevelKasa.Proje_Kodu = accountSummaryItem.ProjectCode;
                dorlevelKasa.ReferansKodu = accountSummaryItem.MuhRefCode;
                dorlevelKasa.Aciklama = desc;
                dorlevelKasa.BankaAciklama = desc;
                dorlevelKasa.Tarih = accountSummaryItem.Date.Date;
                dorlevelKasa.Islem(TKasaIslem.tkBankaHareket);

                // The bank row is found by HARTURU 4, by the side opposite to the line's side and
                // by the document number. A debit line therefore tags the 'A' row.
                string updateBankaTrasql = $"UPDATE TBLBNKHESTRA SET YEDEK15 ='{EscapeSqlValue(accountSummaryItem.UniqueId)}' WHERE HARTURU = 4 AND BA='{(accountSummaryItem.DebitOrCredit == "B" ? "A" : "B")}' AND BELGENO='{EscapeSqlValue(dorlevelKasa.Fisno)}'";
                netRs.Calistir(updateBankaTrasql);
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
                message = ex.Message;
            }
            finally
            {
                if (dorlevelKasa != null) Marshal.ReleaseComObject(dorlevelKasa);
                if (netRs != null) Marshal.ReleaseComObject(netRs);
                if (dorlevelCompany != null) Marshal.ReleaseComObject(dorlevelCompany);
                if (kernel != null) kernel.FreeDorlevelLibrary();
                if (kernel != null) Marshal.ReleaseComObject(kernel);
            }
            return message;
        }

        /// <summary>
        /// Reads the first row of the check/bill table of this kind, named by the same rule as in
        /// GetCheckBills, matching either the number or the series. Exactly one of the two must be
        /// given: both would be appended with no AND between them, and neither would leave an empty
        /// WHERE. There is no try, so SQL errors reach the caller.
        /// </summary>
        public static CheckBillModel GetCheckBillFromTable(NetOpenX50.TCekSenType tCekSenType, string erpCheckBillNo = null, string cekSeri = null)
        {
            string query = "SELECT TOP 1 * FROM TBL" + tCekSenType.ToString().Substring(2) + " WHERE ";
            if (!string.IsNullOrEmpty(erpCheckBillNo))
            {
                query += "SC_NO = @erpCheckBillNo";
            }
            if (!string.IsNullOrEmpty(cekSeri))
            {
                query += "CEKSERI = @cekSeri";
            }
            CheckBillModel checkBillModel = new CheckBillModel();
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    command.Parameters.AddWithValue("erpCheckBillNo", erpCheckBillNo ?? string.Empty);
                    command.Parameters.AddWithValue("cekSeri", cekSeri ?? string.Empty);
                    SqlDataReader dr = command.ExecuteReader();
                    // Without a matching row, the returned model keeps its default values.
                    if (dr.Read())
                    {
                        checkBillModel.CheckBillNo = dr["SC_NO"].ToString();
                        checkBillModel.DueDate = Convert.ToDateTime(dr["VADETRH"]);
                        checkBillModel.Amount = Convert.ToDouble(dr["TUTAR"]);
                        checkBillModel.SeriNo = dr["CEKSERI"].ToString();
                        checkBillModel.PlasiyerCode = dr["PLASIYER_KODU"].ToString();
                        checkBillModel.ProjectCode = dr["PROJE_KODU"].ToString();
                        checkBillModel.ScVerilenK = dr["SC_VERILENK"].ToString();
                        checkBillModel.DOVTIP = Convert.ToInt32(dr["DOVTIP"]);
                    }
                }
            }
            return checkBillModel;
        }

        /// <summary>
        /// Lists the check/bill dekont rows from TBLCEKSENDEK that WELRIDOR_VOUCHERNUMBERMAP links
        /// to a UniqueId. The map's ErpUniqueId equals the dekont FISNO, as CekSenetFisiOlustur
        /// writes them. voucherTypeDetail must match both the map's detail code and the row's
        /// CEKSENTIP; it is an int and is inlined as digits.
        /// </summary>
        public static List<CheckBillModel> GetCheckBillDekontFromTable(string uniqueId, int voucherTypeDetail)
        {
            string query = "SELECT  * FROM TBLCEKSENDEK AS ceksen INNER JOIN WELRIDOR_VOUCHERNUMBERMAP AS numMap ON ceksen.FISNO = numMap.ErpUniqueId WHERE BankMWUniqueId=@uniqueId AND VoucherTypeDetail= " + voucherTypeDetail.ToString() + " AND ceksen.CEKSENTIP = " + voucherTypeDetail.ToString();
            List<CheckBillModel> list = new List<CheckBillModel>();
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    command.Parameters.AddWithValue("uniqueId", uniqueId ?? string.Empty);
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        list.Add(new CheckBillModel
                        {
                            CheckBillNo = dr["SC_NO"].ToString(),
                            ScVerilenK = dr["SC_VERILENK"].ToString(),
                            BankaKodu = dr["BANKAKODU"].ToString(),
                            PlasiyerCode = dr["DEKPLASKODU"].ToString(),
                            ProjectCode = dr["DEKPROJEKODU"].ToString(),
                            MuhRefCode = dr["DEKREFKODU"].ToString(),
                            VirmanHesapKodu = dr["VIRMANHES_KOD"].ToString(),
                            BorcCariKodu = dr["BORCCARI_KODU"].ToString(),
                            Description = dr["DEKONTACIK"].ToString(),
                            DEKDOVTUT = !string.IsNullOrEmpty(dr["DEKDOVTUT"].ToString()) ? Convert.ToDouble(dr["DEKDOVTUT"].ToString()) : 0,
                            DEKTUTAR = !string.IsNullOrEmpty(dr["DEKTUTAR"].ToString()) ? Convert.ToDouble(dr["DEKTUTAR"].ToString()) : 0,
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Opens the ERP lookup dialog on CARIANA with code, name and address columns, and returns
        /// result_Data from the JSON that OpenLookUp gives back.
        /// </summary>
        public static string GetErpCustomerCodeFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Cari Kodu",
                FieldName = "CARI_KOD",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Cari Ismi",
                FieldName = "CARI_ISIM",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Cari Adres",
                FieldName = "CARI_ADRES",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Cari Rehber";
            dorlevelNetLookUp.ReturnIndex = 1;
            dorlevelNetLookUp.ViewName = "CARIANA";

            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            // A response that is not valid JSON makes JObject.Parse throw, and no method here
            // catches it.
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        /// <summary>
        /// Opens the bank account lookup. For type 1 it lists unlocked accounts of the listed types
        /// at banks whose TCMB code differs from netHesCode's bank. For type 2 it lists the other
        /// accounts at the same bank. Any other type shows the view with no filter.
        /// </summary>
        public static string GetErpBankCodeFromLookUp(string netHesCode, int voucherType)
        {
            // The TCMB code of the opened account drives both filters. An unknown netHesCode
            // yields an empty code, which type 1 then excludes and type 2 requires.
            string tcmbBankaKodu = GetTcmbBankaKodu(netHesCode);
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Banka Hesap Kodu",
                FieldName = "NETHESKODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Aciklama",
                FieldName = "ACIKLAMA",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Banka Kodu",
                FieldName = "NETBANKAKODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Banka İsmi",
                FieldName = "NETBANKAISMI",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Iban No",
                FieldName = "IBANNO",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Banka Hesaplari Rehber";
            dorlevelNetLookUp.ReturnIndex = 1;
            dorlevelNetLookUp.ViewName = "BNKHESSABITOTRALL";

            if (voucherType == 1)
            {
                dorlevelNetLookUp.WhereClause = "(((HESAPTIPI=0 OR HESAPTIPI=14 OR HESAPTIPI=7) AND TCMBBANKAKODU<>'" + EscapeSqlValue(tcmbBankaKodu) + "') AND (BNKHESSABITOTRALL.KILIT <> 'E'))";
            }
            if (voucherType == 2)
            {
                dorlevelNetLookUp.WhereClause = "(((HESAPTIPI=0 OR HESAPTIPI=14 OR HESAPTIPI=7) AND NETHESKODU<>'" + EscapeSqlValue(netHesCode) + "' AND TCMBBANKAKODU='" + EscapeSqlValue(tcmbBankaKodu) + "') AND (BNKHESSABITOTRALL.KILIT <> 'E'))";
            }
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        public static string GetProjectCodeFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Proje Kodu",
                FieldName = "PROJE_KODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Aciklama",
                FieldName = "PROJE_ACIKLAMA",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Proje Kodlari";
            dorlevelNetLookUp.ReturnIndex = 1;
            dorlevelNetLookUp.ViewName = "PROJE";
            // Only project rows with TUR 'M' are offered.
            dorlevelNetLookUp.WhereClause = "TUR='M'";
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        public static string GetMuhRefCodeFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Muhasebe Ref. Kodu",
                FieldName = "GRUP_KOD",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Isim",
                FieldName = "GRUP_ISIM ",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Muhasebe Referans Kodlari";
            dorlevelNetLookUp.ReturnIndex = 1;
            dorlevelNetLookUp.ViewName = "MUHAREF";
            // Lists reference codes defined for all branches (-1) as well as those of the current
            // branch.
            dorlevelNetLookUp.WhereClause = "SUBE_KODU=-1 OR SUBE_KODU=" + AppSettings.FirmInfo.Branch.ToString();
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        public static string GetPlasiyerCodeFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Plasiyer Kodu",
                FieldName = "PLASIYER_KODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Aciklama",
                FieldName = "PLASIYER_ACIKLAMA",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Plasiyer Kodlari";
            dorlevelNetLookUp.ReturnIndex = 1;
            // No filter is set, so every row of CARIPLASIYER is offered.
            dorlevelNetLookUp.ViewName = "CARIPLASIYER";
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        public static string GetCreditCardNoFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Kart Kodu",
                FieldName = "KRTKODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Aciklama",
                FieldName = "ACIKLAMA",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Banka Kodu",
                FieldName = "NETBANKAKODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Kredi Karti Rehber";
            dorlevelNetLookUp.ReturnIndex = 1;
            // Lists every card in KRTMAS. The chosen code feeds GetCreditCardAck and
            // GetCreditCardDovizTipi.
            dorlevelNetLookUp.ViewName = "KRTMAS";
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        public static string GetSafeDepositCodeFromLookUp(string dovizTipi)
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Kasa Kodu",
                FieldName = "KSMAS_KOD",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Kasa Adı",
                FieldName = "KSMAS_NAME",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Kasa Kodu Rehber";
            dorlevelNetLookUp.ReturnIndex = 1;
            // dovizTipi is inlined into IN (...), so it must already be a comma-separated list of
            // currency indexes such as "0,1".
            dorlevelNetLookUp.WhereClause = "DOVIZTIPI IN (" + dovizTipi + ")";
            dorlevelNetLookUp.ViewName = "KASAMAS";
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        /// <summary>
        /// Reads YEDEK11 from TBLPARAM for the shared (-1) or the current branch, and returns true
        /// only for "E". No row or any other value gives false. Errors are not caught.
        /// </summary>
        internal static bool IsOpenProjectApp()
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 YEDEK11 FROM TBLPARAM WHERE SUBE_KODU=-1 OR SUBE_KODU=" + AppSettings.FirmInfo.Branch.ToString();
            string projeAcik = string.Empty;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        projeAcik = dr["YEDEK11"].ToString();
                    }
                }
            }
            return !string.IsNullOrEmpty(projeAcik) && projeAcik == "E";
        }

        /// <summary>
        /// Same test on the REF flag of the accounting parameters, which are reached through the
        /// branch's ISLETME_KODU. The shared branch -1 also qualifies.
        /// </summary>
        internal static bool IsOpenMuhRefApp()
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 MUH.REF FROM TBLMUHAPRM AS MUH INNER JOIN TBLSUBELER AS SUBE ON MUH.ISLETME_KODU = SUBE.ISLETME_KODU WHERE SUBE.SUBE_KODU=-1 OR SUBE.SUBE_KODU=" + AppSettings.FirmInfo.Branch.ToString();
            string muhRefAcik = string.Empty;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        muhRefAcik = dr["REF"].ToString();
                    }
                }
            }
            return !string.IsNullOrEmpty(muhRefAcik) && muhRefAcik == "E";
        }

        /// <summary>
        /// Same test on PLASIYER_VAR in TBLPARAM.
        /// </summary>
        internal static bool IsOpenPlasiyerApp()
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 PLASIYER_VAR FROM TBLPARAM WHERE SUBE_KODU=-1 OR SUBE_KODU=" + AppSettings.FirmInfo.Branch.ToString();
            string plasiyerAcik = string.Empty;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        plasiyerAcik = dr["PLASIYER_VAR"].ToString();
                    }
                }
            }
            return !string.IsNullOrEmpty(plasiyerAcik) && plasiyerAcik == "E";
        }

        /// <summary>
        /// Maps a CurrencyType value (KUR.NETSISSIRA) to the ERP currency index (KUR.SIRA). No
        /// match returns 0, the same value that local currency uses. Errors are not caught.
        /// </summary>
        internal static int GetDorlevelCurrencyNumber(int currency)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 SIRA FROM DORLEVEL..KUR WHERE NETSISSIRA=" + currency.ToString();
            int dorlevelCurrency = 0;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        dorlevelCurrency = Convert.ToInt32(dr["SIRA"].ToString());
                    }
                }
            }
            return dorlevelCurrency;
        }

        /// <summary>
        /// Returns the KUR name for an ERP currency index, or empty when the index is unknown.
        /// </summary>
        internal static string GetDorlevelCurrencyName(int currency)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 ISIM FROM DORLEVEL..KUR WHERE SIRA=" + currency.ToString();
            string dorlevelCurrencyName = "";
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        dorlevelCurrencyName = dr["ISIM"].ToString();
                    }
                }
            }
            return dorlevelCurrencyName;
        }

        /// <summary>
        /// Reverse of GetDorlevelCurrencyNumber: maps SIRA to NETSISSIRA, and returns 0 when no row
        /// matches.
        /// </summary>
        internal static int GetCurrencyNumberFromDorlevelNumber(int currency)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string query = "SELECT TOP 1 NETSISSIRA FROM DORLEVEL..KUR WHERE SIRA=" + currency.ToString();
            int dorlevelCurrency = 0;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        dorlevelCurrency = Convert.ToInt32(dr["NETSISSIRA"].ToString());
                    }
                }
            }
            return dorlevelCurrency;
        }

        /// <summary>
        /// Reads the IBAN, account number and currency index of one bank card. NetHesKodu is set
        /// only when a row is found, so an empty NetHesKodu in the result means no match.
        /// </summary>
        public static BnkHesSabitDetail GetBnkHesSabitDetailFromBankCode(string erpBankCode)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            var bnkHesSabit = new BnkHesSabitDetail();
            try
            {
                string query = "SELECT TOP 1 * FROM TBLBNKHESSABIT WHERE NETHESKODU= @erpBankCode";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("erpBankCode", erpBankCode ?? string.Empty);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            bnkHesSabit.IbanNo = dr["IBANNO"].ToString();
                            bnkHesSabit.BankaHesNo = dr["BANKAHESNO"].ToString();
                            bnkHesSabit.DovizTipi = Convert.ToInt32(dr["DOVIZTIPI"].ToString());
                            bnkHesSabit.NetHesKodu = erpBankCode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return bnkHesSabit;
        }

        /// <summary>
        /// Returns the currency index of the bank account linked to a card through
        /// TBLKRTMASFIRMA.KREDIKARTBANKAHES. It returns 0 on no match or on a logged error, the
        /// same value as local currency.
        /// </summary>
        public static int GetCreditCardDovizTipi(string cardNo)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            int dovizTipi = 0;
            try
            {
                string query = @"	SELECT hes.DOVIZTIPI
	                                FROM [dbo].[TBLKRTMASFIRMA] frm with(NOLOCK)
	                                join [TBLBNKHESSABIT] hes with(NOLOCK) on frm.KREDIKARTBANKAHES = hes.NETHESKODU
	                                where KRTKODU =@cardNo";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("cardNo", cardNo ?? string.Empty);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            dovizTipi = Convert.ToInt32(dr["DOVIZTIPI"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }

            return dovizTipi;
        }

        /// <summary>
        /// Reads the currency fields of a customer. With no row, the model keeps its defaults, and
        /// an empty DOVIZ_TIPI throws inside the try and is logged.
        /// </summary>
        internal static CariSabitDetail GetCariSabitDetailByCariCode(string erpCariCode)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            var cariSabit = new CariSabitDetail();
            try
            {
                string query = "SELECT TOP 1 DOVIZ_TIPI, DOVIZLIMI  FROM TBLCASABIT WHERE CARI_KOD= @erpCariCode";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("erpCariCode", erpCariCode ?? string.Empty);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            cariSabit.DovizliMi = dr["DOVIZLIMI"].ToString();
                            cariSabit.DovizTipi = Convert.ToInt32(dr["DOVIZ_TIPI"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return cariSabit;
        }

        /// <summary>
        /// Lists accounting codes from MUPLAN for the shared and the current branch, and returns
        /// result_Data of the chosen row.
        /// </summary>
        public static string GetErpAccountingCodeFromLookUp()
        {
            DorlevelNetLookUp dorlevelNetLookUp = new DorlevelNetLookUp();
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Hesap Kodu",
                FieldName = "HESAP_KODU",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Hesap Adı",
                FieldName = "HS_ADI",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpFields.Add(new DorlevelLookUpFields
            {
                FieldCaption = "Tipi",
                FieldName = "AGM",
                FieldType = 1
            });
            dorlevelNetLookUp.LookUpCation = "Muhasebe Kodlari";
            dorlevelNetLookUp.ReturnIndex = 1;
            dorlevelNetLookUp.ViewName = "MUPLAN";
            dorlevelNetLookUp.WhereClause = "SUBE_KODU=-1 OR SUBE_KODU=" + AppSettings.FirmInfo.Branch.ToString();
            var netLookUpResponse = AppHelper.Instance().OpenLookUp(dorlevelNetLookUp);
            dynamic jLookUp = JObject.Parse(netLookUpResponse);
            return jLookUp.result_Data;
        }

        /// <summary>
        /// Runs the action on the control's UI thread. From another thread it marshals through
        /// Invoke, which blocks until the action finishes and passes its exceptions back. On the UI
        /// thread it runs the action directly.
        /// </summary>
        public static void RunThreadSafely(Action action, Control control)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new Action(() => action()));
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Returns the description saved with the voucher created for a UniqueId, picking the
        /// source the same way GetFicheNoByUniqueId does. Types 4 and 5 first return the first
        /// linked check/bill dekont's DEKONTACIK. Types 3 and 6 read ACIKLAMA1 of the dekont line,
        /// type 8 the bank transaction itself, and other types the TBLBNKLOGTRA description. Empty
        /// when nothing matches.
        /// </summary>
        public static string GetDescriptionByUniqueId(string uniqueId, welriDor.Common.Models.Enums.TransactionVoucherType transactionVoucherType, string debitOrCredit)
        {
            int voucherType = VoucherTypeTable.GetVoucherType(uniqueId) ?? (int)transactionVoucherType;
            string desc = string.Empty;
            if (voucherType == 4 || voucherType == 5) // Check-Senet Dekont ise
            {
                int vMode = 1;
                if (voucherType == 4)
                {
                    vMode = (debitOrCredit == "Credit" || debitOrCredit == "Alacak") ? 1 : 2;
                }
                if (voucherType == 5)
                {
                    vMode = (debitOrCredit == "Credit" || debitOrCredit == "Alacak") ? 3 : 4;
                }
                // GetCheckBillDekontFromTable has no try of its own and this call is outside the
                // try below, so a database error here reaches the caller.
                var lstCheckBillDekonts = GetCheckBillDekontFromTable(uniqueId, vMode);
                if (lstCheckBillDekonts.Any())
                {
                    return lstCheckBillDekonts.FirstOrDefault().Description;
                }
            }
            string query = "SELECT dbo.TRK(logtra.ACIKLAMA) as ACIKLAMA FROM TBLBNKLOGTRA logtra INNER JOIN TBLBNKHESTRA hestra ON logtra.ENTEGREFKEY = hestra.ENTEGREFKEY WHERE hestra.YEDEK15=@uniqueId";
            if (voucherType == 3 || voucherType == 6)
            {
                query = "SELECT dbo.TRK(ACIKLAMA1) AS ACIKLAMA FROM TBLDEKOTRA dekotra INNER JOIN TBLBNKHESTRA hestra ON dekotra.ENTEGREFKEY = hestra.ENTEGREFKEY WHERE hestra.YEDEK15=@uniqueId";
            }
            else if (voucherType == 8)
            {
                query = "SELECT dbo.TRK(ACIKLAMA) AS ACIKLAMA FROM TBLBNKHESTRA WHERE YEDEK15=@uniqueId";
            }
            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (SqlDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Several matching rows leave the last description read.
                                desc = dr["ACIKLAMA"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return desc;
        }

        /// <summary>
        /// Reads back the cash movement posted by KasaFisiOlustur by joining TBLKASA on FISNO to
        /// the bank transaction tagged with uniqueId. The last matching row fills the model. An
        /// unconvertible number is logged, and the fields set so far are kept.
        /// </summary>
        public static KasaFisModel GetSavedSafeDepositColumnsById(string uniqueId)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            var model = new KasaFisModel();
            try
            {
                string query = "SELECT * FROM TBLKASA kasa INNER JOIN TBLBNKHESTRA hestra ON kasa.FISNO = hestra.BELGENO WHERE hestra.YEDEK15=@uniqueId";
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("uniqueId", uniqueId);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            model.KSMAS_KOD = dr["KSMAS_KOD"].ToString();
                            model.KOD = dr["KOD"].ToString();
                            model.PLASIYER_KODU = dr["PLASIYER_KODU"].ToString();
                            model.PROJE_KODU = dr["PROJE_KODU"].ToString();
                            model.REFKOD = dr["REFKOD"].ToString();
                            model.DOVIZTIPI = Convert.ToInt32(dr["DOVIZTIPI"].ToString());
                            model.TUTAR = Convert.ToDouble(dr["TUTAR"].ToString());
                            model.DOVIZTUTAR = Convert.ToDouble(dr["DOVIZTUTAR"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return model;
        }

        /// <summary>
        /// Returns one more than the largest numeric FISNO among bank-type cash movements on the
        /// given side: "41" becomes "42". When there is no numeric number yet, or the query failed,
        /// it returns "1".
        /// </summary>
        internal static string GenerateFisNoForSafeDeposit(bool isDebit)
        {
            Log.Write("Method çağrıldı.", welriDor.Common.Models.Enums.LogStatus.Info);
            string ioCondition = isDebit ? "'G'" : "'C'";
            // ISNUMERIC limits the rows to numeric numbers so the CAST can sort them as integers.
            // A text sort would rank "9" above "10".
            string query = "SELECT TOP 1 FISNO FROM TBLKASA WHERE ISNUMERIC(FISNO)=1 AND TIP = 'B' AND IO = " + ioCondition + " ORDER BY CAST(FISNO AS INT) DESC";
            string fisNo = string.Empty;
            int nextFisNo = 0;
            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            fisNo = dr["FISNO"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);

            }
            if (int.TryParse(fisNo, out nextFisNo))
            {
                int newFisNo = nextFisNo + 1;
                return newFisNo.ToString();
            }
            else
                return "1";
        }

        #region Performans kazancı için...
        /// <summary>
        /// Searches the cached accounts for an IBAN or account number that appears in the statement
        /// description. HavaleEft accepts only accounts at a bank whose TCMB code differs from
        /// openNetHesCode's bank. Transfer accepts only accounts at the same bank, and excludes
        /// openNetHesCode itself for IBAN matches. The first match in cache order wins; otherwise
        /// empty.
        /// </summary>
        private static string GetErpBankCodeFromErpByDescription(string description, welriDor.Common.Models.Enums.TransactionVoucherType voucherType, string openNetHesCode)
        {
            string netHesKodu = string.Empty;
            if (!string.IsNullOrEmpty(description))
            {
                // This database lookup runs before the cache is checked and has no try, so a
                // database error propagates even when the cache is empty.
                string tcmbBankaKodu = GetTcmbBankaKodu(openNetHesCode);
                if (BnkHesSabits != null && BnkHesSabits.Count > 0)
                {
                    List<BnkHesSabitDetail> matchedBnkHesSabitList = new List<BnkHesSabitDetail>();
                    if (voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.HavaleEft)
                    {
                        // Spaces are removed from the description but not from IbanNo, so an IBAN
                        // printed in groups still matches. Account numbers are compared after
                        // ToEng and lower-casing both sides.
                        matchedBnkHesSabitList = BnkHesSabits.Where(x => x.TcmbBankaKodu != tcmbBankaKodu)
                            .Where(w => (!string.IsNullOrWhiteSpace(w.IbanNo) && description.Replace(" ", "").Contains(w.IbanNo)) ||
                            (!string.IsNullOrWhiteSpace(w.BankaHesNo) && CommonHelper.ToEng(description).ToLower().Contains(CommonHelper.ToEng(w.BankaHesNo).ToLower()))).ToList();
                    }
                    else if (voucherType == welriDor.Common.Models.Enums.TransactionVoucherType.Transfer)
                    {
                        matchedBnkHesSabitList = BnkHesSabits.Where(x => x.TcmbBankaKodu == tcmbBankaKodu)
                            .Where(w => (w.NetHesKodu != openNetHesCode && !string.IsNullOrWhiteSpace(w.IbanNo) && description.Replace(" ", "").Contains(w.IbanNo)) ||
                            (!string.IsNullOrWhiteSpace(w.BankaHesNo) && CommonHelper.ToEng(description).ToLower().Contains(CommonHelper.ToEng(w.BankaHesNo).ToLower()))).ToList();
                    }
                    if (matchedBnkHesSabitList.Count > 0)
                    {
                        netHesKodu = matchedBnkHesSabitList.First().NetHesKodu;
                    }
                }
            }
            return netHesKodu;
        }

        /// <summary>
        /// Replaces the cache before querying, so a failed query leaves an empty list rather than
        /// the previous data. Description matching then finds nothing until the next successful
        /// call.
        /// </summary>
        public static void SetBnkHesSabits()
        {
            BnkHesSabits = new List<BnkHesSabitDetail>();
            try
            {
                // Uses the same HESAPTIPI and lock filter as the bank lookup dialog. TCMBBANKAKODU
                // is loaded so the matcher can separate own-bank from other-bank accounts.
                string query = "SELECT dbo.TRK(NETHESKODU) as NETHESKODU,IBANNO,dbo.TRK(BANKAHESNO) as BANKAHESNO, TCMBBANKAKODU  FROM BNKHESSABITOTRALL WHERE (HESAPTIPI=0 OR HESAPTIPI=14 OR HESAPTIPI=7) AND BNKHESSABITOTRALL.KILIT <> 'E'";
                string res = string.Empty;
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            BnkHesSabits.Add(new BnkHesSabitDetail
                            {
                                NetHesKodu = dr["NETHESKODU"].ToString(),
                                IbanNo = dr["IBANNO"].ToString(),
                                BankaHesNo = dr["BANKAHESNO"].ToString(),
                                TcmbBankaKodu = dr["TCMBBANKAKODU"].ToString()
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
        }

        /// <summary>
        /// Matches the description against cached customers by TcKimlikNo, VergiNumarasi, CariIsim,
        /// IbanNo or BankaHesNo. The two number fields are plain substring checks. Names and
        /// account numbers are compared after ToEng and lower-casing, and IBANs after removing
        /// spaces from the description. The first match in cache order wins, and no match gives
        /// null.
        /// </summary>
        private static string GetErpCustomerCodeFromErpByDescription(string description)
        {
            string cariKod = string.Empty;
            if (!string.IsNullOrEmpty(description))
            {
                if (CariSabits != null && CariSabits.Count > 0)
                {
                    List<CariSabitDetail> matchedCariSabitList = CariSabits
                        .Where(w => (!string.IsNullOrWhiteSpace(w.TcKimlikNo) && description.Contains(w.TcKimlikNo)) ||
                                    (!string.IsNullOrWhiteSpace(w.VergiNumarasi) && description.Contains(w.VergiNumarasi)) ||
                                    (!string.IsNullOrWhiteSpace(w.CariIsim) && CommonHelper.ToEng(description).ToLower().Contains(CommonHelper.ToEng(w.CariIsim).ToLower())) ||
                                    (!string.IsNullOrWhiteSpace(w.IbanNo) && description.Replace(" ", "").Contains(w.IbanNo)) ||
                                    (!string.IsNullOrWhiteSpace(w.BankaHesNo) && CommonHelper.ToEng(description).ToLower().Contains(CommonHelper.ToEng(w.BankaHesNo).ToLower())))
                        .ToList();

                    if (matchedCariSabitList.Count > 0)
                    {
                        cariKod = matchedCariSabitList.First().CariKod;
                    }
                }
            }
            return cariKod != string.Empty ? cariKod : null;
        }

        public static void SetCariSabits()
        {
            // Cleared first, like the bank cache, so an error leaves the cache empty.
            CariSabits = new List<CariSabitDetail>();
            try
            {
                // The left joins keep customers with no extra or bank rows, with empty fields. A
                // customer with several bank rows appears once per distinct combination.
                string query = @"select distinct dbo.TRK(casabit.CARI_KOD) as CARI_KOD, casabit.VERGI_NUMARASI, dbo.TRK(casabit.CARI_ISIM) as CARI_ISIM, casabitek.TCKIMLIKNO, 
                                            casabitbank.IBANNO, casabitbank.BANKAHESNO  from TBLCASABIT casabit
                                    left join TBLCASABITEK casabitek on casabit.CARI_KOD = casabitek.CARI_KOD
                                    left join TBLCABNKSABIT casabitbank on casabit.CARI_KOD = casabitbank.CARIKODU";
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            CariSabits.Add(new CariSabitDetail
                            {
                                CariKod = dr["CARI_KOD"].ToString(),
                                VergiNumarasi = dr["VERGI_NUMARASI"].ToString(),
                                CariIsim = dr["CARI_ISIM"].ToString(),
                                TcKimlikNo = dr["TCKIMLIKNO"].ToString(),
                                IbanNo = dr["IBANNO"].ToString(),
                                BankaHesNo = dr["BANKAHESNO"].ToString(),
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
        }

        /// <summary>
        /// Returns the cached open checks or bills of the given kind whose number or series appears
        /// in the description. Unlike the other matchers it returns every match, not just the
        /// first. description must not be null when the cache has items, because Contains is called
        /// on it.
        /// </summary>
        public static List<CheckBillModel> GetErpChecksByDescription(string description, NetOpenX50.TCekSenType cekSenType)
        {
            List<CheckBillModel> matchedCheckBillModelList = new List<CheckBillModel>();
            if (CheckBills != null && CheckBills.Count > 0)
            {
                string scYeri = (cekSenType == NetOpenX50.TCekSenType.csBCEK || cekSenType == NetOpenX50.TCekSenType.csBSEN) ? "C" : "T";
                matchedCheckBillModelList = CheckBills.Where(w => w.ScYeri == scYeri && w.CekSenType == cekSenType)
                            .Where(w => (!string.IsNullOrWhiteSpace(w.CheckBillNo) && description.Contains(w.CheckBillNo)) ||
                                        (!string.IsNullOrWhiteSpace(w.SeriNo) && description.Contains(w.SeriNo))).ToList();
            }

            return matchedCheckBillModelList;
        }

        /// <summary>
        /// Loads all four kinds in one UNION ALL query and tags each row with a kind number from 0
        /// to 3. That number is cast to TCekSenType, so the order csMCEK, csMSEN, csBCEK, csBSEN
        /// must match the enum's values 0 to 3. The four tables must also share one column layout
        /// for SELECT * to combine them.
        /// </summary>
        public static void SetCheckBills()
        {
            CheckBills = new List<CheckBillModel>();
            try
            {
                string query = @"
                                SELECT 0 as CekSenType, * FROM TBLMCEK WHERE SC_SONDUR='B' AND SC_YERI = 'T' 
                                UNION ALL
                                SELECT 1 as CekSenType, * FROM TBLMSEN WHERE SC_SONDUR='B' AND SC_YERI = 'T'
                                UNION ALL
                                SELECT 2 as CekSenType, * FROM TBLBCEK WHERE SC_SONDUR='B' AND SC_YERI = 'C'
                                UNION ALL
                                SELECT 3 as CekSenType, * FROM TBLBSEN WHERE SC_SONDUR='B' AND SC_YERI = 'C'
                                ";
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            CheckBills.Add(new CheckBillModel
                            {
                                CheckBillNo = dr["SC_NO"].ToString(),
                                DueDate = Convert.ToDateTime(dr["VADETRH"]),
                                Amount = Convert.ToDouble(dr["TUTAR"]),
                                PlasiyerCode = dr["PLASIYER_KODU"].ToString(),
                                ProjectCode = dr["PROJE_KODU"].ToString(),
                                MuhRefCode = dr["REFKOD"].ToString(),
                                SeriNo = dr["CEKSERI"].ToString(),
                                DovTutar = Convert.ToDouble(dr["DOVTUT"]) == 0 ? Convert.ToDouble(dr["TUTAR"]) : Convert.ToDouble(dr["DOVTUT"]),
                                Currency = "TL",
                                DovCinsi = Enum.GetName(typeof(CurrencyType), (CurrencyType)GetCurrencyNumberFromDorlevelNumber(Convert.ToInt32(dr["DOVTIP"]))),
                                ScYeri = dr["SC_YERI"].ToString(),
                                CekSenType = (NetOpenX50.TCekSenType)Convert.ToInt32(dr["CekSenType"])
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message} - {ex.StackTrace}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
        }

        /// <summary>
        /// Returns the TCMB bank code of the bank that owns the given account, or empty when the
        /// account is unknown. Errors are not caught.
        /// </summary>
        private static string GetTcmbBankaKodu(string netHesCode)
        {
            string query = "SELECT TCMBBANKAKODU FROM TBLBNKSABIT BNK INNER JOIN TBLBNKHESSABIT HES ON BNK.NETBANKAKODU = HES.NETBANKAKODU WHERE HES.NETHESKODU = @netHesCode";
            string tcmbBankaKodu = string.Empty;
            using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                using (SqlCommand command = new(query, conn))
                {
                    command.Parameters.AddWithValue("netHesCode", netHesCode ?? string.Empty);
                    SqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        tcmbBankaKodu = dr["TCMBBANKAKODU"].ToString();
                    }
                }
            }
            return tcmbBankaKodu;
        }

        /// <summary>
        /// Lists bank transactions on one date with ISLEMTIPI 2 and the given amount and currency
        /// index. ficheDate is sent as a string parameter, which SQL Server converts to the type of
        /// the TARIH column. Each result echoes the input text as TARIH. Errors are logged and give
        /// an empty list.
        /// </summary>
        public static List<DorlevelCheckTransferModel> DorlevelGetTransferList(string ficheDate, double amount, int currency)
        {
            Log.Default(nameof(DorlevelGetTransferList));
            string query = string.Empty;
            List<DorlevelCheckTransferModel> checkTransferModelList = new List<DorlevelCheckTransferModel>();
            query = $"SELECT TBL.DOVIZTIPI, TBL.TUTAR, TBL.BA, TBL.TARIH, TBL.NETHESKODU " +
                $"FROM TBLBNKHESTRA TBL INNER JOIN TBLBNKLOGTRA LOG ON TBL.ENTEGREFKEY = LOG.ENTEGREFKEY " +
                $"WHERE TBL.TARIH = @ficheDate and LOG.ISLEMTIPI = 2 and TBL.TUTAR = @amount and TBL.DOVIZTIPI = @currency";

            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("ficheDate", ficheDate);
                        command.Parameters.AddWithValue("amount", amount);
                        command.Parameters.AddWithValue("currency", currency);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            checkTransferModelList.Add(new DorlevelCheckTransferModel
                            {
                                TARIH = ficheDate,
                                BA = dr["BA"].ToString(),
                                DOVIZTIPI = Convert.ToInt16(dr["DOVIZTIPI"]),
                                TUTAR = Convert.ToDouble(dr["TUTAR"]),
                                NETHESKODU = dr["NETHESKODU"].ToString()
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return checkTransferModelList;
        }//DorlevelGetTransferList

        //VALMEZO DEKONT ARASI İŞLEMİ = 2 ile yapılırsa tek filede 2 satır atıyoruz. Fiş tarihi aynı, tutar aynı, parabirimi aynı, (a & b) aynı banka.
        public static int DorlevelCheckTransferList(string ficheDate, double amount, int currency, int bankCardCurrency, string debitOrCredit, string erpBankCode, string receiverAccount)
        {
            // Counts how many of the two bank rows of a matching virement already exist: one on
            // erpBankCode and one on receiverAccount, with sides taken from debitOrCredit. The
            // first search only decides whether to check at all. When it finds nothing, or
            // debitOrCredit is neither "A" nor "B", the result is 0.
            Log.Default(nameof(DorlevelCheckTransferList));
            int result = 0;
            List<DorlevelCheckTransferModel> checkTransferModelList = new List<DorlevelCheckTransferModel>();
            List<DorlevelCheckTransferModel> dorlevelCheckTransferModelList = new List<DorlevelCheckTransferModel>();
            List<DorlevelCheckTransferModel> dorlevelCheckTransferList = DorlevelGetTransferList(ficheDate, amount, currency); ;

            if (dorlevelCheckTransferList.Count > 0)
            {
                #region Dorlevel extre B/A a göre dolduruldu
                if (debitOrCredit == "A")
                {
                    // For "A", row 0 puts erpBankCode on A in the line's currency with LINENR 2,
                    // and row 1 puts receiverAccount on B in bankCardCurrency with LINENR 1.
                    for (int i = 0; i < 2; i++)
                    {
                        dorlevelCheckTransferModelList.Add(new DorlevelCheckTransferModel
                        {
                            TUTAR = amount,
                            BA = i == 0 ? "A" : "B",
                            TARIH = ficheDate,
                            DOVIZTIPI = i == 0 ? currency : bankCardCurrency,
                            NETHESKODU = i == 0 ? erpBankCode : receiverAccount,
                            LINENR = i == 0 ? 2 : 1
                        });
                    }
                }
                else if (debitOrCredit == "B")
                {
                    for (int i = 0; i < 2; i++)
                    {
                        dorlevelCheckTransferModelList.Add(new DorlevelCheckTransferModel
                        {
                            TUTAR = amount,
                            BA = i == 0 ? "B" : "A",
                            TARIH = ficheDate,
                            DOVIZTIPI = i == 0 ? currency : bankCardCurrency,
                            NETHESKODU = i == 0 ? receiverAccount : erpBankCode,
                            LINENR = i == 0 ? 2 : 1
                        });
                    }
                }
                #endregion
            }

            #region B/A sıralaması düzenliyoruz enetegre ederken B->A | A->B seçagönderiyoruz
            // This pass sets BA from LINENR alone: 1 gives "B" and 2 gives "A". Traced, "A" keeps
            // erpBankCode on A and receiverAccount on B. For "B" the result is receiverAccount on
            // A and erpBankCode on B.
            if (dorlevelCheckTransferModelList != null)
            {
                foreach (var item in dorlevelCheckTransferModelList)
                {
                    if (item.LINENR == 1)
                    {
                        checkTransferModelList.Add(new DorlevelCheckTransferModel
                        {
                            TUTAR = item.TUTAR,
                            BA = "B",
                            TARIH = item.TARIH,
                            DOVIZTIPI = item.DOVIZTIPI,
                            NETHESKODU = item.NETHESKODU
                        });
                    }
                    else if (item.LINENR == 2)
                    {
                        checkTransferModelList.Add(new DorlevelCheckTransferModel
                        {
                            TUTAR = item.TUTAR,
                            BA = "A",
                            TARIH = item.TARIH,
                            DOVIZTIPI = item.DOVIZTIPI,
                            NETHESKODU = item.NETHESKODU
                        });
                    }
                }
            }
            #endregion
            // Each expected row is counted separately. A full match of both rows gives 2, a single
            // row 1.
            string query = "SELECT count(*) FROM  TBLBNKHESTRA AS TBL INNER JOIN TBLBNKLOGTRA LOG ON TBL.ENTEGREFKEY = LOG.ENTEGREFKEY WHERE TBL.TARIH = @ficheDate AND LOG.ISLEMTIPI = 2 AND TBL.TUTAR = @amount AND TBL.DOVIZTIPI = @currency AND TBL.BA = @ba AND TBL.NETHESKODU = @netHesCode";
            try
            {
                foreach (var item in checkTransferModelList)
                {
                    using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                    {
                        if (conn.State != ConnectionState.Open)
                            conn.Open();
                        using (SqlCommand command = new(query, conn))
                        {
                            command.Parameters.AddWithValue("ficheDate", item.TARIH);
                            command.Parameters.AddWithValue("amount", item.TUTAR);
                            command.Parameters.AddWithValue("currency", item.DOVIZTIPI);
                            command.Parameters.AddWithValue("ba", item.BA);
                            command.Parameters.AddWithValue("netHesCode", item.NETHESKODU);
                            // COUNT(*) comes back as an int, so the cast is direct. An error stops
                            // the loop, and the sum counted so far is returned.
                            result += (int)command.ExecuteScalar();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message}", welriDor.Common.Models.Enums.LogStatus.Error);
            }

            return result;
        }//DorlevelCheckTransferList

        /// <summary>
        /// Returns the account code of a bank card with this IBAN, with no lock, status or currency
        /// filter. Empty on no match or on a logged error.
        /// </summary>
        public static string GetErpFromBnkDebt(string debtorIban)
        {
            string erpBankCode = string.Empty;
            string query = "SELECT TOP 1 NETHESKODU FROM TBLBNKHESSABIT SBT WHERE SBT.IBANNO = @debtorIban";
            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        command.Parameters.AddWithValue("debtorIban", debtorIban);
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            erpBankCode = dr["NETHESKODU"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message}", welriDor.Common.Models.Enums.LogStatus.Error);
            }
            return erpBankCode;
        }

        /// <summary>
        /// Calls the database function KURBUL with the currency index, the date written as
        /// yyyy-MM-dd in quotes, cevrim and a fixed 0, and returns the value as text. Empty when
        /// the call fails.
        /// </summary>
        public static string GetCurrencyValueFromERP(int dovtip, DateTime tarih, int cevrim)
        {
            string result = string.Empty;
            string query = string.Format("SELECT [dbo].[KURBUL] ( {0}, '{1}', {2}, 0)", dovtip, tarih.ToString("yyyy-MM-dd"), cevrim);

            try
            {
                using (SqlConnection conn = new(AppSettings.DbInfo.Connection))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    using (SqlCommand command = new(query, conn))
                    {
                        SqlDataReader dr = command.ExecuteReader();
                        while (dr.Read())
                        {
                            result = dr.GetValue(0).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write($"Exception: {ex.Message}", welriDor.Common.Models.Enums.LogStatus.Error);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Picks the slip rule for a statement line from a copy of fromSlipSettings. Rules of other
        /// voucher types are removed first. Then twelve tries run from the most to the least
        /// specific: description plus process type, description only, process type only, neither.
        /// Each group tries this bank and IBAN, then this bank with account "0", then bank and
        /// account both "0". fromSlipSettings must not be null, or AddRange throws.
        /// </summary>
        public static SlipSettings GetRuleSettings(List<SlipSettings> fromSlipSettings, DorlevelAccountSummaryData accountSummaryData, welriDor.Common.Models.Enums.TransactionVoucherType transactionVoucherType)
        {
            List<SlipSettings> ruleSettings = new List<SlipSettings>();
            ruleSettings.AddRange(fromSlipSettings);

            if (ruleSettings != null && ruleSettings.Count > 0)
            {
                if (accountSummaryData.TransactionSlipSettings != null)
                {
                    // In both branches, every rule whose voucher type differs from
                    // transactionVoucherType is removed. A rule with the line's settings Id is
                    // kept when its type matches.
                    ruleSettings.RemoveAll(x => (x.Id == accountSummaryData.TransactionSlipSettings.Id && x.TransactionVoucherType != (int)transactionVoucherType) ||
                    x.TransactionVoucherType != (int)transactionVoucherType);
                }
                else
                {
                    ruleSettings.RemoveAll(x => x.TransactionVoucherType != (int)transactionVoucherType);
                }

                // Try 1: the rule's description words occur in the line, its process type equals
                // the line's, and the rule is bound to this bank code and this account IBAN.
                var selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == accountSummaryData.AccountIban);

                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == "0");
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   w.BankCode == "0" &&
                                                   w.BankAccountCode == "0");
                // Tries 4 to 6 require a description match and an empty or "0" process type in the
                // rule. A rule with a different process type never qualifies here.
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == accountSummaryData.AccountIban);
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == "0");
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   isMatchDescription(accountSummaryData.Description, w.BankDescription) &&
                                                   (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   w.BankCode == "0" &&
                                                   w.BankAccountCode == "0");
                // Tries 7 to 9 require the same process type and a blank rule description, so
                // rules with any description text are not considered.
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == accountSummaryData.AccountIban);
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == accountSummaryData.AccountBankCode &&
                                                   w.BankAccountCode == "0");
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => !string.IsNullOrWhiteSpace(w.BankProcessTypeCode) &&
                                                   accountSummaryData.ProcessType == w.BankProcessTypeCode &&
                                                   String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == "0" &&
                                                   w.BankAccountCode == "0");
                // Tries 10 to 12 accept rules with neither description nor process type. A rule
                // whose BankProcessTypeCode is null passes none of the twelve tests, because null
                // is neither blank-checked as set nor equal to "" or "0".
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   (String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == accountSummaryData.AccountBankCode) &&
                                                   w.BankAccountCode == accountSummaryData.AccountIban);
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   (String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == accountSummaryData.AccountBankCode) &&
                                                   w.BankAccountCode == "0");
                if (selectedRule == null)
                    selectedRule = ruleSettings.FirstOrDefault(w => (w.BankProcessTypeCode == "" || w.BankProcessTypeCode == "0") &&
                                                   (String.IsNullOrWhiteSpace(w.BankDescription) &&
                                                   w.BankCode == "0") &&
                                                   w.BankAccountCode == "0");

                // Eğer alacak durumunda POS kuralı bulunmuşsa kuralı o havuzdan çıkardık.
                if (accountSummaryData.DebitOrCredit == "A" && selectedRule != null && selectedRule.TransactionVoucherType == (int)welriDor.Common.Models.Enums.TransactionVoucherType.CreditCard)
                {
                    // All remaining rules already share transactionVoucherType, so this applies
                    // whenever the requested type is CreditCard. Every credit line then gets null.
                    selectedRule = null;
                }
                if (selectedRule != null)
                    return selectedRule;
            }
            return null;
        }

        /// <summary>
        /// Lower-cases and ToEng-converts both texts, then matches when any ';'-separated piece of
        /// the rule text occurs in the statement text. Rule "rent;fee" matches "MONTHLY FEE". An
        /// empty piece, such as one left by a trailing ';', matches any text. A null statement text
        /// throws.
        /// </summary>
        private static bool isMatchDescription(string extreDesc, string ruleDesc)
        {
            extreDesc = CommonHelper.ToEng(extreDesc.ToLower());
            ruleDesc = CommonHelper.ToEng(ruleDesc.ToLower());

            return ruleDesc.Split(';').Any(x => extreDesc.Contains(x));
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null stays null and renders as empty text when interpolated.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
