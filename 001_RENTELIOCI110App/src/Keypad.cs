using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// On-screen numeric entry for a TrackBarPlus. The constructor shows it modally; OK writes an
    /// entry within the slider's Minimum..Maximum into its Value and leaves DialogResult OK. An
    /// empty or out-of-range entry is refused: the range line turns red and the keypad stays open.
    /// Cancel leaves the slider as it was.
    /// </summary>
    public partial class Keypad : Form
    {
        /// <summary>
        /// Keys in reading order, three to a row.
        /// </summary>
        private const string KEYS = "789456123-0.";

        private TrackBarPlus trackBar;

        public Keypad(TrackBarPlus aTrackBar)
        {
            InitializeComponent();
            trackBar = aTrackBar;
            lblTitle.Text = aTrackBar.Title;
            lblRange.Text = "From " + aTrackBar.Minimum.ToString(CultureInfo.InvariantCulture) + " to " + aTrackBar.Maximum.ToString(CultureInfo.InvariantCulture);

            for (int i = 0; i < KEYS.Length; i++)
            {
                Button lKey = new Button();
                lKey.BackColor = btnBack.BackColor;
                lKey.Font = lblTitle.Font;
                lKey.Location = new Point(15 + (i % 3) * 100, 130 + (i / 3) * 70);
                lKey.Name = "btnKey" + KEYS[i];
                lKey.Size = btnBack.Size;
                lKey.Text = KEYS[i].ToString();
                lKey.UseVisualStyleBackColor = false;
                lKey.Click += new EventHandler(this.btnKey_Click);
                // A minus sign only where the range goes below zero, a decimal point only where
                // the slider shows decimals.
                if (KEYS[i] == '-')
                {
                    lKey.Enabled = aTrackBar.Minimum < 0;
                }
                else if (KEYS[i] == '.')
                {
                    lKey.Enabled = aTrackBar.ValueMask != TrackBarPlus.ValueMasks.Integer;
                }
                this.Controls.Add(lKey);
            }

            this.ShowDialog();
        }

        /// <summary>
        /// Shows the keypad for aTrackBar and returns how it was closed.
        /// </summary>
        public static DialogResult ShowKeypad(TrackBarPlus aTrackBar)
        {
            using (Keypad lKeypad = new Keypad(aTrackBar))
            {
                return lKeypad.DialogResult;
            }
        }

        /// <summary>
        /// Digits and the point are appended; the minus key switches the sign.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            string lKey = ((Button)sender).Text;
            if (lKey == "-")
            {
                txtValue.Text = txtValue.Text.StartsWith("-") ? txtValue.Text.Substring(1) : "-" + txtValue.Text;
            }
            else if (lKey != "." || !txtValue.Text.Contains("."))
            {
                txtValue.Text += lKey;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (txtValue.Text.Length > 0)
            {
                txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double lValue;
            if (!double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out lValue)
                || lValue < trackBar.Minimum || lValue > trackBar.Maximum)
            {
                lblRange.ForeColor = Color.Red;
                return;
            }
            trackBar.Value = lValue;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
