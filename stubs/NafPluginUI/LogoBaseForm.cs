// Stand-in for the ERP desktop's plug-in UI library (NAF.Plugin.UI.LogoBaseForm): the base form of a
// plug-in window, a WinForms Form that shows its FormCaption in the title and in a caption strip
// above the client area.
using System.Drawing;
using System.Windows.Forms;

namespace NAF.Plugin.UI
{
    public class LogoBaseForm : Form
    {
        readonly Label _captionStrip;
        string _formCaption = string.Empty;

        public LogoBaseForm()
        {
            _captionStrip = new Label
            {
                Dock = DockStyle.Top,
                Height = 21,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 70, 127),
            };
            Controls.Add(_captionStrip);
            // With the 21-pixel strip the content starts 26 pixels down, where the designers place it.
            Padding = new Padding(5, 5, 5, 14);
        }

        /// <summary>The window's caption, shown in the title bar and the caption strip.</summary>
        public string FormCaption
        {
            get => _formCaption;
            set
            {
                _formCaption = value ?? string.Empty;
                Text = _formCaption;
                _captionStrip.Text = _formCaption;
            }
        }
    }
}
