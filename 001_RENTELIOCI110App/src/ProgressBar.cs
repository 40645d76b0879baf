using System;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// Small progress window for long work on the UI thread: callers show it, move
    /// progressBarControl.Value on, pump messages with Application.DoEvents and close it. With
    /// aAllowAbort a Cancel button is offered and UserAborted tells the caller to stop.
    /// </summary>
    public partial class ProgressBar : Form
    {
        /// <summary>
        /// True once the window has been closed by any means other than Dispose: the Cancel button,
        /// or a caller's own Close, after which that caller no longer reads it.
        /// </summary>
        public bool UserAborted { get; private set; }

        /// <summary>
        /// aTitle becomes the window text and the line above the bar. For example, ("Sorting...",
        /// 100, 0, 90, false) shows a bar nine tenths full with no Cancel button.
        /// </summary>
        public ProgressBar(string aTitle, int aMaximum, int aMinimum, int aValue, bool aAllowAbort)
        {
            InitializeComponent();
            this.Text = aTitle;
            progressBarControl.Maximum = aMaximum;
            progressBarControl.Minimum = aMinimum;
            progressBarControl.Value = aValue;
            if (!aAllowAbort)
            {
                btnCancel.Visible = false;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, btnCancel.Top);
            }
        }

        /// <summary>
        /// Keeps the line above the bar equal to the window text, which callers change while
        /// working.
        /// </summary>
        private void ProgressBar_TextChanged(object sender, EventArgs e)
        {
            lblTitle.Text = this.Text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            UserAborted = true;
        }
    }
}
