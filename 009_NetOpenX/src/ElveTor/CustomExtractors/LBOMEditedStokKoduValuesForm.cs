/*
 * Edits a caller's list of stock-code renames through a two-column grid whose rows point back to
 * the list entries through their Tag. The constructor keeps the list, builds the controls and
 * fills the grid. A finished cell edit writes the new code into that row's entry, and Delete
 * removes the selected entries from the list and refills the grid; both set the flag that Edited
 * returns.
 */
using ElveTor.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElveTor.CustomExtractors
{
    /// <summary>
    /// Lists the stock codes renamed on the main screen (original and new code). The user can
    /// change a new code or delete renames; the changes go straight into the given list, which the
    /// main screen uses when it builds the tree. Edited tells whether anything was changed.
    /// </summary>
    public class LBOMEditedStokKoduValuesForm : Form
    {
        /// <summary>
        /// The caller's list itself, so removals made here reach the caller without copying
        /// anything back.
        /// </summary>
        private readonly List<LBOMEditedStokKoduValue> fEditedStokKoduValues;
        private bool fEdited = false;
        private DataGridView dgvValues;
        private Button btnDelete;

        public LBOMEditedStokKoduValuesForm(List<LBOMEditedStokKoduValue> pEditedStokKoduValues)
        {
            fEditedStokKoduValues = pEditedStokKoduValues;
            InitializeComponent();
            FillGrid();
        }

        public bool Edited
        {
            get { return fEdited; }
        }

        private void InitializeComponent()
        {
            dgvValues = new DataGridView();
            btnDelete = new Button();

            dgvValues.Dock = DockStyle.Fill;
            dgvValues.AllowUserToAddRows = false;
            dgvValues.AllowUserToDeleteRows = false;
            dgvValues.RowHeadersVisible = false;
            dgvValues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvValues.Columns.Add("EskiStokKodu", LBOMResourceHelper.GetString("LBOMEditedStokKoduValuesFormOrginalStokKoduColumnHeader"));
            dgvValues.Columns.Add("YeniStokKodu", LBOMResourceHelper.GetString("LBOMEditedStokKoduValuesFormYeniStokKoduColumnHeader"));
            dgvValues.Columns[0].ReadOnly = true;
            dgvValues.CellEndEdit += new DataGridViewCellEventHandler(dgvValues_CellEndEdit);

            btnDelete.Dock = DockStyle.Bottom;
            btnDelete.Height = 28;
            btnDelete.Text = LBOMResourceHelper.GetString("LBOMEditedStokKoduValuesFormDeleteButtonCaption");
            btnDelete.Click += new EventHandler(btnDelete_Click);

            Text = LBOMResourceHelper.GetString("LBOMEditedStokKoduValuesFormCaption");
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(dgvValues);
            Controls.Add(btnDelete);
        }

        private void FillGrid()
        {
            dgvValues.Rows.Clear();
            foreach (LBOMEditedStokKoduValue lValue in fEditedStokKoduValues)
            {
                // Rows.Add returns the new row's index; the Tag lets both handlers reach the entry
                // without searching the list by code.
                int lRow = dgvValues.Rows.Add(lValue.EskiStokKodu, lValue.YeniStokKodu);
                dgvValues.Rows[lRow].Tag = lValue;
            }
        }

        private void dgvValues_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            LBOMEditedStokKoduValue lValue = (LBOMEditedStokKoduValue)dgvValues.Rows[e.RowIndex].Tag;
            // Convert.ToString turns a cleared cell's null into an empty string, so the entry gets
            // "" rather than null.
            string lYeniStokKodu = Convert.ToString(dgvValues.Rows[e.RowIndex].Cells[1].Value);
            // Edited is set only on a real change; ending an edit with the same text leaves it
            // false.
            if (lYeniStokKodu != lValue.YeniStokKodu)
            {
                lValue.YeniStokKodu = lYeniStokKodu;
                fEdited = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no row selected the method returns without touching the list or the flag.
            List<LBOMEditedStokKoduValue> lSelected = dgvValues.SelectedRows.Cast<DataGridViewRow>().Select(x => (LBOMEditedStokKoduValue)x.Tag).ToList();
            if (lSelected.Count == 0)
                return;
            foreach (LBOMEditedStokKoduValue lValue in lSelected)
                fEditedStokKoduValues.Remove(lValue);
            fEdited = true;
            FillGrid();
        }
    }
}
