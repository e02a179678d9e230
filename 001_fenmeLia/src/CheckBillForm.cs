/*
 * Shows the cheques or bills that ProcessHelper returns for one side, one grid row per entry with
 * an unticked box, and hands back the ticked ones when the dialog closes. The list is fetched
 * once, in the constructor, and is not reloaded while the dialog is open. The closing handler maps
 * each ticked grid row back to a model by its row index, so the rows must keep the order of
 * _checkBills.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using fenmeLia.Models;
using fenmeLia.Process;
using NetOpenX50;
using welriDor.Common.Models.Enums;

namespace fenmeLia
{
    /// <summary>
    /// Lists the open cheques (voucher type Check) or bills (Bill) in the ERP that a statement
    /// line can settle, customers' ones for a credit line and the company's own otherwise; the
    /// ticked ones are in selectedCheckBills after OK (none after Cancel).
    /// </summary>
    public class CheckBillForm : Form
    {
        public List<CheckBillModel> selectedCheckBills = new List<CheckBillModel>();

        private readonly List<CheckBillModel> _checkBills;
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public CheckBillForm(string type, TransactionVoucherType voucherType)
        {
            // Unlike ChangeSlipTypeToCheckBill, the single letter "A" also counts as credit here.
            // Any other value, null included, selects the other side.
            bool credit = type == "Credit" || type == "Alacak" || type == "A";
            // Every voucher type other than Bill, not only Check, gets the cheque members.
            TCekSenType cekSenType = voucherType == TransactionVoucherType.Bill
                ? (credit ? TCekSenType.csMSEN : TCekSenType.csBSEN)
                : (credit ? TCekSenType.csMCEK : TCekSenType.csBCEK);
            _checkBills = ProcessHelper.GetCheckBills(cekSenType);

            Text = voucherType == TransactionVoucherType.Bill ? "Senet Seçimi" : "Çek Seçimi";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 320);
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Seç" });
            foreach (string header in new[] { "No", "Seri", "Vade", "Tutar", "Döviz", "Plasiyer", "Proje" })
                _grid.Columns.Add(header, header);
            // Column 0 starts as false, so the closing handler picks up only boxes the user ticks.
            foreach (CheckBillModel c in _checkBills)
                _grid.Rows.Add(false, c.CheckBillNo, c.SeriNo, c.DueDate.ToShortDateString(), c.Amount, c.DovCinsi, c.PlasiyerCode, c.ProjectCode);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Vazgeç", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "Tamam", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                // EndEdit commits a box the user has just clicked. Without it, that last tick can
                // still be in edit mode and be missed.
                _grid.EndEdit();
                // true.Equals matches only a boxed true, so null and false cells are skipped.
                // Cancel, or closing by any other route, leaves an empty list.
                selectedCheckBills = DialogResult == DialogResult.OK
                    ? _grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[0].Value)).Select(r => _checkBills[r.Index]).ToList()
                    : new List<CheckBillModel>();
            };
        }
    }
}
