/*
 * Builds an account-summary window for bank account transactions, of which only construction and
 * first screen setup appear here. The constructor keeps the transaction request, the current
 * account, the account list and a dashboard refresh callback. It then calls InitializeScreen,
 * which reads ProcessHelper application checks and the stored EhoSettings rows to decide which
 * grid columns are visible and which grouping option the combo box starts on. The many control
 * fields are the form's grid, columns, editors, buttons and menu items, which the setup steps
 * configure.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using welriDor.Common;
using welriDor.Common.ExternalTables;
using welriDor.Common.Models;
using fenmeLia.Process;
using NAF.Plugin.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Web;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraSplashScreen;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
        /// <summary>
        /// Request passed in by the caller, kept so that later loading of transactions can reuse
        /// it.
        /// </summary>
        BankAccountTransactionRequest _bankAccountTransactionRequest;
        List<BankAccountTransactionResponse> _bankAccountTransactionResponse;
        /// <summary>
        /// Account the summary was opened for; InitializeScreen reads its BankCode and AccountId to
        /// set column visibility.
        /// </summary>
        AccountInformation _accountInfo;
        readonly List<AccountInformation> _accountInformationList;
        FirmSettings _firmSettings;
        /// <summary>
        /// Loaded once in InitializeScreen from ProcessHelper.EhoSettingsTable, then searched by
        /// SettingKey.
        /// </summary>
        List<EhoSettingsModel> _ehoSettingsModels;
        readonly Log _log;
        List<ExchangeRates> _exchanges;
        /// <summary>
        /// Callback supplied by the opener; only stored here, so this code never invokes it.
        /// </summary>
        Action _refreshDashboard;

        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the grid.
        /// </summary>
        public GridControl grdAccountSummary;
        GridView gridView;
        GridColumn colAccountBankName;
        GridColumn colAccountIban;
        GridColumn colUniqueId;
        GridColumn colDate;
        GridColumn colDescription;
        GridColumn colStringAmount;
        GridColumn colCurrencyRate;
        GridColumn colTransactionCode;
        GridColumn colReceiverBankBranchCode;
        GridColumn colReceiverAccountIban;
        GridColumn colErpBankCode;
        GridColumn colErpCustomerCode;
        GridColumn colFicheType;
        GridColumn colStatus;
        GridColumn colErpFicheNo;
        GridColumn colErpSafeDepositCode;
        GridColumn colOppositeCurrAmount;
        GridColumn colOppositeCurr;
        GridColumn colOppositeCurrType;
        DateEdit dtEnd;
        DateEdit dtStart;
        SimpleButton getDataButton;
        SimpleButton saveButton;
        DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider2;
        DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider3;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        System.Windows.Forms.ToolStripMenuItem fisDegistirToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem ficInceleToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem changeSlipTypeMenuItem;
        System.Windows.Forms.ToolStripMenuItem viewDekontPdfMenuItem;
        System.Windows.Forms.ToolStripMenuItem setTransactionNonTransferableMenuItem;
        System.Windows.Forms.ToolStripMenuItem setTransactionTransferableMenuItem;
        System.Windows.Forms.ToolStripMenuItem setAllCustomerCodeMenuItem;
        System.Windows.Forms.ToolStripMenuItem setAllBankCodeMenuItem;
        System.Windows.Forms.ToolStripMenuItem setAllBankCodeForHavaleEftMenuItem;
        System.Windows.Forms.ToolStripMenuItem setAllBankCodeForTransferMenuItem;
        System.Windows.Forms.ToolStripMenuItem remittalOrEftSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem virementSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem creditCardSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem safeDepositSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem bankSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem checkSlipMenuItem;
        System.Windows.Forms.ToolStripMenuItem billSlipMenuItem;
        LabelControl notificationLabel;
        System.Windows.Forms.Panel panel1;
        GridColumn colCustomerCodeManual;
        GridColumn colBankCodeManual;
        GridColumn colMissingField;
        SimpleButton saveAsExcelButton;
        SimpleButton saveAsPdfButton;
        SimpleButton changeSlipTypeButton;
        GridColumn colProjectCode;
        System.Windows.Forms.BindingSource accountSummaryDataBindingSource;
        GridColumn colMuhRefCode;
        GridColumn colPlasiyerCode;
        GridColumn colErpAccountingCode;
        GridColumn colErpCreditCardNo;
        GridColumn colErpCheckBillNo;
        GridColumn colTransactionResult;
        GridColumn colUserDescription;
        GridColumn colDekontNo;
        ComboBoxEdit comboAsGrouping;
        LabelControl comboLabelControl;
        LabelControl comboInfolabelControl;
        RepositoryItemButtonEdit getErpBankCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getErpCustomerCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getErpAccountingCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getErpCreditCardNoRepoItemButtonEdit;
        RepositoryItemButtonEdit getProjectCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getMuhRefCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getPlasiyerCodeRepoItemButtonEdit;
        RepositoryItemButtonEdit getErpCheckBillNoRepoItemButtonEdit;
        RepositoryItemButtonEdit getErpSafeDepositCodeRepoItemButtonEdit;
        RepositoryItemTextEdit colDekontNoRepoItemTextEdit;
        System.Windows.Forms.ComboBox bankSelectorComboBox;
        System.Windows.Forms.ComboBox accountSelectorComboBox;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.CheckBox chcShowErpRecords;
        System.Windows.Forms.CheckBox chcShowBalanceColumn;
        GridColumn colStringBalance;
        bool dialogVirmanNo = false;
        bool IsHeaderClicked;
        int count;

        #region Constructor and Init

        /// <summary>
        /// Fields are assigned after InitializeComponent, so the designer setup cannot see them,
        /// but InitializeScreen runs last and can use both the controls and _accountInfo.
        /// </summary>
        public AccountSummary(BankAccountTransactionRequest bankAccountTransactionRequest, AccountInformation accountInfo, List<AccountInformation> accountInformationList, System.Action refreshDashboard)
        {
            // The caption is set before the designer code runs.
            FormCaption = "Hesap Özeti";
            InitializeComponent();

            _bankAccountTransactionRequest = bankAccountTransactionRequest;
            _accountInfo = accountInfo;
            _accountInformationList = accountInformationList;
            // The log level comes from the shared application settings when the form is built, so
            // later changes to that setting do not affect this instance.
            _log = new Log(fenmeLia.Process.ProcessHelper.AppSettings.LogLevel);

            this._refreshDashboard = refreshDashboard;
            // This call must stay after the _accountInfo assignment, because InitializeScreen
            // reads _accountInfo.BankCode and would throw NullReferenceException if the field were
            // still null.
            InitializeScreen();
        }

        void InitializeScreen()
        {
            // Each of these three columns is shown only when its matching ProcessHelper check
            // returns true.
            colProjectCode.Visible = ProcessHelper.IsOpenProjectApp();
            colMuhRefCode.Visible = ProcessHelper.IsOpenMuhRefApp();
            colPlasiyerCode.Visible = ProcessHelper.IsOpenPlasiyerApp();

            _ehoSettingsModels = ProcessHelper.EhoSettingsTable.SelectAll();
            // With no settings rows at all, the combo box keeps whatever index the designer gave
            // it.
            if (_ehoSettingsModels.Count> 0)
            {
                var selectedSetting = _ehoSettingsModels.Where(w => w.SettingKey == "TransactionAsGroupComboIndex").FirstOrDefault();
                // If the list has rows but none carries this key, the index falls back to 1. If a
                // row holds "0", the first item is chosen. Convert.ToInt32 returns 0 for a null
                // value and throws FormatException for non-numeric text.
                comboAsGrouping.SelectedIndex = selectedSetting != null ? Convert.ToInt32(selectedSetting.SettingValue) : 1;
            }

            // The balance column always starts hidden here, whatever the checkbox field for
            // showing balances holds.
            colStringBalance.Visible = false;
            // The chained assignment gives both columns the same value. For example, BankCode "0"
            // with any AccountId shows them, while BankCode "12" and AccountId "5" hides them.
            colAccountBankName.Visible = colAccountIban.Visible = _accountInfo.BankCode == "0" || _accountInfo.AccountId == "0";
        }

        #endregion
	}
}
