/*
 * Shows seven voucher types in a drop-down by their descriptions, with the caller's current type
 * preselected, and returns the user's pick. Show builds the dialog, runs it modally and folds
 * every answer into Yes or No. Item i of the combo is the description of choices[i], so SlipType
 * reads the chosen type straight from that array.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using welriDor.Common.Models.Enums;
using welriDor.Common.Utility;

namespace fenmeLia
{
    /// <summary>
    /// Asks which slip type the selected statement lines should get; the answer is Yes with the
    /// chosen type, or No.
    /// </summary>
    public class ChangeSlipTypeForm : Form
    {
        private static readonly TransactionVoucherType[] choices =
        {
            TransactionVoucherType.HavaleEft, TransactionVoucherType.Transfer, TransactionVoucherType.Other,
            TransactionVoucherType.Check, TransactionVoucherType.Bill, TransactionVoucherType.CreditCard,
            TransactionVoucherType.SafeDeposit
        };

        private readonly ComboBox _types = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 36), Width = 300 };

        public class Result
        {
            public DialogResult DialogResult { get; set; }
            public TransactionVoucherType SlipType { get; set; }
        }

        public ChangeSlipTypeForm(TransactionVoucherType voucherType)
        {
            Text = "Fiş Türü Değiştir";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(324, 110);
            _types.Items.AddRange(choices.Select(c => (object)EnumHelper.GetDescription(c)).ToArray());
            // Array.IndexOf gives -1 for a type that is not in choices, and Math.Max then falls
            // back to index 0. Such a type opens with HavaleEft selected.
            _types.SelectedIndex = Math.Max(0, Array.IndexOf(choices, voucherType));
            var ok = new Button { Text = "Değiştir", DialogResult = DialogResult.Yes, Location = new Point(156, 72) };
            var cancel = new Button { Text = "Vazgeç", DialogResult = DialogResult.No, Location = new Point(237, 72) };
            Controls.AddRange(new Control[] { new Label { Text = "Yeni fiş türü:", Location = new Point(12, 12), AutoSize = true }, _types, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The constructor always sets SelectedIndex, and the DropDownList style allows only list
        /// items, so the index stays within choices.
        /// </summary>
        public TransactionVoucherType SlipType => choices[_types.SelectedIndex];

        public static Result Show(TransactionVoucherType voucherType)
        {
            using (var form = new ChangeSlipTypeForm(voucherType))
            {
                DialogResult answer = form.ShowDialog();
                // Closing with the window's X returns Cancel, which is mapped to No, just like
                // Escape and the Vazgeç button. SlipType is filled even on No, so callers must
                // check DialogResult before using it.
                return new Result { DialogResult = answer == DialogResult.Yes ? DialogResult.Yes : DialogResult.No, SlipType = form.SlipType };
            }
        }
    }
}
