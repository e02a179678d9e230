/*
 * Edits the list of monitored service entries and the log flags held by ServiceParamManager.Self,
 * and starts or stops the Windows service named in _ServiceName. ManagerForm_Load must run first:
 * it sets ConfigFilePath, loads the parameters, binds the grid and the detail controls to the same
 * BindingSource, and only then formats the grid columns. Because the grid and the detail controls
 * share that source, selecting a grid row changes which entry the detail controls edit. Saving
 * stops the service if it is running, writes the file, then starts it again.
 */
using ElviRel.Helper;
using ElviRel.Managers;
using ElviRel.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;

namespace FendeVex
{
    public partial class ManagerForm : Form
    {
        /// <summary>
        /// Assigned only in ManagerForm_Load, under a DATA folder beside the executable, and read
        /// again by btnKaydet_Click when saving.
        /// </summary>
        private static string ConfigFilePath;
        /// <summary>
        /// Every ServiceController here is opened with this name, for status queries, start and
        /// stop.
        /// </summary>
        private string _ServiceName = "Dorlevel Services HealthChecker";
        /// <summary>
        /// Replaced with a new instance in ManagerForm_Load, so this first instance is never bound
        /// to anything.
        /// </summary>
        private BindingSource bsServices = new BindingSource();
        private BindingSource bsParams = new BindingSource();

        public ManagerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reaches columns by position 0 to 10, so it must run after the grid's DataSource is set
        /// and its columns generated. Reordering the entry's properties would change which column
        /// gets which header. Columns 3 and 10 are hidden.
        /// </summary>
        private void PrepareGrid()
        {
            this.grdServices.CellFormatting += new System
                    .Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdServices_CellFormatting);

            // Attach the KeyDown event-handling method to the 
            // DataGridView control.
            this.grdServices.KeyDown += new
                System.Windows.Forms.KeyEventHandler(this.grdServices_KeyDown);

            this.grdServices.ReadOnly = true;

            this.grdServices.Columns[0].Width = 50;
            this.grdServices.Columns[0].HeaderText = "Aktif";
            this.grdServices.Columns[1].Width = 110;
            this.grdServices.Columns[1].HeaderText = "Makine Adı";
            this.grdServices.Columns[2].Width = 175;
            this.grdServices.Columns[2].HeaderText = "Servis İsmi";
            this.grdServices.Columns[3].Visible = false;
            this.grdServices.Columns[4].Width = 100;
            this.grdServices.Columns[4].HeaderText = "Kontrol Sıklığı";
            this.grdServices.Columns[5].Width = 150;
            this.grdServices.Columns[5].HeaderText = "Kontrol Sıklık Periyodu";
            this.grdServices.Columns[6].Width = 120;
            this.grdServices.Columns[6].HeaderText = "Başlangıç Tarih";
            // Moves the start-date column to screen position 4, ahead of the frequency column,
            // while its index stays 6.
            grdServices.Columns[6].DisplayIndex = 4;
            this.grdServices.Columns[7].Width = 130;
            this.grdServices.Columns[7].HeaderText = "Çalışmıyorsa Başlatılsın";
            this.grdServices.Columns[8].Width = 185;
            this.grdServices.Columns[8].HeaderText = "HealthCheck Başarısızsa Başlatılsın";
            this.grdServices.Columns[9].Width = 185;
            this.grdServices.Columns[9].HeaderText = "Process Olarak Çalışan Servis";
            this.grdServices.Columns[10].Visible = false;
        }

        private void grdServices_CellFormatting(object sender, System
            .Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Column 5 holds a FrequencyType, which is shown as its text. If the cast fails, the
            // exception message is shown in the cell instead.
            if (e.ColumnIndex == 5)
            {
                try
                {
                    e.Value = (( FrequencyType)e.Value).FrequencyTypeToStr();
                }
                catch (Exception ex)
                {
                    e.Value = ex.Message;
                }
            }
        }

