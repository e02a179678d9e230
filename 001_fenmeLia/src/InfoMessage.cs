using System.Windows.Forms;

namespace fenmeLia
{
    /// <summary>
    /// The AccountSummary form's messages to the user, through the notification window: a plain
    /// notice, or a question whose answer is returned.
    /// </summary>
    public static class InfoMessage
    {
        public static DialogResult Show(string message, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            var icon = buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question;
            return NotificationScreen.Instance.ShowScreen(message, icon, buttons);
        }
    }
}
