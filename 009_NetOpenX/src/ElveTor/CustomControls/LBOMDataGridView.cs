/*
 * Builds a grid whose column headers open a sort/filter menu, plus the small dialog that asks for
 * one column filter. A header click stores the clicked column in fMenuColumn and shows the menu.
 * The menu items then act on that column: SetSort rebuilds the single sort string, and
 * ShowFilterForm runs LBOMSetFilterForm, turns its answer into an expression with BuildFilter and
 * stores it through SetColumnFilter. Every change raises FilterStringChanged or SortStringChanged
 * so the owner can read the new strings and apply them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    /// <summary>
    /// OnColumnHeaderMouseClick reads this: Disabled shows no menu, Sorting hides the filter items,
    /// Filtering hides the sort items, and SortingFiltering shows all of them along with the
    /// separator.
    /// </summary>
    public enum ADGVColumnHeaderCellBehavior
    {
        Disabled,
        Sorting,
        Filtering,
        SortingFiltering
    }

    /// <summary>
    /// BuildFilter reads this to choose how wide a date range an "equal" or "notequal" filter
    /// covers.
    /// </summary>
    public enum ADGVFilterMenuDateTimeGrouping
    {
        Year,
        Month,
        Day,
        Hour,
        Minute,
        Second
    }

    /// <summary>
    /// A grid whose column headers open a menu to sort by the column and to filter its values. It
    /// only builds the strings: FilterString (a DataView RowFilter, column filters joined by AND)
    /// and SortString (a DataView Sort); the owner applies them, e.g. to its BindingSource, when
    /// FilterStringChanged and SortStringChanged are raised.
    /// </summary>
    public class LBOMDataGridView : DataGridView
    {
        /// <summary>
        /// Keyed by the column's DataPropertyName, so each column holds at most one filter and a
        /// new one replaces the old. When the dictionary is empty, FilterString is "".
        /// </summary>
        private readonly Dictionary<string, string> fColumnFilters = new Dictionary<string, string>();
        /// <summary>
        /// "" means no sort; otherwise it holds one column and its direction, e.g. "[Qty] DESC".
        /// </summary>
        private string fSortString = "";
        /// <summary>
        /// The column whose header was clicked last. Every menu action works on it, and it is set
        /// before the menu is shown.
        /// </summary>
        private DataGridViewColumn fMenuColumn;
        private readonly ContextMenuStrip fHeaderMenu;
        private readonly ToolStripMenuItem mniSortAsc;
        private readonly ToolStripMenuItem mniSortDesc;
        private readonly ToolStripMenuItem mniCancelSort;
        private readonly ToolStripMenuItem mniFilter;
        private readonly ToolStripMenuItem mniCancelFilter;

        public event EventHandler FilterStringChanged;
        public event EventHandler SortStringChanged;

        public LBOMDataGridView()
        {
            DefaultCellBehavior = ADGVColumnHeaderCellBehavior.SortingFiltering;
            DefaultDateTimeGrouping = ADGVFilterMenuDateTimeGrouping.Year;

            mniSortAsc = new ToolStripMenuItem(LBOMResourceHelper.GetString("sortascmenuitem_text_text"), null, (s, e) => SetSort(SortOrder.Ascending));
            mniSortDesc = new ToolStripMenuItem(LBOMResourceHelper.GetString("sortdescmenuitem_text"), null, (s, e) => SetSort(SortOrder.Descending));
            mniCancelSort = new ToolStripMenuItem(LBOMResourceHelper.GetString("cancelsortmenuitem_text"), null, (s, e) => SetSort(SortOrder.None));
            mniFilter = new ToolStripMenuItem(LBOMResourceHelper.GetString("setupfiltermenuitem_text"), null, (s, e) => ShowFilterForm());
            mniCancelFilter = new ToolStripMenuItem(LBOMResourceHelper.GetString("cancelfiltermenuitem_text"), null, (s, e) => SetColumnFilter(fMenuColumn, null));
            fHeaderMenu = new ContextMenuStrip();
            // The separator sits at index 3, and OnColumnHeaderMouseClick reaches it as Items[3],
            // so changing this order breaks its show/hide logic.
            fHeaderMenu.Items.AddRange(new ToolStripItem[] { mniSortAsc, mniSortDesc, mniCancelSort, new ToolStripSeparator(), mniFilter, mniCancelFilter });
        }

        /// <summary>
        /// Which header menu items are offered: sorting, filtering, both or none.
        /// </summary>
        public ADGVColumnHeaderCellBehavior DefaultCellBehavior { get; set; }

        /// <summary>
        /// How finely a date column is compared when it is filtered: values equal up to this part
        /// (e.g. Day: the same date whatever the time) match.
        /// </summary>
        public ADGVFilterMenuDateTimeGrouping DefaultDateTimeGrouping { get; set; }

        public string FilterString
        {
            // Two filters "[A] LIKE '%x%'" and "[B] = 'y'" give "([A] LIKE '%x%') AND ([B] =
            // 'y')".
            get { return string.Join(" AND ", fColumnFilters.Values.Select(x => "(" + x + ")")); }
        }

        public string SortString
        {
            get { return fSortString; }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // The grid does not sort by itself: a header click opens the menu instead.
            e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            base.OnColumnAdded(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            // ColumnIndex is -1 for the top-left corner header, which belongs to no column.
            if (DefaultCellBehavior == ADGVColumnHeaderCellBehavior.Disabled || e.ColumnIndex < 0)
                return;
            fMenuColumn = Columns[e.ColumnIndex];
            bool lSorting = DefaultCellBehavior != ADGVColumnHeaderCellBehavior.Filtering;
            bool lFiltering = DefaultCellBehavior != ADGVColumnHeaderCellBehavior.Sorting;
            mniSortAsc.Visible = mniSortDesc.Visible = mniCancelSort.Visible = lSorting;
            mniFilter.Visible = mniCancelFilter.Visible = lFiltering;
            fHeaderMenu.Items[3].Visible = lSorting && lFiltering;
            // SetSort clears the glyph on every other column, so only the currently sorted column
            // can enable this item.
            mniCancelSort.Enabled = fMenuColumn.HeaderCell.SortGlyphDirection != SortOrder.None;
            // Columns that share a DataPropertyName also share one filter entry.
            mniCancelFilter.Enabled = fColumnFilters.ContainsKey(fMenuColumn.DataPropertyName);
            // Row index -1 gives the header cell's rectangle. Because e.X and e.Y are relative to
            // that cell, the menu opens at the click point.
            Rectangle lHeader = GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            fHeaderMenu.Show(this, new Point(lHeader.Left + e.X, lHeader.Top + e.Y));
        }

        /// <summary>
        /// One column is sorted at a time; sorting another column replaces the sort.
        /// </summary>
        private void SetSort(SortOrder pDirection)
        {
            // Clearing every glyph first keeps at most one column marked as sorted.
            foreach (DataGridViewColumn lColumn in Columns)
                lColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            if (pDirection == SortOrder.None)
                fSortString = "";
            else
            {
                fMenuColumn.HeaderCell.SortGlyphDirection = pDirection;
                fSortString = QuoteColumn(fMenuColumn.DataPropertyName) + (pDirection == SortOrder.Ascending ? " ASC" : " DESC");
            }
            if (SortStringChanged != null)
                SortStringChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null filter removes the column's filter. Filters of other columns stay.
        /// </summary>
        private void SetColumnFilter(DataGridViewColumn pColumn, string pFilter)
        {
            string lName = pColumn.DataPropertyName;
            if (pFilter == null)
                fColumnFilters.Remove(lName);
            else
                fColumnFilters[lName] = pFilter;
            // A bold header marks a filtered column. A null font falls back to the inherited
            // header style again.
            pColumn.HeaderCell.Style.Font = pFilter == null ? null : new Font(ColumnHeadersDefaultCellStyle.Font ?? Font, FontStyle.Bold);
            if (FilterStringChanged != null)
                FilterStringChanged(this, EventArgs.Empty);
        }

        private void ShowFilterForm()
        {
            using (LBOMSetFilterForm lForm = new LBOMSetFilterForm(fMenuColumn.HeaderText))
            {
                // Cancel leaves the column's current filter as it is.
                if (lForm.ShowDialog(FindForm()) == DialogResult.OK)
                    SetColumnFilter(fMenuColumn, BuildFilter(fMenuColumn, lForm.FilterType, lForm.FilterValue));
            }
        }

        /// <summary>
        /// Text is compared with LIKE; the typed value is escaped so that quotes and the LIKE
        /// wildcards in it are taken literally. Other columns are compared as text
        /// (CONVERT to string), except that "equal"/"not equal" on a date column match the whole
        /// year, month, day, hour, minute or second of the typed date (DefaultDateTimeGrouping).
        /// </summary>
        private string BuildFilter(DataGridViewColumn pColumn, string pFilterType, string pValue)
        {
            string lColumn = QuoteColumn(pColumn.DataPropertyName);
            DateTime lDate;
            // If the column is not a date, the type is not equal/notequal, or the text does not
            // parse as a date, the code falls through to the text comparison below.
            if (pColumn.ValueType == typeof(DateTime) && (pFilterType == "equal" || pFilterType == "notequal") && DateTime.TryParse(pValue, out lDate))
            {
                DateTime lStart, lEnd;
                switch (DefaultDateTimeGrouping)
                {
                    case ADGVFilterMenuDateTimeGrouping.Year: lStart = new DateTime(lDate.Year, 1, 1); lEnd = lStart.AddYears(1); break;
                    case ADGVFilterMenuDateTimeGrouping.Month: lStart = new DateTime(lDate.Year, lDate.Month, 1); lEnd = lStart.AddMonths(1); break;
                    case ADGVFilterMenuDateTimeGrouping.Day: lStart = lDate.Date; lEnd = lStart.AddDays(1); break;
                    // Hour grouping of a value at 15:42:10 gives the range 15:00:00 up to, but not
                    // including, 16:00:00 of the same day.
                    case ADGVFilterMenuDateTimeGrouping.Hour: lStart = lDate.Date.AddHours(lDate.Hour); lEnd = lStart.AddHours(1); break;
                    case ADGVFilterMenuDateTimeGrouping.Minute: lStart = lDate.Date.AddMinutes(lDate.Hour * 60 + lDate.Minute); lEnd = lStart.AddMinutes(1); break;
                    // Covers Second; TotalSeconds is cut to whole seconds, so the fraction is
                    // dropped.
                    default: lStart = lDate.Date.AddSeconds((int)lDate.TimeOfDay.TotalSeconds); lEnd = lStart.AddSeconds(1); break;
                }
                // DataView date literals go between # signs, written here in invariant MM/dd/yyyy
                // form. The end bound uses "<", so the range is half-open.
                string lRange = lColumn + " >= #" + lStart.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "# AND " +
                                lColumn + " < #" + lEnd.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                // "notequal" keeps every row outside that range.
                return pFilterType == "equal" ? lRange : "NOT (" + lRange + ")";
            }
            // Non-string columns are converted so that "=" and LIKE compare their text form.
            if (pColumn.ValueType != typeof(string))
                lColumn = "CONVERT(" + lColumn + ", 'System.String')";
            // "50%'s" becomes "50[%]''s": wildcard and bracket characters are wrapped in brackets,
            // and quotes are doubled to stay inside the literal.
            string lLike = string.Concat(pValue.Select(c => c == '[' || c == ']' || c == '*' || c == '%' ? "[" + c + "]" : c == '\'' ? "''" : c.ToString()));
            switch (pFilterType)
            {
                // "=" takes no wildcards, so only the quotes are doubled here.
                case "equal": return lColumn + " = '" + pValue.Replace("'", "''") + "'";
                case "notequal": return lColumn + " <> '" + pValue.Replace("'", "''") + "'";
                case "begins": return lColumn + " LIKE '" + lLike + "%'";
                case "ends": return lColumn + " LIKE '%" + lLike + "'";
                case "nocontain": return "NOT " + lColumn + " LIKE '%" + lLike + "%'";
                // Covers "contain" and any type not listed above.
                default: return lColumn + " LIKE '%" + lLike + "%'";
            }
        }

        private static string QuoteColumn(string pName)
        {
            // Inside brackets a "]" is written as "\]", so "A]B" becomes "[A\]B]".
            return "[" + pName.Replace("]", "\\]") + "]";
        }
    }

    /// <summary>
    /// Asks for one filter of a column: the comparison and the value.
    /// </summary>
    internal class LBOMSetFilterForm : Form
    {
        /// <summary>
        /// These keys are the values BuildFilter compares against. Their order must match the combo
        /// items, because FilterType indexes this array by SelectedIndex, and each key also forms
        /// part of its resource name.
        /// </summary>
        private static readonly string[] FilterTypes = { "contain", "nocontain", "equal", "notequal", "begins", "ends" };
        private readonly ComboBox cbFilterType;
        private readonly TextBox txtValue;

        public LBOMSetFilterForm(string pColumnName)
        {
            Text = LBOMResourceHelper.GetString("setfilterform_text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 110);

            Label lblColumn = new Label { Text = LBOMResourceHelper.GetString("setfilterform_columnnamelabel_text") + " " + pColumnName, Location = new Point(10, 10), AutoSize = true };
            cbFilterType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 35), Width = 120 };
            cbFilterType.Items.AddRange(FilterTypes.Select(x => LBOMResourceHelper.GetString("setfilterform_filtertypecombobox_" + x)).ToArray());
            // Starting at 0 means FilterType never indexes with -1; the default comparison is
            // "contain".
            cbFilterType.SelectedIndex = 0;
            txtValue = new TextBox { Location = new Point(140, 35), Width = 150 };
            // Each button's DialogResult closes the dialog and supplies the value that
            // ShowFilterForm checks.
            Button btnOk = new Button { Text = LBOMResourceHelper.GetString("setfilterform_okbutton_text"), DialogResult = DialogResult.OK, Location = new Point(134, 75) };
            Button btnCancel = new Button { Text = LBOMResourceHelper.GetString("setfilterform_cancelbutton_text"), DialogResult = DialogResult.Cancel, Location = new Point(215, 75) };
            Controls.AddRange(new Control[] { lblColumn, cbFilterType, txtValue, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Focus starts in the value box, so the user can type right away and press Enter to
            // accept through AcceptButton.
            ActiveControl = txtValue;
        }

        public string FilterType
        {
            get { return FilterTypes[cbFilterType.SelectedIndex]; }
        }

        public string FilterValue
        {
            get { return txtValue.Text; }
        }
    }
}