        /// <summary>
        /// Tab pressed in column 1 is consumed, and focus jumps to the first cell of the first row
        /// instead of moving to the next column.
        /// </summary>
        private void grdServices_KeyDown(object sender, System
            .Windows.Forms.KeyEventArgs e)
        {
            // Check for the tab key. 
            if (e.KeyCode == Keys.Tab && this.grdServices.CurrentCell
                .ColumnIndex == 1)
            {
                e.Handled = true;

                DataGridViewCell cell = this.grdServices.Rows[0].Cells[0];
                this.grdServices.CurrentCell = cell;
                this.grdServices.BeginEdit(true);
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // The status is read once. The service is restarted only if it was Running at this
            // moment, so a stopped service stays stopped after saving.
            var status = GetServiceStatus();

            if (status == ServiceControllerStatus.Running)
            {
                // The result of StopService is not checked, so the file is saved even if the stop
                // failed or timed out.
                StopService(_ServiceName);
            }
            ServiceParamManager.Self.Save(ConfigFilePath);

            if (status == ServiceControllerStatus.Running)
            {
                StartService(_ServiceName);
                CheckServiceStatus();
            }
        }

        private void ManagerForm_Load(object sender, EventArgs e)
        {
            this.Text = "Dorlevel Services HealthChecker Manager" + " (" + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion + ")";
            
            this.CheckServiceStatus();

            // The date picker and the time picker below are both bound to StartDate. One shows
            // only its date part and the other only its time, both in the current culture's short
            // patterns.
            dtpStartDate.Format = DateTimePickerFormat.Custom;
            dtpStartDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            dtpStartTime.Format = DateTimePickerFormat.Custom;
            dtpStartTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            ManagerForm.ConfigFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DATA", "sp.nshc");
            ServiceParamManager.Self.Load(ManagerForm.ConfigFilePath);

            grdServices.DataSource = ServiceParamManager.Self.Param.Services;

            bsServices = new BindingSource();
            bsServices.AllowNew = false;

            foreach (var service in ServiceParamManager.Self.Param.Services)
            {
                bsServices.Add(service);
            }

            grdServices.DataSource = bsServices;

            //Binding
            lblServiceName.DataBindings.Add("Text", bsServices, "ServiceName", false, DataSourceUpdateMode.OnPropertyChanged);
            chkActive.DataBindings.Add("Checked", bsServices, "Active", false, DataSourceUpdateMode.OnPropertyChanged);
            txtMachineName.DataBindings.Add("Text", bsServices, "MachineName", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpStartDate.DataBindings.Add("Value", bsServices, "StartDate", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpStartTime.DataBindings.Add("Value", bsServices, "StartDate", false, DataSourceUpdateMode.OnPropertyChanged);
            nmFrequency.DataBindings.Add("Value", bsServices, "CheckFrequency", false, DataSourceUpdateMode.OnPropertyChanged);
            // Builds one value and text pair for every FrequencyType member. SelectedValue is then
            // bound to CheckFrequencyType with formatting enabled.
            cbFrequencyType.DataSource = Enum.GetValues(typeof(FrequencyType)).Cast<FrequencyType>().Select(x => new DataItem { Value = x, Text = x.FrequencyTypeToStr() }).ToList();
            cbFrequencyType.ValueMember = "Value";
            cbFrequencyType.DisplayMember = "Text";
            cbFrequencyType.DataBindings.Add(new Binding("SelectedValue", bsServices, "CheckFrequencyType", true, DataSourceUpdateMode.OnPropertyChanged));
            chkCheckStopped.DataBindings.Add("Checked", bsServices, "CheckAndStartOnStopped", false, DataSourceUpdateMode.OnPropertyChanged);
            chkHealthService.DataBindings.Add("Checked", bsServices, "CheckAndStartOnHealthService", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHealthServiceAddress.DataBindings.Add("Text", bsServices, "HealthCheckUrl", false, DataSourceUpdateMode.OnPropertyChanged);
            chkIsProcess.DataBindings.Add("Checked", bsServices, "IsProcess", false, DataSourceUpdateMode.OnPropertyChanged);
            txtProcessFileName.DataBindings.Add("Text", bsServices, "ProcessFileName", false, DataSourceUpdateMode.OnPropertyChanged);


            // Placed after the DataSource assignment because PrepareGrid needs the generated
            // columns.
            this.PrepareGrid();

            this.bsParams = new BindingSource();
            // Wraps the single Param object so the three log checkboxes can bind to its flags.
            bsParams.Add(ServiceParamManager.Self.Param);

            chkLogError.DataBindings.Add("Checked", bsParams, "LogErrors", false, DataSourceUpdateMode.OnPropertyChanged);
            chkLogInfo.DataBindings.Add("Checked", bsParams, "LogInfo", false, DataSourceUpdateMode.OnPropertyChanged);
            chkLogTrace.DataBindings.Add("Checked", bsParams, "LogTrace", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private ServiceControllerStatus GetServiceStatus()
        {
            // The controller is disposed right after Status is read, so every call makes a fresh
            // query.
            using (ServiceController sc = new ServiceController(_ServiceName))
            {
                return sc.Status;
            }
        }

        private void CheckServiceStatus()
        {
            var status = GetServiceStatus();
            // Any status except Stopped, for example StartPending or Paused, labels the button
            // "Durdur", so the next click tries to stop the service.
            lblServiceStatus.Text = status.ToString();
            if (status != ServiceControllerStatus.Stopped)
            {
                btnRunStop.Text = "Durdur";
            }
            else
            {
                btnRunStop.Text = "Çalıştır";
            }

        }

        private bool StartService(string serviceName)
        {
            // 10000 ms is 10 seconds. If the service hasn't reached Running by then, WaitForStatus
            // throws, and the catch returns false.
            int TimeoutValue = 10000;

            using (ServiceController sc = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(TimeoutValue);

                sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
                return true;
            }
            catch 
            {
                return false;
            }
        }

        private bool StopService(string serviceName)
        {
            int TimeoutValue = 10000;

            using (ServiceController sc = new ServiceController(serviceName))
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(TimeoutValue);
                // When the service cannot be stopped, nothing is done and true is still returned.
                if (sc.CanStop)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnRunStop_Click(object sender, EventArgs e)
        {
            // The action is chosen from the button caption, so these literals must match the ones
            // written in CheckServiceStatus.
            if (((Button)sender).Text == "Durdur")
            {
                StopService(_ServiceName);
            }
            else
            {
                StartService(_ServiceName);
            }
            // Re-reads the real status, so the label and caption follow the service even when a
            // start or stop failed.
            CheckServiceStatus();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CheckServiceStatus();
        }
    }
}
