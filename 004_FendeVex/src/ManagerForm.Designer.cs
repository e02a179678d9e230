namespace FendeVex
{
    partial class ManagerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerForm));
            this.btnKaydet = new System.Windows.Forms.Button();
            this.pnlMainBottom = new System.Windows.Forms.Panel();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.chkLogError = new System.Windows.Forms.CheckBox();
            this.chkLogTrace = new System.Windows.Forms.CheckBox();
            this.chkLogInfo = new System.Windows.Forms.CheckBox();
            this.pnlMainTop_Client = new System.Windows.Forms.Panel();
            this.grpServices = new System.Windows.Forms.GroupBox();
            this.grdServices = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblProcessFileName = new System.Windows.Forms.Label();
            this.txtProcessFileName = new System.Windows.Forms.TextBox();
            this.chkIsProcess = new System.Windows.Forms.CheckBox();
            this.lblFrequencyType = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.lblHealthService = new System.Windows.Forms.Label();
            this.txtMachineName = new System.Windows.Forms.TextBox();
            this.txtHealthServiceAddress = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.chkCheckStopped = new System.Windows.Forms.CheckBox();
            this.nmFrequency = new System.Windows.Forms.NumericUpDown();
            this.cbFrequencyType = new System.Windows.Forms.ComboBox();
            this.chkHealthService = new System.Windows.Forms.CheckBox();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.pnlMainTop = new System.Windows.Forms.Panel();
            this.pnlMainTop_Top = new System.Windows.Forms.Panel();
            this.grpHealthCheckService = new System.Windows.Forms.GroupBox();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnRunStop = new System.Windows.Forms.Button();
            this.lblServiceStatusCaption = new System.Windows.Forms.Label();
            this.pnlMainBottom.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.pnlMainTop_Client.SuspendLayout();
            this.grpServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrequency)).BeginInit();
            this.pnlMainTop.SuspendLayout();
            this.pnlMainTop_Top.SuspendLayout();
            this.grpHealthCheckService.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnKaydet
            // 
            this.btnKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKaydet.Location = new System.Drawing.Point(1029, 58);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(75, 23);
            this.btnKaydet.TabIndex = 0;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // pnlMainBottom
            // 
            this.pnlMainBottom.Controls.Add(this.grpLog);
            this.pnlMainBottom.Controls.Add(this.btnKaydet);
            this.pnlMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMainBottom.Location = new System.Drawing.Point(0, 562);
            this.pnlMainBottom.Name = "pnlMainBottom";
            this.pnlMainBottom.Size = new System.Drawing.Size(1116, 93);
            this.pnlMainBottom.TabIndex = 4;
            // 
            // grpLog
            // 
            this.grpLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLog.Controls.Add(this.chkLogError);
            this.grpLog.Controls.Add(this.chkLogTrace);
            this.grpLog.Controls.Add(this.chkLogInfo);
            this.grpLog.Location = new System.Drawing.Point(5, 6);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(1106, 46);
            this.grpLog.TabIndex = 7;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "Log Seçenekleri";
            // 
            // chkLogError
            // 
            this.chkLogError.AutoSize = true;
            this.chkLogError.Location = new System.Drawing.Point(21, 19);
            this.chkLogError.Name = "chkLogError";
            this.chkLogError.Size = new System.Drawing.Size(146, 17);
            this.chkLogError.TabIndex = 4;
            this.chkLogError.Text = "Error Tipli Loglar Tutulsun";
            this.chkLogError.UseVisualStyleBackColor = true;
            // 
            // chkLogTrace
            // 
            this.chkLogTrace.AutoSize = true;
            this.chkLogTrace.Location = new System.Drawing.Point(398, 19);
            this.chkLogTrace.Name = "chkLogTrace";
            this.chkLogTrace.Size = new System.Drawing.Size(152, 17);
            this.chkLogTrace.TabIndex = 6;
            this.chkLogTrace.Text = "Trace Tipli Loglar Tutulsun";
            this.chkLogTrace.UseVisualStyleBackColor = true;
            // 
            // chkLogInfo
            // 
            this.chkLogInfo.AutoSize = true;
            this.chkLogInfo.Location = new System.Drawing.Point(216, 19);
            this.chkLogInfo.Name = "chkLogInfo";
            this.chkLogInfo.Size = new System.Drawing.Size(142, 17);
            this.chkLogInfo.TabIndex = 5;
            this.chkLogInfo.Text = "Info Tipli Loglar Tutulsun";
            this.chkLogInfo.UseVisualStyleBackColor = true;
            // 
            // pnlMainTop_Client
            // 
            this.pnlMainTop_Client.Controls.Add(this.grpServices);
            this.pnlMainTop_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainTop_Client.Location = new System.Drawing.Point(0, 98);
            this.pnlMainTop_Client.Name = "pnlMainTop_Client";
            this.pnlMainTop_Client.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMainTop_Client.Size = new System.Drawing.Size(1116, 464);
            this.pnlMainTop_Client.TabIndex = 5;
            // 
            // grpServices
            // 
            this.grpServices.Controls.Add(this.grdServices);
            this.grpServices.Controls.Add(this.pnlTop);
            this.grpServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpServices.Location = new System.Drawing.Point(5, 5);
            this.grpServices.Name = "grpServices";
            this.grpServices.Size = new System.Drawing.Size(1106, 454);
            this.grpServices.TabIndex = 18;
            this.grpServices.TabStop = false;
            this.grpServices.Text = "HealthCheck Yapılacak Servisler";
            // 
            // grdServices
            // 
            this.grdServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdServices.Location = new System.Drawing.Point(3, 304);
            this.grdServices.Name = "grdServices";
            this.grdServices.Size = new System.Drawing.Size(1100, 147);
            this.grdServices.TabIndex = 20;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblProcessFileName);
            this.pnlTop.Controls.Add(this.txtProcessFileName);
            this.pnlTop.Controls.Add(this.chkIsProcess);
            this.pnlTop.Controls.Add(this.lblFrequencyType);
            this.pnlTop.Controls.Add(this.lblServiceName);
            this.pnlTop.Controls.Add(this.lblFrequency);
            this.pnlTop.Controls.Add(this.lblHealthService);
            this.pnlTop.Controls.Add(this.txtMachineName);
            this.pnlTop.Controls.Add(this.txtHealthServiceAddress);
            this.pnlTop.Controls.Add(this.chkActive);
            this.pnlTop.Controls.Add(this.lblMachineName);
            this.pnlTop.Controls.Add(this.dtpStartDate);
            this.pnlTop.Controls.Add(this.lblStartDate);
            this.pnlTop.Controls.Add(this.chkCheckStopped);
            this.pnlTop.Controls.Add(this.nmFrequency);
            this.pnlTop.Controls.Add(this.cbFrequencyType);
            this.pnlTop.Controls.Add(this.chkHealthService);
            this.pnlTop.Controls.Add(this.dtpStartTime);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(3, 16);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1100, 288);
            this.pnlTop.TabIndex = 19;
            // 
            // lblProcessFileName
            // 
            this.lblProcessFileName.AutoSize = true;
            this.lblProcessFileName.Location = new System.Drawing.Point(18, 254);
            this.lblProcessFileName.Name = "lblProcessFileName";
            this.lblProcessFileName.Size = new System.Drawing.Size(70, 13);
            this.lblProcessFileName.TabIndex = 19;
            this.lblProcessFileName.Text = "Process Path";
            // 
            // txtProcessFileName
            // 
            this.txtProcessFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProcessFileName.Location = new System.Drawing.Point(164, 251);
            this.txtProcessFileName.Name = "txtProcessFileName";
            this.txtProcessFileName.Size = new System.Drawing.Size(931, 20);
            this.txtProcessFileName.TabIndex = 20;
            // 
            // chkIsProcess
            // 
            this.chkIsProcess.AutoSize = true;
            this.chkIsProcess.Location = new System.Drawing.Point(21, 228);
            this.chkIsProcess.Name = "chkIsProcess";
            this.chkIsProcess.Size = new System.Drawing.Size(167, 17);
            this.chkIsProcess.TabIndex = 18;
            this.chkIsProcess.Text = "Process Olarak Çalışan Servis";
            this.chkIsProcess.UseVisualStyleBackColor = true;
            // 
            // lblFrequencyType
            // 
            this.lblFrequencyType.AutoSize = true;
            this.lblFrequencyType.Location = new System.Drawing.Point(18, 134);
            this.lblFrequencyType.Name = "lblFrequencyType";
            this.lblFrequencyType.Size = new System.Drawing.Size(112, 13);
            this.lblFrequencyType.TabIndex = 8;
            this.lblFrequencyType.Text = "Kontrol Sıklık Periyodu";
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblServiceName.Location = new System.Drawing.Point(22, 10);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(95, 17);
            this.lblServiceName.TabIndex = 5;
            this.lblServiceName.Text = "Service İsmi";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(18, 108);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(70, 13);
            this.lblFrequency.TabIndex = 7;
            this.lblFrequency.Text = "Kontrol Sıklığı";
            // 
            // lblHealthService
            // 
            this.lblHealthService.AutoSize = true;
            this.lblHealthService.Location = new System.Drawing.Point(18, 205);
            this.lblHealthService.Name = "lblHealthService";
            this.lblHealthService.Size = new System.Drawing.Size(130, 13);
            this.lblHealthService.TabIndex = 9;
            this.lblHealthService.Text = "HealthCheck Adresi (Http)";
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(164, 57);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(177, 20);
            this.txtMachineName.TabIndex = 17;
            // 
            // txtHealthServiceAddress
            // 
            this.txtHealthServiceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHealthServiceAddress.Location = new System.Drawing.Point(164, 202);
            this.txtHealthServiceAddress.Name = "txtHealthServiceAddress";
            this.txtHealthServiceAddress.Size = new System.Drawing.Size(931, 20);
            this.txtHealthServiceAddress.TabIndex = 11;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(21, 38);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Aktif";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // lblMachineName
            // 
            this.lblMachineName.AutoSize = true;
            this.lblMachineName.Location = new System.Drawing.Point(18, 60);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(63, 13);
            this.lblMachineName.TabIndex = 16;
            this.lblMachineName.Text = "Makina İsmi";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(164, 81);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(104, 20);
            this.dtpStartDate.TabIndex = 12;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(18, 85);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(118, 13);
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "Kontrol Başlangıç Tarihi";
            // 
            // chkCheckStopped
            // 
            this.chkCheckStopped.AutoSize = true;
            this.chkCheckStopped.Location = new System.Drawing.Point(21, 155);
            this.chkCheckStopped.Name = "chkCheckStopped";
            this.chkCheckStopped.Size = new System.Drawing.Size(206, 17);
            this.chkCheckStopped.TabIndex = 1;
            this.chkCheckStopped.Text = "Servis Çalışmıyorsa Yeniden Başlatılsın";
            this.chkCheckStopped.UseVisualStyleBackColor = true;
            // 
            // nmFrequency
            // 
            this.nmFrequency.Location = new System.Drawing.Point(164, 106);
            this.nmFrequency.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nmFrequency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmFrequency.Name = "nmFrequency";
            this.nmFrequency.Size = new System.Drawing.Size(104, 20);
            this.nmFrequency.TabIndex = 15;
            this.nmFrequency.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbFrequencyType
            // 
            this.cbFrequencyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrequencyType.FormattingEnabled = true;
            this.cbFrequencyType.Location = new System.Drawing.Point(164, 131);
            this.cbFrequencyType.Name = "cbFrequencyType";
            this.cbFrequencyType.Size = new System.Drawing.Size(104, 21);
            this.cbFrequencyType.TabIndex = 13;
            // 
            // chkHealthService
            // 
            this.chkHealthService.AutoSize = true;
            this.chkHealthService.Location = new System.Drawing.Point(21, 179);
            this.chkHealthService.Name = "chkHealthService";
            this.chkHealthService.Size = new System.Drawing.Size(270, 17);
            this.chkHealthService.TabIndex = 3;
            this.chkHealthService.Text = "Servis HealthCheck\'i Başarısızsa Yeniden Başlatılsın";
            this.chkHealthService.UseVisualStyleBackColor = true;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.Location = new System.Drawing.Point(274, 81);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(67, 20);
            this.dtpStartTime.TabIndex = 14;
            // 
            // pnlMainTop
            // 
            this.pnlMainTop.Controls.Add(this.pnlMainTop_Client);
            this.pnlMainTop.Controls.Add(this.pnlMainTop_Top);
            this.pnlMainTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainTop.Location = new System.Drawing.Point(0, 0);
            this.pnlMainTop.Name = "pnlMainTop";
            this.pnlMainTop.Size = new System.Drawing.Size(1116, 562);
            this.pnlMainTop.TabIndex = 9;
            // 
            // pnlMainTop_Top
            // 
            this.pnlMainTop_Top.Controls.Add(this.grpHealthCheckService);
            this.pnlMainTop_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMainTop_Top.Location = new System.Drawing.Point(0, 0);
            this.pnlMainTop_Top.Name = "pnlMainTop_Top";
            this.pnlMainTop_Top.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMainTop_Top.Size = new System.Drawing.Size(1116, 98);
            this.pnlMainTop_Top.TabIndex = 0;
            // 
            // grpHealthCheckService
            // 
            this.grpHealthCheckService.Controls.Add(this.lblServiceStatus);
            this.grpHealthCheckService.Controls.Add(this.btnRefresh);
            this.grpHealthCheckService.Controls.Add(this.btnRunStop);
            this.grpHealthCheckService.Controls.Add(this.lblServiceStatusCaption);
            this.grpHealthCheckService.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpHealthCheckService.Location = new System.Drawing.Point(5, 5);
            this.grpHealthCheckService.Name = "grpHealthCheckService";
            this.grpHealthCheckService.Size = new System.Drawing.Size(1106, 85);
            this.grpHealthCheckService.TabIndex = 0;
            this.grpHealthCheckService.TabStop = false;
            this.grpHealthCheckService.Text = "HealthCheck Servisi";
            // 
            // lblServiceStatus
            // 
            this.lblServiceStatus.AutoSize = true;
            this.lblServiceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblServiceStatus.Location = new System.Drawing.Point(154, 25);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(123, 17);
            this.lblServiceStatus.TabIndex = 9;
            this.lblServiceStatus.Text = "Service Durumu";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(28, 52);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(162, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Servis Durumunu Güncelle";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRunStop
            // 
            this.btnRunStop.Location = new System.Drawing.Point(202, 52);
            this.btnRunStop.Name = "btnRunStop";
            this.btnRunStop.Size = new System.Drawing.Size(75, 23);
            this.btnRunStop.TabIndex = 7;
            this.btnRunStop.Text = "Durdur";
            this.btnRunStop.UseVisualStyleBackColor = true;
            this.btnRunStop.Click += new System.EventHandler(this.btnRunStop_Click);
            // 
            // lblServiceStatusCaption
            // 
            this.lblServiceStatusCaption.AutoSize = true;
            this.lblServiceStatusCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblServiceStatusCaption.Location = new System.Drawing.Point(25, 25);
            this.lblServiceStatusCaption.Name = "lblServiceStatusCaption";
            this.lblServiceStatusCaption.Size = new System.Drawing.Size(138, 17);
            this.lblServiceStatusCaption.TabIndex = 6;
            this.lblServiceStatusCaption.Text = "Service Durumu : ";
            // 
            // ManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 655);
            this.Controls.Add(this.pnlMainTop);
            this.Controls.Add(this.pnlMainBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ManagerForm";
            this.Text = "Dorlevel Services HealthChecker Manager";
            this.Load += new System.EventHandler(this.ManagerForm_Load);
            this.pnlMainBottom.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.pnlMainTop_Client.ResumeLayout(false);
            this.grpServices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdServices)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmFrequency)).EndInit();
            this.pnlMainTop.ResumeLayout(false);
            this.pnlMainTop_Top.ResumeLayout(false);
            this.grpHealthCheckService.ResumeLayout(false);
            this.grpHealthCheckService.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Panel pnlMainBottom;
        private System.Windows.Forms.CheckBox chkLogTrace;
        private System.Windows.Forms.CheckBox chkLogInfo;
        private System.Windows.Forms.CheckBox chkLogError;
        private System.Windows.Forms.Panel pnlMainTop_Client;
        private System.Windows.Forms.NumericUpDown nmFrequency;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.ComboBox cbFrequencyType;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.TextBox txtHealthServiceAddress;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.CheckBox chkHealthService;
        private System.Windows.Forms.CheckBox chkCheckStopped;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.TextBox txtMachineName;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.GroupBox grpServices;
        private System.Windows.Forms.DataGridView grdServices;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblFrequencyType;
        private System.Windows.Forms.Label lblHealthService;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Panel pnlMainTop;
        private System.Windows.Forms.Panel pnlMainTop_Top;
        private System.Windows.Forms.GroupBox grpHealthCheckService;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnRunStop;
        private System.Windows.Forms.Label lblServiceStatusCaption;
        private System.Windows.Forms.Label lblServiceStatus;
        private System.Windows.Forms.CheckBox chkIsProcess;
        private System.Windows.Forms.Label lblProcessFileName;
        private System.Windows.Forms.TextBox txtProcessFileName;


    }
}
