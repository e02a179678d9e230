using LogoBOMExtractor.Interfaces;
using System;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    /// <summary>
    /// A collapsible group of the settings screen: the header on top (ExpanderHelper makes it a
    /// label that toggles the group) and the content below it, shown only while expanded. The
    /// group takes its parent's width and the height of what it shows.
    /// </summary>
    public class LBOMExpander : Panel
    {
        private Control fHeader;
        private Control fContent;
        private bool fExpanded = true;
        private bool fResizing = false;

        public event EventHandler StateChanged;

        public TExpanderType ExpanderType { get; set; }

        public bool Expanded
        {
            get { return fExpanded; }
        }

        public Control Header
        {
            get { return fHeader; }
            set
            {
                if (fHeader != null)
                    Controls.Remove(fHeader);
                fHeader = value;
                if (fHeader != null)
                {
                    fHeader.Dock = DockStyle.None;
                    Controls.Add(fHeader);
                }
                ReSize();
            }
        }

        /// <summary>
        /// Setting the same control again changes nothing. The content's own size changes (an
        /// AutoSize panel that gets a new row) resize the group.
        /// </summary>
        public Control Content
        {
            get { return fContent; }
            set
            {
                if (fContent == value)
                    return;
                if (fContent != null)
                {
                    fContent.SizeChanged -= Content_SizeChanged;
                    Controls.Remove(fContent);
                }
                fContent = value;
                if (fContent != null)
                {
                    fContent.Dock = DockStyle.None;
                    fContent.Visible = fExpanded;
                    Controls.Add(fContent);
                    fContent.SizeChanged += Content_SizeChanged;
                }
                ReSize();
            }
        }

        public void Expand()
        {
            SetExpanded(true);
        }

        public void Collapse()
        {
            SetExpanded(false);
        }

        public void Toggle()
        {
            SetExpanded(!fExpanded);
        }

        private void SetExpanded(bool pExpanded)
        {
            fExpanded = pExpanded;
            if (fContent != null)
                fContent.Visible = fExpanded;
            ReSize();
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lays out the header and the content under it at the parent's client width less this
        /// group's margins.
        /// </summary>
        public void ReSize()
        {
            if (fResizing)
                return;
            fResizing = true;
            try
            {
                if (Parent != null && Parent.ClientSize.Width - Margin.Horizontal > 0)
                    Width = Parent.ClientSize.Width - Margin.Horizontal;
                int lTop = 0;
                if (fHeader != null)
                {
                    fHeader.SetBounds(0, 0, Width, fHeader.Height);
                    lTop = fHeader.Height;
                }
                if (fContent != null)
                {
                    fContent.SetBounds(0, lTop, Width, fContent.Height);
                    if (fExpanded)
                        lTop += fContent.Height;
                }
                Height = lTop;
            }
            finally
            {
                fResizing = false;
            }
        }

        private void Content_SizeChanged(object sender, EventArgs e)
        {
            ReSize();
        }
    }
}
