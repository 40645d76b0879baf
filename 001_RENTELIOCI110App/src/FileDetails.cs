/*
 * Shows the current record's folder and file name, and renames the record file when the user edits
 * the name. AttachMeasurementTab fills the link with the directory part and the text box with the
 * file part of Program.CurrentFileName. A new name is applied by txtFileName_Leave, reached either
 * when focus leaves the text box or after OK on the on-screen keyboard. That handler joins the
 * typed text onto Settings.Default.OutputFolder, moves the file there if it exists, and then
 * updates Program.CurrentFileName and the link.
 */
using System;
using System.Windows.Forms;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.UserControls;
using System.IO;

namespace RENTELIO.CI110.App
{
    public partial class FileDetails : UserControl
    {        
        //------------------------------------------------------------
        public FileDetails()
        {
            InitializeComponent();
        }

        public void AttachMeasurementTab(UserControls.SharedControls.PictureBoxEx aPictureBox)
        {
            lnkFilePath.Text = Path.GetDirectoryName(Program.CurrentFileName);
            txtFileName.Text = Path.GetFileName(Program.CurrentFileName);
        }

        //------------------------------------------------------------
        private void btnFileName_Click(object sender, EventArgs e)
        {
            Keyboard keyboard = new Keyboard(txtFileName, "Record File Name");
            if (keyboard.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // The leave handler ignores its arguments, so nulls do no harm; calling it here
                // applies the keyboard's text at once instead of waiting for focus to leave the
                // box.
                txtFileName_Leave(null, null);
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void lnkFilePath_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link text holds only the directory of the current file, so the shell opens that
            // folder.
            System.Diagnostics.Process.Start(lnkFilePath.Text);
        }

        //------------------------------------------------------------
        private void txtFileName_Leave(object sender, EventArgs e)
        {
            bool error = false;
            string name = string.Empty;
            try
            {
                // For example, output folder C:\Out and text "plot1.ci110" give
                // C:\Out\plot1.ci110. An exception here sets error, which skips both the extension
                // question and the move.
                name = Path.Combine(Settings.Default.OutputFolder, txtFileName.Text);
            }
            catch (Exception ex)
            {
                error = true;
            }

            // The extension check is case-sensitive and skipped for an invalid name. Answering No
            // puts ".ci110" back on the name and in the text box.
            if (!error && !Path.GetExtension(name).Equals(".ci110")) 
            {
                if (MessageBox.Show("If you remove the ci110 extension this record will not be visible from " +
                                    "this software's browse records tab.  Are you sure you want to do this?", 
                                    "Plant Canopy Analysis System", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) 
                {
                    name = Path.ChangeExtension(name, ".ci110");
                    txtFileName.Text = Path.GetFileName(name);
                }
            }

            // The comparison ignores case, so changing only the letter case of the name moves
            // nothing.
            if (!error && !name.Equals(Program.CurrentFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                try
                {
                    // If nothing exists yet at the current name, only the stored name and the link
                    // change.
                    if (File.Exists(Program.CurrentFileName))
                    {
                        File.Move(Program.CurrentFileName, name);
                    }
                    // Reached only when the move succeeded or was not needed; a failing move, such
                    // as onto an existing file, sets error and keeps the old name.
                    Program.CurrentFileName = name;
                    lnkFilePath.Text = Path.GetDirectoryName(name);
                }
                catch (Exception ex)
                {
                    error = true;
                }
            }
            if (error)
            {
                if (MessageBox.Show("Invalid file name.  Files cannot contain the following characters, '', '/', '.', '?', ':', '<', '>', '|', '\"' and '*'.  " +
                                    @"Would you like to revert to the original file name?", "Plant Canopy Analysis System",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Yes restores the text from Program.CurrentFileName, which a failed attempt
                    // never changes; No returns focus so the user can correct the name.
                    txtFileName.Text = Path.GetFileName(Program.CurrentFileName);
                }
                else
                {
                    txtFileName.Focus();
                }
            }
        }
    }
}
