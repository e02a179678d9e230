// Stand-in for the CAD program's main window: the open documents (the chosen one is the active document),
// the graphics area (the model's picture) and the task pane on the right, where the add-in's page is shown.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.swpublished;

namespace CadHost
{
    public class CadWindow : Form
    {
        public readonly CadApplication App;
        readonly ISwAddin fAddin;
        readonly ComboBox fDocuments = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>Shows the model and connects the add-in (cookie 1); closing the window disconnects it.</summary>
        public CadWindow(CadApplication pApp, ISwAddin pAddin)
        {
            App = pApp;
            fAddin = pAddin;
            Text = "CadHost - " + pApp.ActiveDocument?.GetTitle();
            Size = new Size(1280, 860);

            var lPane = new Panel { Dock = DockStyle.Right, Width = 520 };
            lPane.Controls.Add(pApp.TaskPanes);
            var lGraphics = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            if (pApp.ImagePath != null && System.IO.File.Exists(pApp.ImagePath))
                lGraphics.Image = Image.FromFile(pApp.ImagePath);
            fDocuments.Items.AddRange(pApp.Documents.Select(d => d.GetTitle()).ToArray());
            fDocuments.SelectedItem = pApp.ActiveDocument?.GetTitle();
            fDocuments.SelectedIndexChanged += (s, e) =>
            {
                App.ActiveDocument = App.Find((string)fDocuments.SelectedItem);
                Text = "CadHost - " + App.ActiveDocument.GetTitle();
            };
            Controls.Add(lGraphics);
            Controls.Add(new Splitter { Dock = DockStyle.Right });
            Controls.Add(lPane);
            Controls.Add(fDocuments);

            fAddin.ConnectToSW(pApp, 1);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            fAddin.DisconnectFromSW();
            base.OnFormClosed(e);
        }
    }
}
