/*
 * Lets the user set three measurement inputs (leaf distribution, light above canopy and solar
 * zenith) with track bars or keypad buttons. Any ValueChanged of the three bars only enables
 * refreshValues. Its tick turns the timer off and copies all three bar values into
 * Program.CurrentMeasurement together, so the slow update does not run on every small change.
 * AttachMeasurementTab copies the values the other way, from the current measurement into the
 * bars.
 */
using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.UserControls;

namespace RENTELIO.CI110.App
{
    //------------------------------------------------------------
    //------------------------------------------------------------
    public partial class PARLAICalculation : UserControl
    {        
        //------------------------------------------------------------
        public PARLAICalculation()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------
        private void trkLegacyExposure_ValueChanged(object sender, EventArgs e)
        {
            
        }
        
        //Used to debounce changes to the tracker bar;
        //This should improve overall system performance because
        //the change updates are slow
        //------------------------------------------------------------
        private void refreshValues_Tick(object sender, EventArgs e)
        {
            refreshValues.Enabled = false;

            // All three values are written whichever bar changed. The designer sets no interval,
            // so the timer's default of 100 ms is the delay.
            Program.CurrentMeasurement.Chi = trkLeafDistribution.Value;
            Program.CurrentMeasurement.PARAboveCanopy = trkPARAboveCanopy.Value;
            Program.CurrentMeasurement.SolarZenith = trkSolarZenith.Value;
        }

        public void AttachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
        {
            // Call this after Program.CurrentMeasurement is replaced, so the bars show its values
            // and not those of the previous measurement.
            trkLeafDistribution.Value = Program.CurrentMeasurement.Chi;
            trkPARAboveCanopy.Value = Program.CurrentMeasurement.PARAboveCanopy;
            trkSolarZenith.Value = Program.CurrentMeasurement.SolarZenith;
        }
        
        //------------------------------------------------------------
        private void btnPARAbove_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkPARAboveCanopy);
        }

        //------------------------------------------------------------
        private void btnCHI_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkLeafDistribution);
        }

        private void btnSolarZenith_Click(object sender, EventArgs e)
        {
            Keypad.ShowKeypad(trkSolarZenith);
        }

        //------------------------------------------------------------
        private void trkPARAboveCanopy_ValueChanged(object sender, EventArgs e)
        {
            // All three bars share this handler, so it does not matter which one fired.
            refreshValues.Enabled = true;
        }

        //------------------------------------------------------------
        private void btnSolarZenith_Load(object sender, EventArgs e)
        {

        }
    }
}
