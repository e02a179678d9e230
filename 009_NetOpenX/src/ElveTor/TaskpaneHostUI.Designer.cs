namespace ElveTor
{
    partial class TaskpaneHostUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbERPSelection_L = new System.Windows.Forms.Label();
            this.cbERPSelection = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 500);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(314, 465);
            this.panel3.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbERPSelection_L);
            this.panel2.Controls.Add(this.cbERPSelection);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(314, 35);
            this.panel2.TabIndex = 4;
            // 
            // cbERPSelection_L
            // 
            this.cbERPSelection_L.AutoSize = true;
            this.cbERPSelection_L.Location = new System.Drawing.Point(3, 9);
            this.cbERPSelection_L.Name = "cbERPSelection_L";
            this.cbERPSelection_L.Size = new System.Drawing.Size(119, 13);
            this.cbERPSelection_L.TabIndex = 5;
            this.cbERPSelection_L.Text = "Logo ERP Uygulamaları";
            // 
            // cbERPSelection
            // 
            this.cbERPSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbERPSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbERPSelection.FormattingEnabled = true;
            this.cbERPSelection.Location = new System.Drawing.Point(128, 6);
            this.cbERPSelection.Name = "cbERPSelection";
            this.cbERPSelection.Size = new System.Drawing.Size(183, 21);
            this.cbERPSelection.TabIndex = 4;
            this.cbERPSelection.SelectedIndexChanged += new System.EventHandler(this.cbERPSelection_SelectedIndexChanged);
            // 
            // TaskpaneHostUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TaskpaneHostUI";
            this.Size = new System.Drawing.Size(314, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label cbERPSelection_L;
        private System.Windows.Forms.ComboBox cbERPSelection;
        private System.Windows.Forms.Panel panel3;
    }
}
