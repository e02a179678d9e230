/*
 * Builds a clickable header label for an LBOMExpander and installs it as the expander's Header.
 * Clicking the label toggles the expander. When both images are supplied, the label shows an image
 * on its right and swaps it each time the expander raises StateChanged.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public static class ExpanderHelper
    {
     
        public static Label CreateLabelHeader(LBOMExpander expander, string text, Color backColor, Image collapsedImage = null, Image expandedImage = null, int height = 25,Font font = null)
        {
            Label headerLabel = new Label();
            headerLabel.Text = text;
            headerLabel.AutoSize = false;
            headerLabel.Height = height;
            if (font != null) headerLabel.Font = font;
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;

            // Images are used only when both are given. With one or none, the label stays
            // text-only and no StateChanged handler is attached.
            if (collapsedImage != null && expandedImage != null)
            {
                headerLabel.Image = collapsedImage;
                headerLabel.ImageAlign = ContentAlignment.MiddleRight;
            }


            headerLabel.BackColor = backColor;

            if (collapsedImage != null && expandedImage != null)
            {
                expander.StateChanged += (a, b) =>
                {
                    headerLabel.Image = expander.Expanded ? collapsedImage : expandedImage;
                };
            }

            headerLabel.Click += (a, b) =>
            {
                expander.Toggle();
            };

            expander.Header = headerLabel;
            return headerLabel;
        }

    }
}
