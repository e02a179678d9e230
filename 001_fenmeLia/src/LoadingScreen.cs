using System.Drawing;
using System.Windows.Forms;

namespace fenmeLia
{
    /// <summary>
    /// The "please wait" window shown while the plug-in talks to the cloud or the ERP. One
    /// instance; ShowScreen and HideScreen may be called again and again.
    /// </summary>
    public class LoadingScreen : Form
    {
        public static readonly LoadingScreen Instance = new LoadingScreen();
        private readonly Label _label;

        private LoadingScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(260, 70);
            _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(_label);
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Style = ProgressBarStyle.Marquee, Height = 14 });
        }

        /// <summary>
        /// Shows the window with message (a default text when null), above other windows unless
        /// topMost is false.
        /// </summary>
        public void ShowScreen(bool topMost = true, string message = null)
        {
            _label.Text = message ?? "Lütfen bekleyiniz...";
            TopMost = topMost;
            if (!Visible)
                Show();
            Refresh();
        }

        /// <summary>
        /// Hides the window; a successText is then shown to the user as a notice.
        /// </summary>
        public void HideScreen(string successText = null)
        {
            Hide();
            if (!string.IsNullOrEmpty(successText))
                NotificationScreen.Instance.ShowScreen(successText, MessageBoxIcon.Information, MessageBoxButtons.OK);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The one instance lives as long as the plug-in: closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
