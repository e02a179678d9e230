/*
 * Each call builds a fixed-size, topmost modal dialog with an icon, the message and a row of
 * buttons, then returns the DialogResult of the button pressed. The shared Instance holds no
 * state, so calls never see each other's windows. IconOf picks the picture, and ResultsOf picks
 * the buttons in the order they are laid out.
 */
using System.Drawing;
using System.Windows.Forms;

namespace fenmeLia
{
    /// <summary>
    /// A modal notice with an icon and the given buttons; returns the user's answer.
    /// </summary>
    public class NotificationScreen
    {
        public static readonly NotificationScreen Instance = new NotificationScreen();

        private NotificationScreen()
        {
        }

        public DialogResult ShowScreen(string message, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            using (var form = new Form())
            {
                form.Text = "fenmeLia";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(420, 150);
                form.TopMost = true;
                var picture = new PictureBox { Image = IconOf(icon).ToBitmap(), Location = new Point(12, 16), Size = new Size(32, 32) };
                var label = new Label { Text = message, Location = new Point(56, 12), Size = new Size(352, 90) };
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
                // The panel flows right to left, so the first result goes rightmost. For YesNo, No
                // is added first and sits on the right, with Yes to its left.
                foreach (var result in ResultsOf(buttons))
                {
                    // Only OK reaches the last branch. Giving each button a DialogResult makes a
                    // click close the dialog and become ShowDialog's return value.
                    var button = new Button { Text = result == DialogResult.Yes ? "Evet" : result == DialogResult.No ? "Hayır" : result == DialogResult.Cancel ? "İptal" : "Tamam", DialogResult = result };
                    panel.Controls.Add(button);
                }
                form.Controls.AddRange(new Control[] { picture, label, panel });
                // The last button added is the leftmost: Yes for YesNo and YesNoCancel, OK
                // otherwise. Enter then gives that result. ResultsOf never returns an empty array,
                // so the index is never -1.
                form.AcceptButton = (IButtonControl)panel.Controls[panel.Controls.Count - 1];
                // The using block disposes the form once ShowDialog returns. Closing it with the
                // title bar button returns Cancel.
                return form.ShowDialog();
            }
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                // Any other value, None included, shows the information icon.
                default: return SystemIcons.Information;
            }
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNo: return new[] { DialogResult.No, DialogResult.Yes };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.Cancel, DialogResult.OK };
                // OK and any other value, such as RetryCancel, get a single OK button.
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
