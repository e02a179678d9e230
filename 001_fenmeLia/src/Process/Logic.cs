/*
 * Opens the account summary form for an account chosen on the dashboard, and passes date-range
 * requests through to ProcessHelper. OpenAccountSummary first parses the optional JSON account
 * list and builds the account info and transaction request. It then checks the account number and
 * IBAN against the ERP bank accounts. Finally it creates and shows the form on the dashboard's UI
 * thread. The AccountSummary field persists across calls, so a new form is built only once the
 * previous one is gone or disposed.
 */
using welriDor.Common.Helper;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Services;
using fenmeLia.LogoApp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fenmeLia.LogoApp.Models;

namespace fenmeLia.Process
{
    public class Logic
    {
        /// <summary>
        /// Holds the last form created here and is null until the first one is built; a live form
        /// stops OpenAccountSummary from creating another.
        /// </summary>
        public AccountSummary AccountSummary = null;

        internal void OpenAccountSummary(string prms, string bankName, string accountList = "", Dashboard _dashboard = null)
        {
            ProcessHelper.Log.Write("Method çağrıldı.", LogStatus.Info, nameof(OpenAccountSummary));

            List<AccountInformation> accountInformationList = null;

            // accountList is read as a JSON array of string arrays, and each inner array's first
            // two items become one AccountInformation; [["a","b"],["c","d"]] yields two entries.
            // An empty or null accountList leaves the list null, and it reaches the form as null.
            if (!String.IsNullOrEmpty(accountList))
            {
                accountInformationList = new List<AccountInformation>();

                string[][] objArray = JsonConvert.DeserializeObject<string[][]>(accountList);
                foreach (var item in objArray)
                {
                    accountInformationList.Add(new AccountInformation(item[0], item[1]));
                }
            }

            AccountInformation accountInfo = new AccountInformation(prms, bankName);
            var accountTransactionRequest = new BankAccountTransactionRequest(accountInfo, null, null);

            // The ERP check runs only when both BankCode and AccountId differ from "0"; otherwise
            // the form opens without it.
            if (accountInfo.BankCode != "0" && accountInfo.AccountId != "0")
            {
                bool controlAccount = ProcessHelper.ControlAccountNo(accountInfo.AccountNo, accountInfo.Currency);
                bool controlIban = ProcessHelper.ControlIban(accountInfo.Iban, accountInfo.Currency);

                // Stops only when both checks fail. If either the account number or the IBAN is
                // found, the form still opens.
                if ((controlAccount == controlIban) && !controlIban)
                {
                    string message = "Seçmiş olduğunuz hesaba ait IBAN veya Hesap Numarası tanımı ERP banka hesapları arasında bulunamamıştır. Banka hesap kartlarını kontrolü sonrasında işleminize devam edebilirsiniz.";

                    ProcessHelper.NotificationScreen.ShowScreen(message, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);

                    return;
                }
            }

            // Invoke runs the form creation on the dashboard's UI thread and waits for it to
            // finish before this method returns.
            _dashboard.Invoke((MethodInvoker)(delegate ()
            {
                // A null or disposed form means none is showing, so a new one is built. While one
                // is still open, nothing happens.
                if (AccountSummary?.IsDisposed ?? true)
                {
                    try
                    {
                        // The callback handed to the form sends the dashboard back to its main
                        // view.
                        AccountSummary = new AccountSummary(accountTransactionRequest, accountInfo, accountInformationList, () =>
                        {
                            _dashboard.NavigateToDashboard();
                        });
                        AccountSummary.Show(_dashboard);
                    }
                    catch (Exception exception)
                    {

                        // On failure, the loading screen is hidden, the user is warned, any form
                        // held in AccountSummary is disposed and the error is logged.
                        ProcessHelper.LoadingScreen.HideScreen(null);

                        string warningMessage = "İşleminizi gerçekleştiremiyoruz. Lütfen daha sonra tekrar deneyiniz. ";
                        ProcessHelper.NotificationScreen.ShowScreen(warningMessage, MessageBoxIcon.Error, MessageBoxButtons.OK);

                        AccountSummary?.Dispose();

                        ProcessHelper.Log.Write($"Exception: {exception.Message}", LogStatus.Error, nameof(OpenAccountSummary));
                    }
                }
            }));
        }

        /// <summary>
        /// Delegates straight to ProcessHelper; Scripting.Ongorulen calls it and forwards the
        /// string to the page.
        /// </summary>
        internal string GetApproximateData(string dateRange)
        {
            return ProcessHelper.GetApproximateData(dateRange);
        }
    }
}
