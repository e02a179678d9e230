using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveTorNetOpenXBridge
{
    /// <summary>
    /// A lookup window: code and description rows; a double-click or Enter picks the code of the
    /// row, Esc closes with nothing picked.
    /// </summary>
    public class RehberForm : Form
    {
        private readonly ListView fList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public RehberForm(string pTitle, List<string[]> pRows)
        {
            Text = pTitle;
            Width = 480;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            KeyPreview = true;
            fList.Columns.Add("Kod", 160);
            fList.Columns.Add("Açıklama", 280);
            foreach (string[] lRow in pRows)
                fList.Items.Add(new ListViewItem(lRow));
            if (fList.Items.Count > 0)
                fList.Items[0].Selected = true;
            fList.DoubleClick += (s, e) => Sec();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Sec();
                else if (e.KeyCode == Keys.Escape) Close();
            };
            Controls.Add(fList);
        }

        public string Secilen { get; private set; } = "";

        private void Sec()
        {
            if (fList.SelectedItems.Count == 0)
                return;
            Secilen = fList.SelectedItems[0].Text;
            DialogResult = DialogResult.OK;
        }
    }
}
