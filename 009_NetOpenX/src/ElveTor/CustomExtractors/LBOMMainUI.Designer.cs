namespace ElveTor.CustomExtractors
{
  partial class LBOMMainUI
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LBOMMainUI));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.pnlMove = new System.Windows.Forms.Panel();
      this.twNodes = new System.Windows.Forms.TreeView();
      this.contextMenuStripRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mniChangeChildComponentStatus = new System.Windows.Forms.ToolStripMenuItem();
      this.mniExpandAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mniCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
      this.mniEditedStokKoduValues = new System.Windows.Forms.ToolStripMenuItem();
      this.MainUIImageList = new System.Windows.Forms.ImageList(this.components);
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.btnGetBOM = new System.Windows.Forms.Button();
      this.btnSettings = new System.Windows.Forms.Button();
      this.btnExtractBOM = new System.Windows.Forms.Button();
      this.tableLayoutPanel1.SuspendLayout();
      this.contextMenuStripRightClick.SuspendLayout();
      this.pnlBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.pnlMove, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.twNodes, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(376, 569);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // pnlMove
      // 
      this.pnlMove.AutoSize = true;
      this.pnlMove.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlMove.Enabled = false;
      this.pnlMove.Location = new System.Drawing.Point(3, 3);
      this.pnlMove.Name = "pnlMove";
      this.pnlMove.Size = new System.Drawing.Size(370, 0);
      this.pnlMove.TabIndex = 5;
      this.pnlMove.Click += new System.EventHandler(this.pnlMove_Click);
      // 
      // twNodes
      // 
      this.twNodes.ContextMenuStrip = this.contextMenuStripRightClick;
      this.twNodes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.twNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.twNodes.FullRowSelect = true;
      this.twNodes.HideSelection = false;
      this.twNodes.Location = new System.Drawing.Point(3, 9);
      this.twNodes.Name = "twNodes";
      this.twNodes.Size = new System.Drawing.Size(370, 557);
      this.twNodes.TabIndex = 2;
      this.twNodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.twNodes_MouseDown);
      this.twNodes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.twNodes_MouseUp);
      // 
      // contextMenuStripRightClick
      // 
      this.contextMenuStripRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniChangeChildComponentStatus,
            this.mniExpandAll,
            this.mniCollapseAll,
            this.mniEditedStokKoduValues});
      this.contextMenuStripRightClick.Name = "contextMenuStripRightClick";
      this.contextMenuStripRightClick.Size = new System.Drawing.Size(241, 92);
      // 
      // mniChangeChildComponentStatus
      // 
      this.mniChangeChildComponentStatus.Name = "mniChangeChildComponentStatus";
      this.mniChangeChildComponentStatus.Size = new System.Drawing.Size(240, 22);
      this.mniChangeChildComponentStatus.Text = "Altındaki Bileşenleri Gönderme";
      this.mniChangeChildComponentStatus.Click += new System.EventHandler(this.mniChangeChildComponentStatus_Click);
      // 
      // mniExpandAll
      // 
      this.mniExpandAll.Name = "mniExpandAll";
      this.mniExpandAll.Size = new System.Drawing.Size(240, 22);
      this.mniExpandAll.Text = "Tüm Kırılımları Aç";
      this.mniExpandAll.Click += new System.EventHandler(this.mniExpandAll_Click);
      // 
      // mniCollapseAll
      // 
      this.mniCollapseAll.Name = "mniCollapseAll";
      this.mniCollapseAll.Size = new System.Drawing.Size(240, 22);
      this.mniCollapseAll.Text = "Tüm Kırılımları Kapat";
      this.mniCollapseAll.Click += new System.EventHandler(this.mniCollapseAll_Click);
      // 
      // mniEditedStokKoduValues
      // 
      this.mniEditedStokKoduValues.Name = "mniEditedStokKoduValues";
      this.mniEditedStokKoduValues.Size = new System.Drawing.Size(240, 22);
      this.mniEditedStokKoduValues.Text = "Değiştirilmiş Stok Kodları Listesi";
      this.mniEditedStokKoduValues.Click += new System.EventHandler(this.mniEditedStokKoduValues_Click);
      // 
      // MainUIImageList
      // 
      this.MainUIImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainUIImageList.ImageStream")));
      this.MainUIImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.MainUIImageList.Images.SetKeyName(0, "assembly.GIF");
      this.MainUIImageList.Images.SetKeyName(1, "Part.GIF");
      this.MainUIImageList.Images.SetKeyName(2, "Part_gray.gif");
      this.MainUIImageList.Images.SetKeyName(3, "1007_16x16.png");
      this.MainUIImageList.Images.SetKeyName(4, "0189_16x16.png");
      this.MainUIImageList.Images.SetKeyName(5, "1018_16x16.png");
      // 
      // pnlBottom
      // 
      this.pnlBottom.Controls.Add(this.btnGetBOM);
      this.pnlBottom.Controls.Add(this.btnSettings);
      this.pnlBottom.Controls.Add(this.btnExtractBOM);
      this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location = new System.Drawing.Point(0, 539);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new System.Drawing.Size(376, 30);
      this.pnlBottom.TabIndex = 3;
      // 
      // btnGetBOM
      // 
      this.btnGetBOM.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnGetBOM.ImageIndex = 5;
      this.btnGetBOM.ImageList = this.MainUIImageList;
      this.btnGetBOM.Location = new System.Drawing.Point(3, 4);
      this.btnGetBOM.Name = "btnGetBOM";
      this.btnGetBOM.Size = new System.Drawing.Size(100, 24);
      this.btnGetBOM.TabIndex = 2;
      this.btnGetBOM.Text = "Reçete Getir";
      this.btnGetBOM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnGetBOM.UseVisualStyleBackColor = true;
      this.btnGetBOM.Click += new System.EventHandler(this.btnGetBOM_Click);
      // 
      // btnSettings
      // 
      this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSettings.ImageIndex = 4;
      this.btnSettings.ImageList = this.MainUIImageList;
      this.btnSettings.Location = new System.Drawing.Point(109, 4);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new System.Drawing.Size(70, 24);
      this.btnSettings.TabIndex = 1;
      this.btnSettings.Text = "Ayarlar";
      this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSettings.UseVisualStyleBackColor = true;
      this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
      // 
      // btnExtractBOM
      // 
      this.btnExtractBOM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExtractBOM.Enabled = false;
      this.btnExtractBOM.ImageIndex = 3;
      this.btnExtractBOM.ImageList = this.MainUIImageList;
      this.btnExtractBOM.Location = new System.Drawing.Point(303, 4);
      this.btnExtractBOM.Name = "btnExtractBOM";
      this.btnExtractBOM.Size = new System.Drawing.Size(70, 24);
      this.btnExtractBOM.TabIndex = 0;
      this.btnExtractBOM.Text = "Kaydet";
      this.btnExtractBOM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnExtractBOM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnExtractBOM.UseVisualStyleBackColor = true;
      this.btnExtractBOM.Click += new System.EventHandler(this.btnExtractBOM_Click);
      // 
      // LBOMMainUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlBottom);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "LBOMMainUI";
      this.Size = new System.Drawing.Size(376, 569);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.contextMenuStripRightClick.ResumeLayout(false);
      this.pnlBottom.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.ImageList MainUIImageList;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Button btnGetBOM;
    private System.Windows.Forms.Button btnSettings;
    private System.Windows.Forms.Button btnExtractBOM;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripRightClick;
    private System.Windows.Forms.ToolStripMenuItem mniChangeChildComponentStatus;
    private System.Windows.Forms.Panel pnlMove;
    private System.Windows.Forms.TreeView twNodes;
    private System.Windows.Forms.ToolStripMenuItem mniExpandAll;
    private System.Windows.Forms.ToolStripMenuItem mniCollapseAll;
    private System.Windows.Forms.ToolStripMenuItem mniEditedStokKoduValues;
  }
}
