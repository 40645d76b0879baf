/*
 * Shows the current measurement's longitude, latitude and location tags, and writes edits back to
 * Program.CurrentMeasurement. AttachMeasurementTab loads the stored values when the measurement is
 * on disk and starts a one-second timer. While the camera is started, each tick copies the live
 * coordinates into any box that does not have the focus. A coordinate box drops its degree sign on
 * Enter. On Leave it is first reformatted to six decimals, then saved without the sign, because
 * the shared Leave handler is wired before the box's own one.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.UserControls;
using RENTELIO.CI110.App.UserControls.SharedControls;
using RENTELIO.CI110.App.Utils;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// Location UI tab.
    /// </summary>
    public partial class Location : UserControl
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public Location()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void refreshValues_Tick(object sender, EventArgs e)
        {
            System.Console.WriteLine("refreshValues_Tick");
            // Nothing is refreshed unless the camera is started, and a measurement that is already
            // on disk keeps its stored coordinates.
            if (Camera.State == Camera.CameraState.Started)
            {
                if (!Program.CurrentMeasurement.OnDisk)
                {
                    double number = 0.0;
                    // Parsing uses the current culture. If parsing fails, the box keeps its
                    // previous text. For example "12.3456789°" is shown as "12.345679°". A box
                    // that has the focus is being edited and keeps the user's text until Leave.
                    if (!this.txtLatitudeValue.Focused && Double.TryParse(Program.CurrentMeasurement.Latitude.Replace("°", ""), out number))
                    {
                        this.txtLatitudeValue.Text = string.Format("{0:0.000000}", number) + "°";
                    }
                    if (!this.txtLongitudeValue.Focused && Double.TryParse(Program.CurrentMeasurement.Longitude.Replace("°", ""), out number))
                    {
                        this.txtLongitudeValue.Text = string.Format("{0:0.000000}", number) + "°";
                    }
                }

            }            
        }

        public void AttachMeasurementTab(PictureBoxEx aPictureBox)
        {
            // if in the library, initialize the textbox values with the stored value from disk
            if (Program.CurrentMeasurement.OnDisk)
            {
                double number = 0.0;
                if (Double.TryParse(Program.CurrentMeasurement.Latitude.Replace("°", ""), out number))
                {
                    this.txtLatitudeValue.Text = string.Format("{0:0.000000}", number) + "°";
                }
                if (Double.TryParse(Program.CurrentMeasurement.Longitude.Replace("°","" ), out number))
                {
                    this.txtLongitudeValue.Text = string.Format("{0:0.000000}", number) + "°";
                }
                this.txtTagsValue.Text = Program.CurrentMeasurement.LocationTags;
            }

            // Replaces the 10-second interval set in the designer, so the live coordinates refresh
            // every second.
            this.refreshValues.Interval = 1000;
            this.refreshValues.Enabled = true;
        }

        public void DetachMeasurementTab(PictureBoxEx aPictureBox)
        {
            // The timer is disabled only while the camera is started; in any other state it keeps
            // running, but each tick then does nothing because of its own camera check.
            if (Camera.State == Camera.CameraState.Started)
            {
                this.refreshValues.Enabled = false;
            }
        }

        private void txtTagsValue_Leave(object sender, EventArgs e)
        {
            Program.CurrentMeasurement.LocationTags = this.txtTagsValue.Text;
        }

        private void txtTagsValue_TextChanged(object sender, EventArgs e)
        {
            // Writing on every change as well as on Leave keeps LocationTags current even if the
            // box never loses the focus.
            Program.CurrentMeasurement.LocationTags = this.txtTagsValue.Text;
        }

        private void txtLatitudeValue_Leave(object sender, EventArgs e)
        {
            // Runs after txtCoordinateValue_Leave, so the text is already reformatted; for example
            // "12.3456789°" is stored as "12.345679".
            Program.CurrentMeasurement.Latitude = this.txtLatitudeValue.Text.Replace("°", "");
        }

        private void txtLongitudeValue_Leave(object sender, EventArgs e)
        {
            Program.CurrentMeasurement.Longitude = this.txtLongitudeValue.Text.Replace("°", "");
        }

        private void btnLongitude_Click(object sender, EventArgs e)
        {
            TrackBarPlus tbLongitude = new TrackBarPlus();
            tbLongitude.Title = "Longitude";
            // Bounds the track bar to the longitude range; the latitude button uses -90 to 90
            // instead.
            tbLongitude.Minimum = -180;
            tbLongitude.Maximum = 180;
            tbLongitude.Value = txtLongitudeValue.Text.Replace("°", "").ToDouble();
            tbLongitude.ValueMask = TrackBarPlus.ValueMasks.LongitudeLatitude;
            Keypad result = new Keypad(tbLongitude);

            // The "##" part drops a leading zero, so 0.5 becomes ".500000°" and -0.25 becomes
            // "-.250000°", unlike the "0.000000" format used when the values are loaded.
            txtLongitudeValue.Text = tbLongitude.Value.ToString("##.000000") + "°";
            // Called directly so the measurement gets the new value at once, without waiting for
            // the box to lose the focus.
            txtLongitudeValue_Leave(sender, e);

        }

        private void btnTags_Click(object sender, EventArgs e)
        {
            Keyboard result = new Keyboard(txtTagsValue, "Tags");
            // ShowDialog blocks until the keyboard form closes; the keyboard is handed the tags
            // box itself rather than a copy of its text.
            result.ShowDialog(this);
        }

        private void btnLatitude_Click(object sender, EventArgs e)
        {
            TrackBarPlus tbLatitude = new TrackBarPlus();
            tbLatitude.Title = "Latitude";
            tbLatitude.Minimum = -90;
            tbLatitude.Maximum = 90;
            tbLatitude.Value = txtLatitudeValue.Text.Replace("°", "").ToDouble();
            tbLatitude.ValueMask = TrackBarPlus.ValueMasks.LongitudeLatitude;
            Keypad result = new Keypad(tbLatitude);
            // Same flow as the longitude button: read back the track bar value, format it and
            // store it through the Leave handler.
            txtLatitudeValue.Text = tbLatitude.Value.ToString("##.000000") + "°";
            txtLatitudeValue_Leave(sender, e);
        }

        private void txtLongitudeValue_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCoordinateValue_Leave(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            // Shared by both coordinate boxes and wired before their own Leave handlers, so the
            // text is normalized before it is saved.
            textbox.Text = textbox.Text.Replace("°", "").ToDouble().ToString("##.000000") + "°";
        }

        private void txtLongitudeValue_Enter(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            // Shared by both coordinate boxes; removing the degree sign leaves only digits to
            // edit, for example "12.345679°" becomes "12.345679".
            textbox.Text = textbox.Text.Replace("°", "");
        }

        #endregion
    }
}
