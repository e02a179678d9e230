/*
 * A picker dialog that shows a list of JSON objects in a sortable, filterable grid and returns the
 * code and name of the row the user double-clicks. The constructor builds the grid, then fills a
 * DataTable with either twelve or two columns, depending on pForYapKod, and binds it through a
 * BindingSource. Grid filter text is applied to the BindingSource, while sort text goes to the
 * table's DefaultView. A double-click copies the first two cells of the selected row into
 * SelectedKod and SelectedAdi and closes the form. If the form closes without a pick, the caller
 * reads empty strings.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Utils;
using ElveTor.Models;
using ElveTor.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace ElveTor.CustomExtractors.DorlevelBOM
{
    public class DorlevelBOMStokKoduRhb : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds cell 0 of the chosen row, which is the code column in both layouts.
        /// </summary>
        private string fSelectedKod;
        private string fSelectedAdi;
        private DataTable fDt;
        /// <summary>
        /// The grid is bound through this rather than to the table directly, so its Filter can
        /// narrow the visible rows.
        /// </summary>
        private BindingSource fBs;

        private System.ComponentModel.IContainer components = null;
        private LBOMDataGridView dataGridView1;


        public DorlevelBOMStokKoduRhb(List<JObject> pList, bool pForYapKod = false)
        {
            InitializeComponent();
            
            InitializeForm(pList, pForYapKod);
        }

        //Seçilen kod alanı
        public string SelectedKod
        {
            get { return fSelectedKod; }
            set { fSelectedKod = value; }
        }
        public string SelectedAdi
        {
            get { return fSelectedAdi; }
            set { fSelectedAdi = value; }
        }

        //Formu hazırla
        private void InitializeForm(List<JObject> pList, bool pForYapKod)
        {
            // Reset to "" so a caller checking SelectedKod after the dialog closes can tell that
            // nothing was picked.
            fSelectedKod = "";
            fSelectedAdi = "";


            fDt = new DataTable();
            fBs = new BindingSource();
            if (!pForYapKod)
                PrepareStokKoduGrid(pList);
            else
                PrepareYapKoduGrid(pList);
        }

        //Stok Kodları için formu hazırla
        private void PrepareStokKoduGrid(List<JObject> pList)
        {
            //Listeleslemede bu alan kullanılacakağı için doldur.
            DataColumn vColumnKey = fDt.Columns.Add("Stok Kodu", typeof(string));
            fDt.Columns.Add("Stok Adı", typeof(string));
            fDt.Columns.Add("Grup Kodu", typeof(string));
            fDt.Columns.Add("Kod 1", typeof(string));
            fDt.Columns.Add("Kod 2", typeof(string));
            fDt.Columns.Add("Kod 3", typeof(string));
            fDt.Columns.Add("Kod 4", typeof(string));
            fDt.Columns.Add("Kod 5", typeof(string));
            fDt.Columns.Add("Üretici Kodu", typeof(string));
            fDt.Columns.Add("Barkod 1", typeof(string));
            fDt.Columns.Add("Barkod 2", typeof(string));
            fDt.Columns.Add("Barkod 3", typeof(string));

            //Gelen sonuçlar tabloya eklenir
            foreach (JObject vObject in pList)
            {


                // Each listed key must exist on every object. GetValue returns null for a missing
                // key, so ToString throws and the constructor fails.
                string vStokKodu = vObject.GetValue("STOK_KODU").ToString();;
                string vStokAdi = vObject.GetValue("STOK_ADI").ToString();
                string vGrupKodu = vObject.GetValue("GRUP_KODU").ToString();
                string vKod1 = vObject.GetValue("KOD_1").ToString();
                string vKod2 = vObject.GetValue("KOD_2").ToString();
                string vKod3 = vObject.GetValue("KOD_3").ToString();
                string vKod4 = vObject.GetValue("KOD_4").ToString();
                string vKod5 = vObject.GetValue("KOD_5").ToString();
                string vUreticiKodu = vObject.GetValue("URETICI_KODU").ToString();
                string vBarkod1 = vObject.GetValue("BARKOD1").ToString();
                string vBarkod2 = vObject.GetValue("BARKOD2").ToString();
                string vBarkod3 = vObject.GetValue("BARKOD3").ToString();

                // Rows are added by position, so the value order must match the column order added
                // above.
                fDt.Rows.Add(new object[] { vStokKodu, vStokAdi, vGrupKodu,vKod1,vKod2,vKod3,vKod4,vKod5,vUreticiKodu,vBarkod1,vBarkod2,vBarkod3});


            }

            //Tablo gridde gösterime hazır
            fBs.DataSource = fDt;
            dataGridView1.DataSource = fBs;

            // Widths are set by index, which relies on the grid auto-generating its columns in
            // table order. Columns 2 to 11 share the 90-pixel width.
            dataGridView1.RowHeadersWidth = 24;
            int vWColumn = 90;
            dataGridView1.Columns[0].Width = 140;
            dataGridView1.Columns[1].Width = 180;
            dataGridView1.Columns[2].Width = vWColumn;
            dataGridView1.Columns[3].Width = vWColumn;
            dataGridView1.Columns[4].Width = vWColumn;
            dataGridView1.Columns[5].Width = vWColumn;
            dataGridView1.Columns[6].Width = vWColumn;
            dataGridView1.Columns[7].Width = vWColumn;
            dataGridView1.Columns[8].Width = vWColumn;
            dataGridView1.Columns[9].Width = vWColumn;
            dataGridView1.Columns[10].Width = vWColumn;
            dataGridView1.Columns[11].Width = vWColumn;
        }

        //Yap kodları için formu hazırla.
        private void PrepareYapKoduGrid(List<JObject> pList)
        {
            //Listeleslemede bu alan kullanılacakağı için doldur.
            DataColumn vColumnKey = fDt.Columns.Add("Yap. Kodu", typeof(string));
            fDt.Columns.Add("Yap Acik", typeof(string));

            //Gelen sonuçlar tabloya eklenir
            foreach (JObject vObject in pList)
            {


                // Both keys must exist on every object, for the same reason as in the
                // twelve-column layout.
                string vKod = vObject.GetValue("YAPKOD").ToString(); 
                string vKodAcik = vObject.GetValue("YAPACIK").ToString();

                fDt.Rows.Add(new object[] { vKod, vKodAcik});


            }

            //Tablo gridde gösterime hazır
            fBs.DataSource = fDt;
            dataGridView1.DataSource = fBs;


            dataGridView1.Columns[0].Width = 140;
            dataGridView1.Columns[1].Width = 180;
            // Narrows the form from its designer width of 994 to fit the two columns.
            this.Width = 400;
        }

        /// <summary>
        /// DoubleClick also fires on column headers. Hit-testing the current mouse position gives
        /// row index -1 there, which is skipped before selecting.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            //Datagridde satıra çift tıklayınca satırın değerlerini ata ve formu kapat
            DataGridView.HitTestInfo vHit = dataGridView1.HitTest(dataGridView1.PointToClient(Control.MousePosition).X, dataGridView1.PointToClient(Control.MousePosition).Y);
            if (vHit.RowIndex < 0)
                return;
            SelectStokKoduAndCloseForm();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Hücreye çift tıklayınca da değer alınmalı
            if (e?.RowIndex < 0)
                return;
            SelectStokKoduAndCloseForm();
        }

        private void dataGridView1_FilterStringChanged(object sender, EventArgs e)
        {
            // The grid's filter expression is passed to the BindingSource, which hides
            // non-matching rows.
            fBs.Filter = dataGridView1.FilterString;
        }

        private void dataGridView1_SortStringChanged(object sender, EventArgs e)
        {
            // Set on the table's view: the BindingSource of Mono cannot parse a bracketed column
            // name with a space ("[Stok Kodu] ASC").
            fDt.DefaultView.Sort = dataGridView1.SortString;
        }

        //Seçili stok kodunu ata ve formu kapat
        private void SelectStokKoduAndCloseForm()
        {
            // MultiSelect is false and selection is by full row, so at most one row is taken
            // before the break. With no selected row, nothing is stored and the form stays open.
            foreach (DataGridViewRow vRow in dataGridView1.SelectedRows)
            {
                fSelectedKod = vRow.Cells[0].Value.ToString();
                fSelectedAdi = vRow.Cells[1].Value.ToString();
                this.Close();
                break;
            }
        }








        #region Windows FormDesigner generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent along with any components
            // registered in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlevelBOMStokKoduRhb));
            this.dataGridView1 = new ElveTor.CustomControls.LBOMDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.DefaultCellBehavior = ElveTor.CustomControls.ADGVColumnHeaderCellBehavior.SortingFiltering;
            this.dataGridView1.DefaultDateTimeGrouping = ElveTor.CustomControls.ADGVFilterMenuDateTimeGrouping.Second;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(994, 473);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.SortStringChanged += new System.EventHandler(this.dataGridView1_SortStringChanged);
            this.dataGridView1.FilterStringChanged += new System.EventHandler(this.dataGridView1_FilterStringChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // DorlevelBOMStokKoduRhb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 473);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DorlevelBOMStokKoduRhb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stok Kodu Rehberi";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
