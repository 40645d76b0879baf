using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// On-screen text entry for a text box or combo box. It starts with the control's text; OK
    /// writes the edited text back into the control and closes with DialogResult OK, Cancel leaves
    /// the control as it was. The caller shows it with ShowDialog.
    /// </summary>
    public partial class Keyboard : Form
    {
        /// <summary>
        /// Character keys, one string per row, ten to a row.
        /// </summary>
        private static readonly string[] ROWS = { "1234567890", "qwertyuiop", "asdfghjkl-", "zxcvbnm,._" };

        private Control target;
        private bool shift = false;

        public Keyboard(Control aTarget, string aTitle)
        {
            InitializeComponent();
            target = aTarget;
            lblTitle.Text = aTitle;
            txtEntry.Text = aTarget.Text;

            for (int lRow = 0; lRow < ROWS.Length; lRow++)
            {
                for (int lColumn = 0; lColumn < ROWS[lRow].Length; lColumn++)
                {
                    Button lKey = new Button();
                    lKey.BackColor = btnSpace.BackColor;
                    lKey.Font = btnSpace.Font;
                    lKey.Location = new Point(15 + lColumn * 70, 110 + lRow * 66);
                    lKey.Name = "btnKey" + ROWS[lRow][lColumn];
                    lKey.Size = new Size(64, 58);
                    lKey.Text = ROWS[lRow][lColumn].ToString();
                    lKey.UseVisualStyleBackColor = false;
                    lKey.Click += new EventHandler(this.btnKey_Click);
                    this.Controls.Add(lKey);
                }
            }
        }

        /// <summary>
        /// Appends the key's text, so Shift only needs to relabel the keys.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            txtEntry.AppendText(((Button)sender).Text);
        }

        private void btnSpace_Click(object sender, EventArgs e)
        {
            txtEntry.AppendText(" ");
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (txtEntry.Text.Length > 0)
            {
                txtEntry.Text = txtEntry.Text.Substring(0, txtEntry.Text.Length - 1);
            }
        }

        /// <summary>
        /// Shift stays on until pressed again and switches the letter keys between lower and upper
        /// case.
        /// </summary>
        private void btnShift_Click(object sender, EventArgs e)
        {
            shift = !shift;
            btnShift.BackColor = shift ? Color.FromArgb(57, 78, 114) : btnSpace.BackColor;
            btnShift.ForeColor = shift ? Color.White : btnSpace.ForeColor;
            foreach (Control lControl in this.Controls)
            {
                if (lControl.Name.StartsWith("btnKey"))
                {
                    lControl.Text = shift ? lControl.Text.ToUpper() : lControl.Text.ToLower();
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            target.Text = txtEntry.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
