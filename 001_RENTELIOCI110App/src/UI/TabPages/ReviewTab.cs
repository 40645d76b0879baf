/*
 * Implements the record review screen: it lists saved measurement records, lets the user check
 * some of them, and opens, deletes, sorts or exports them. Setup runs loadDefaultData, which first
 * offers to convert records found in the older format and then fills the list through
 * loadReviewRecords from the shared ReviewRecords array. Each list row keeps in its Tag its index
 * into ReviewRecords, and the open and delete handlers use that index to find the file. A row is
 * checked when its text is "a"; UpdateButtonStates counts those rows and calls SetButtons to show
 * or hide Open, Delete and Export. The custom scroll bar works in steps of ten rows and is kept in
 * step with the list selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENTELIO.CI110.App.Utils;
using System.IO;
using System.Drawing;
using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.Devices;
using System.Runtime.InteropServices;
using System.Data;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// Hosts the search bar, the record list, the action buttons and the export overlays, all built
    /// in InitializeComponent.
    /// </summary>
    public class ReviewTab : UserControl
    {
        /// <summary>
        /// Shared array of the records found by the last load or search; starts empty and is
        /// replaced, not appended to, each time. Row Tags are indexes into whichever array was
        /// current when loadReviewRecords built the rows.
        /// </summary>
        public static DataUtil.ReviewRecord[] ReviewRecords = new DataUtil.ReviewRecord[0];

        /// <summary>
        /// Window message numbers for reading and writing a ListView's extended style, built as
        /// offsets from the ListView message base.
        /// </summary>
        public enum ListViewMessages
        {
            First = 0x1000,
            SetExtendedStyle = (First + 54),
            GetExtendedStyle = (First + 55),
        }

        /// <summary>
        /// Single-bit flags for the ListView extended style, so several can be combined with | and
        /// tested with &amp;.
        /// </summary>
        public enum ListViewExtendedStyles
        {
            GridLines = 0x00000001,
            SubItemImages = 0x00000002,
            CheckBoxes = 0x00000004,
            TrackSelect = 0x00000008,
            HeaderDragDrop = 0x00000010,
            FullRowSelect = 0x00000020,
            OneClickActivate = 0x00000040,
            TwoClickActivate = 0x00000080,
            FlatSB = 0x00000100,
            Regional = 0x00000200,
            InfoTip = 0x00000400,
            UnderlineHot = 0x00000800,
            UnderlineCold = 0x00001000,
            MultiWorkAreas = 0x00002000,
            LabelTip = 0x00004000,
            BorderSelect = 0x00008000,
            DoubleBuffer = 0x00010000,
            HideLabels = 0x00020000,
            SingleRow = 0x00040000,
            SnapToGrid = 0x00080000,
            SimpleSelect = 0x00100000,
        }

        /// <summary>
        /// Set once legacy records have been found and the user was prompted. A No answer leaves it
        /// true, so the question is not asked again while this control exists; the Yes path ends
        /// with it false.
        /// </summary>
        public bool AlreadyPromptedForOldRecords = false;

        /// <summary>
        /// When true, loadDefaultData reloads the list even if it already holds rows.
        /// </summary>
        public bool LoadDefaultData = false;

        public ReviewTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the loading panel and pumps messages so it paints before the blocking load, then
        /// hides it once the list is filled and focused.
        /// </summary>
        public void Setup()
        {
            pnlLoading.Visible = true;
            Application.DoEvents();
            loadDefaultData();
            lstRecords.Focus();
            pnlLoading.Visible = false;
            Application.DoEvents();
        }

        /// <summary>
        /// Win32 SendMessage, used here only to get and set the ListView extended style.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr handle, int messg, int wparam, int lparam);

        /// <summary>
        /// Reads the current extended style, ORs in the requested flags and writes it back, so bits
        /// that are already set stay set. Reading Handle creates the window handle if it does not
        /// exist yet.
        /// </summary>
        public static void SetExtendedStyle(Control control, ListViewExtendedStyles exStyle)
        {
            ListViewExtendedStyles styles;
            styles = (ListViewExtendedStyles)SendMessage(control.Handle, (int)ListViewMessages.GetExtendedStyle, 0, 0);
            styles |= exStyle;
            SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0, (int)styles);
        }

        /// <summary>
        /// Same read-modify-write as SetExtendedStyle, with DoubleBuffer and BorderSelect as the
        /// fixed flags.
        /// </summary>
        public static void EnableDoubleBuffer(Control control)
        {
            ListViewExtendedStyles styles;
            // read current style
            styles = (ListViewExtendedStyles)SendMessage(control.Handle, (int)ListViewMessages.GetExtendedStyle, 0, 0);
            // enable double buffer and border select
            styles |= ListViewExtendedStyles.DoubleBuffer | ListViewExtendedStyles.BorderSelect;
            // write new style
            SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0, (int)styles);
        }

        /// <summary>
        /// Clears the two flags while keeping every other bit set.
        /// </summary>
        public static void DisableDoubleBuffer(Control control)
        {
            ListViewExtendedStyles styles;
            // read current style
            styles = (ListViewExtendedStyles)SendMessage(control.Handle, (int)ListViewMessages.GetExtendedStyle, 0, 0);
            // disable double buffer and border select
            styles -= styles & ListViewExtendedStyles.DoubleBuffer;
            // Subtracting styles & flag removes the bit only when it is set; when it is clear the
            // AND gives 0 and nothing changes. For 0x18020 the two steps give 0x08020 and then
            // 0x00020.
            styles -= styles & ListViewExtendedStyles.BorderSelect;
            // write new style
            SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0, (int)styles);
        }

        /// <summary>
        /// Builds one row per entry of ReviewRecords and replaces the whole list with them. Column
        /// 0 holds the check mark text, and columns 1 to 4 hold date, location, tags and file name,
        /// which are the column numbers that Sort uses.
        /// </summary>
        private void loadReviewRecords()
        {
            List<ListViewItem> lviList = new List<ListViewItem>(ReviewRecords.Length);

            foreach (DataUtil.ReviewRecord rec in ReviewRecords)
            {
                ListViewItem lvi = new ListViewItem("");
                // The first column's text is drawn in Webdings; UpdateButtonStates and the click
                // handlers treat the text "a" as checked and "" as unchecked.
                lvi.Font = new Font("Webdings", 30F);
                lvi.ForeColor = SystemColors.Highlight;
                // Needed so that each sub-item keeps its own Calibri font and colour and does not
                // inherit the Webdings font from the item.
                lvi.UseItemStyleForSubItems = false;
                // Stores the record's position in ReviewRecords; btnOpen_Click and btnDelete_Click
                // cast this back to int to find the record after sorting has reordered the rows.
                lvi.Tag = Array.IndexOf(ReviewRecords, rec);



                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, rec.DateSaved.ToString("yy/MM/dd HH:mm:ss").ToLower(), Color.FromArgb(32,32,32), lvi.BackColor, new Font("Calibri", 22F)));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, rec.Location, Color.FromArgb(32, 32, 32), lvi.BackColor, new Font("Calibri", 22F)));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, rec.Tags, Color.FromArgb(32, 32, 32), lvi.BackColor, new Font("Calibri", 22F)));
                lvi.SubItems.Add(new ListViewItem.ListViewSubItem(lvi, rec.FileName, Color.FromArgb(32, 32, 32), lvi.BackColor, new Font("Calibri", 22F)));

                lviList.Add(lvi);
            }
            lstRecords.Items.Clear();
            // Clearing the sorter keeps the rows in ReviewRecords order and resets the sort
            // direction, so the next Sort call starts with Descending.
            lstRecords.ListViewItemSorter = null;

            lstRecords.Items.AddRange(lviList.ToArray());
            lstRecords.Select();
            lstRecords.Focus();

            // One scroll-bar step is ten rows. Integer division truncates toward zero: 25 rows
            // give (24)/10 = 2, and an empty list gives (-1)/10 = 0.
            vsbRecords.Maximum = (lstRecords.Items.Count - 1) / 10;

            vsbRecords.Minimum = 0;

            vsbRecords.Value = lstRecords.SelectedIndices.Count > 0 ? lstRecords.SelectedIndices[0] : 0;

            lstRecords.Select();
            lstRecords.Focus();
        }

        /// <summary>
        /// Looks for legacy records under the user's documents folder in "CI-110" and, if the user
        /// agrees, converts each one to a .ci110 file and moves its old files into a new backup
        /// folder.
        /// </summary>
        private void HandleOldRecords()
        {
            //need to handle legacy records first that belong to >= version 5 of the software. If these
            //records exist and if they have not yet been converted, automatically convert them but first make
            //a full backup of the old files under a folder.

            if (AlreadyPromptedForOldRecords)
                return;

            //actually load the records here as well.

            LegacyDataUtil.ReviewRecord[] oldRecords = new LegacyDataUtil.ReviewRecord[0];

            // Filters by the current search text and sets no record limit.
            oldRecords = LegacyDataUtil.GetReviewRecords(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CI-110"), lstSearchKeywords.Text, int.MaxValue);

            // With no legacy records the flag stays false, so the search runs again on every later
            // load.
            if (oldRecords.Length > 0)
            {
                //we found a bunch of records here that need to be converted into new records.

                AlreadyPromptedForOldRecords = true;

                if (MessageBox.Show(
                    "Records were found from the previous version of this software.  Would you like to automatically convert these records now?  Before conversion a full backup of these records would be made under a subfolder in your data folder.",
                    "CI-110 Plant Canopy Analysis System", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Every converted file is written to the folder of the first legacy record's
                    // data file, and the backup folder is created there as well.
                    string pPath = Path.GetDirectoryName(oldRecords[0].DataFile);

                    // The folder name ends with the current tick count, so each conversion run
                    // gets its own backup folder.
                    string bPath = Path.Combine(pPath,
                               "Backup_" +
                               DateTime.Now.Ticks);
                    Directory.CreateDirectory(bPath);

                    ProgressBar oProg = new ProgressBar("Converting records...", oldRecords.Length, 0, 0, true);
                    // Disables the main tab strip so the user cannot leave this page while files
                    // are being moved.
                    Program.MainForm.tabPages.Enabled = false;
                    oProg.StartPosition=FormStartPosition.CenterScreen;
                    oProg.Show();

                    // The window is closed and the tabs enabled again also when a conversion
                    // throws.
                    try
                    {
                        for (int i = 0; i < oldRecords.Length; i++)
                        {
                            if (oProg.UserAborted)
                            {
                                AlreadyPromptedForOldRecords = false; //allow them to get prompted again in case they'd like another shot
                                break;
                            }
                            // The counter shown is zero-based: with 40 records the first pass
                            // reads "Converting record 0 of 40".
                            oProg.Text = "Converting record " + i + " of " + oldRecords.Length;
                            oProg.progressBarControl.Value = i;
                            // Lets the progress window repaint and lets an abort click set
                            // UserAborted before the next record.
                            Application.DoEvents();

                            var orec = oldRecords[i];
                            var measurement = LegacyDataUtil.GetMeasurementRecord(orec);

                            // Lower-cases the path, drops "_d.txt" or else "d.txt" and adds
                            // ".ci110", then keeps only the file name: "Plot7_D.txt" gives
                            // "plot7.ci110" and "plot7d.txt" gives "plot7.ci110".
                            string newFileName = Path.GetFileName(orec.DataFile.ToLower().Replace("_d.txt", "").Replace("d.txt", "")+ ".ci110");

                            // The new file is saved before the old files are moved, so each
                            // record's files go to the backup only after its converted copy has
                            // been written.
                            Data.Measurement.Save(Path.Combine(pPath,newFileName), measurement);
                            if(File.Exists(orec.ProcessedImageFile))
                                File.Move(orec.ProcessedImageFile, Path.Combine(bPath, Path.GetFileName(orec.ProcessedImageFile)));
                            if (File.Exists(orec.RawImageFile))
                                File.Move(orec.RawImageFile, Path.Combine(bPath, Path.GetFileName(orec.RawImageFile)));
                            if (File.Exists(orec.DataFile))
                                File.Move(orec.DataFile, Path.Combine(bPath, Path.GetFileName(orec.DataFile)));
                            if (File.Exists(orec.OriginalImageFile))
                                File.Move(orec.OriginalImageFile, Path.Combine(bPath, Path.GetFileName(orec.OriginalImageFile)));
                            if (File.Exists(orec.SettingsFile))
                                File.Move(orec.SettingsFile, Path.Combine(bPath, Path.GetFileName(orec.SettingsFile)));

                        }
                    }
                    finally
                    {
                        oProg.Close();
                        Program.MainForm.tabPages.Enabled = true;
                    }
                    // Whether the loop finished or was aborted, the flag ends false, so the next
                    // load checks the folder again.
                    AlreadyPromptedForOldRecords = false;

                }


            }

        }

        /// <summary>
        /// Runs the legacy conversion first so that converted records are included in the listing,
        /// then loads at most 100 records matching the search text, but only when the list is empty
        /// or LoadDefaultData is set.
        /// </summary>
        private void loadDefaultData()
        {
            HandleOldRecords();

            if (lstRecords.Items.Count == 0 || LoadDefaultData)
            {
                ReviewRecords = DataUtil.GetReviewRecords(Settings.Default.OutputFolder, lstSearchKeywords.Text, 100);
                loadReviewRecords();
                if (lstRecords.Items.Count > 0)
                {
                    lstRecords.Items[0].Selected = true;
                    lstRecords.Items[0].Focused = true;
                    lstRecords.Items[0].EnsureVisible();
                    lstRecords.Focus();
                    // The provisional button state is corrected by UpdateButtonStates below from
                    // the check marks; freshly built rows are all unchecked, so the result is Open
                    // only.
                    SetButtons(true, false, false);
                    btnSelectAll.Enabled = true;

                }
                else
                {
                    SetButtons(false, false, false);
                    btnSelectAll.Enabled = false;
                }
                UpdateButtonStates();
            }
        }

        /// <summary>
        /// Derives the button state from the number of checked rows: no rows hides all three
        /// buttons, two or more checked shows Delete and Export but not Open, exactly one shows all
        /// three, and none shows Open only.
        /// </summary>
        private void UpdateButtonStates()
        {
            try
            {
                //Check for multiple

                int cnt = 0;

                foreach (ListViewItem item in lstRecords.Items)
                {
                    // A null entry stops the method without changing the buttons.
                    if (item == null)
                        return;

                    if (item.Text.Equals("a"))
                        cnt++;
                }

                if (lstRecords.Items.Count == 0)
                {
                    SetButtons(false, false, false);
                }
                else
                {

                    if (cnt > 1)
                    {
                        SetButtons(false, true, true);
                    }
                    // Check if an item is selected.
                    else if (cnt > 0)
                    {
                        // Item has been selected.
                        SetButtons(true, true, true);
                    }
                    else
                    {
                        // No item has been selected.
                        SetButtons(true, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the buttons keep their previous state.
                LogUtil.Write(
                    LogUtil.RecordType.Error,
                    ex.Source,
                    ex.ToString());
            }
        }

        /// <summary>
        /// Runs a full search with no record limit. The control is disabled and a "Loading..."
        /// placeholder row is painted first, because the search blocks the UI thread.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnSearch.Enabled = false;
            Enabled = false;
            lstRecords.Items.Clear();
            var loadingRecordsListViewItem = lstRecords.Items.Add("");
            loadingRecordsListViewItem.SubItems.Add("Loading...");
            Application.DoEvents();

            // Add this item to the drop down list if it's not already there (don't double-up)
            if (!lstSearchKeywords.Items.Contains(lstSearchKeywords.Text))
            {   // Text field may have been edited.  Add it to the drop down.
                // The untrimmed text is kept in the drop-down history, while the search below uses
                // the trimmed text.
                lstSearchKeywords.Items.Add(lstSearchKeywords.Text);
            }

            // Replaces the shared array, so Tags of rows built from the previous array no longer
            // apply; loadReviewRecords rebuilds every row right after.
            ReviewRecords = DataUtil.GetReviewRecords(Settings.Default.OutputFolder, lstSearchKeywords.Text.Trim(), int.MaxValue);
            loadReviewRecords();
            Enabled = true;
            btnSearch.Enabled = true;

            if (lstRecords.Items.Count > 0)
            {
                lstRecords.Items[0].Selected = true;
                lstRecords.Items[0].Focused = true;
                lstRecords.Items[0].EnsureVisible();
                lstRecords.Focus();
                SetButtons(true, false, false);
                btnSelectAll.Enabled = true;
            }
            else
            {
                SetButtons(false, false, false);
                btnSelectAll.Enabled = false;
            }
            UpdateButtonStates();
        }

        /// <summary>
        /// Toggles every row's check mark, using the button caption as the state: "Select All"
        /// checks all rows and switches the caption to "Clear All", and the reverse clears them.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (lstRecords.Items.Count != 0)
            {
                if (btnSelectAll.Text.Equals("Select All", StringComparison.InvariantCultureIgnoreCase))
                {
                    foreach (ListViewItem li in lstRecords.Items)
                    {
                        li.Text = "a";
                    }
                    btnSelectAll.Text = "Clear All";
                }
                else
                {
                    foreach (ListViewItem li in lstRecords.Items)
                    {
                        li.Text = "";
                    }
                    btnSelectAll.Text = "Select All";
                } // End of the check if the text was still "Select All".

                UpdateButtonStates();
            }
        }

        /// <summary>
        /// Shows and enables each button according to its flag. When Export and Open are both
        /// shown, the three buttons sit side by side at 824, 970 and 1116; otherwise Delete moves
        /// to 970 and Export and Open share 1116, where only one of them is visible in the states
        /// UpdateButtonStates produces.
        /// </summary>
        private void SetButtons(bool aOpen, bool aDelete, bool aExport)
        {
            if (aExport && aOpen)
            {
                btnDelete.Left = 824;
                btnExport.Left = 970;
                btnOpen.Left = 1116;
            }
            else
            {
                btnDelete.Left = 970;
                btnExport.Left = 1116;
                btnOpen.Left = 1116;
            }
            btnExport.Visible = aExport;
            btnExport.Enabled = aExport;

            btnDelete.Visible = aDelete;
            btnDelete.Enabled = aDelete;

            btnOpen.Enabled = aOpen;
            btnOpen.Visible = aOpen;
        }

        /// <summary>
        /// Opens the highlighted row, not the checked rows. A running camera preview is stopped
        /// first, and the page switches to Measurement only when the file loads.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (lstRecords.SelectedItems.Count != 0)
            {
                if (Camera.State == Camera.CameraState.Started)
                {
                    Program.MainForm.tpMeasurement.StopLivePreview(false);
                }
                // The row's Tag gives the record's index in ReviewRecords, so the right file is
                // found even after the list has been sorted.
                Program.CurrentFileName = System.IO.Path.Combine(Settings.Default.OutputFolder,
                    ReviewRecords[(int)lstRecords.SelectedItems[0].Tag].FileName);

                Program.CurrentMeasurement = Data.Measurement.Load(Program.CurrentFileName);

                if (Program.CurrentMeasurement != null)
                {
                    Program.MainForm.tabPages.CurrentPage = RENTELIO.CI110.App.UI.TabPages.TabPages.TabPage.Measurement;
                    Program.MainForm.tpMeasurement.LoadMeasurement(Program.CurrentMeasurement);
                    Program.MainForm.tpMeasurement.DrawVisibleLayer(true);
                }
            }
        }

        /// <summary>
        /// Keeps Export disabled while its menu is open; mnuExport_Closed enables it again. The
        /// menu is anchored at the button's right edge, half-way down, and opens upward to the
        /// left.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            btnExport.Enabled = false;
            mnuExport.Show(btnExport, new Point(btnExport.Width, btnExport.Height / 2), ToolStripDropDownDirection.AboveLeft);
        }

        /// <summary>
        /// The guard needs a highlighted row, but the files deleted are those of the checked rows.
        /// A file is deleted only if it loads as a measurement; if it is the one currently open, an
        /// empty measurement is loaded in its place.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstRecords.SelectedItems.Count != 0)
            {
                List<ListViewItem> itemsToDelete = new List<ListViewItem>();
                DataUtil.ReviewRecord rec = null;

                foreach (ListViewItem li in lstRecords.Items)
                {
                    if (li.Text.Equals("a", StringComparison.InvariantCultureIgnoreCase))
                    {
                        rec = ReviewRecords[(int)li.Tag];
                        string recPath = Path.Combine(Settings.Default.OutputFolder,
                            rec.FileName);

                        var m = Data.Measurement.Load(recPath);

                        if (m != null)
                        {
                            File.Delete(recPath);
                            if (Program.CurrentFileName == recPath)
                            {
                                Program.CurrentMeasurement = new Data.Measurement();
                                Program.MainForm.tpMeasurement.LoadMeasurement(Program.CurrentMeasurement);
                            }

                            itemsToDelete.Add(li);
                        }
                    }
                }
                // Rows are removed after the loop so that the loop above walks a list that does
                // not change. ReviewRecords itself is left as it is, so the Tags of the remaining
                // rows stay valid.
                foreach (ListViewItem li in itemsToDelete)
                {
                    lstRecords.Items.Remove(li);
                }
                btnSelectAll.Text = "Select All";
                UpdateButtonStates();
            }
        }

        /// <summary>
        /// Opens the on-screen keyboard as a modal dialog that edits the search box.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            Keyboard k = new Keyboard(lstSearchKeywords, "Search Keywords");
            k.ShowDialog(this);
        }

        /// <summary>
        /// Get the item that is displayed last in the ListView.
        /// </summary>
        /// <returns>ListViewItem</returns>
        private ListViewItem GetLastVisibleListViewItem()
        {
            ListViewItem last = null;
            // Iterate through the items starting at the top item.
            for (int i = lstRecords.TopItem.Index + 1; i < lstRecords.Items.Count; i++)
            {
                // Check it's visible before adding it.
                if (lstRecords.ClientRectangle.Contains(lstRecords.Items[i].Bounds))
                {
                    last = lstRecords.Items[i];
                }
                else
                {
                    break;
                }
            }
            return last;
        }

        private void lstRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button state is refreshed before the scroll bar is synced, so an error in the sync
            // cannot skip it.
            UpdateButtonStates();
            try
            {
                if (lstRecords.SelectedIndices.Count > 0)
                {
                    // The last row forces the thumb to Maximum, so it matches the jump in
                    // vsbRecords_ValueChanged. An out-of-range Value is swallowed by the empty
                    // catch.
                    if (lstRecords.SelectedIndices[0] == lstRecords.Items.Count - 1)
                        vsbRecords.Value = vsbRecords.Maximum;
                    else
                        vsbRecords.Value = lstRecords.SelectedIndices[0] / 10;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter in the search box starts the same search as the Search button; the handler does
        /// not use its event arguments, so passing null is harmless.
        /// </summary>
        private void lstSearchKeywords_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //Call the search button click event.
                btnSearch_Click(sender, null);
            }
        }

        /// <summary>
        /// Index of the row under the previous mouse-up, used to tell a second click on the same
        /// row from the first click that selects it.
        /// </summary>
        private int lastSelectedItem = -1;

        /// <summary>
        /// Set while Sort runs so that mouse-ups in the list do not toggle check marks.
        /// </summary>
        private bool sorting = false;

        /// <summary>
        /// Toggles a row's check mark on a second click on the same row, or on any click within 35
        /// pixels of the left edge, which lies inside the 43-pixel first column. The first click on
        /// a new row away from that strip only selects it.
        /// </summary>
        private void lstRecords_MouseUp(object sender, MouseEventArgs e)
        {
            if (sorting)
                return;

            ListViewItem item = lstRecords.GetItemAt(e.X, e.Y);

            if (item != null)
            {
                int pos = lstRecords.Items.IndexOf(item);

                if (lastSelectedItem == pos || e.X<35) //selected one item
                {
                    if (item.Text == "a")
                    {
                        item.Text = "";
                    }
                    else
                    {
                        item.Text = "a";
                    }
                    UpdateButtonStates();
                }
                lastSelectedItem = pos;
            }
        }

        private void mnuExportToKML_Click(object sender, EventArgs e)
        {
            ExportKMLControl.Visible = true;
            ExportKMLControl.BringToFront();
        }

        private void mnuExportToHTML_Click(object sender, EventArgs e)
        {
            ExportCSVControl.Visible = true;
            ExportCSVControl.BringToFront();
        }

        /// <summary>
        /// Scrolls the list only while the scroll bar has mouse capture, that is, while the user is
        /// working it, so the Value changes made in lstRecords_SelectedIndexChanged do not scroll
        /// the list back. Value 1 brings row 10 into view, and Maximum always brings up the last
        /// row.
        /// </summary>
        private void vsbRecords_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (vsbRecords.Capture)
                {
                    if (vsbRecords.Value == vsbRecords.Maximum)
                    {
                        lstRecords.Items[lstRecords.Items.Count - 1].EnsureVisible();
                    }
                    else
                    {
                        lstRecords.Items[vsbRecords.Value * 10].EnsureVisible();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sorts the list by the given sub-item column, with 0 being the check mark column. If no
        /// sorter is set the order is Descending; otherwise it flips the previous order. Assigning
        /// ListViewItemSorter makes the ListView sort at once, and the controls stay disabled while
        /// it does.
        /// </summary>
        private void Sort(int aColumn)
        {
            sorting = true;
            SetButtons(false, false, false);
            btnSearch.Enabled = false;
            btnSelectAll.Enabled = false;
            lstSearchKeywords.Enabled = false;
            vsbRecords.Enabled = false;
            // The progress window cannot be closed by the user and is forced to paint before the
            // sort blocks the UI thread.
            ProgressBar progress = new ProgressBar("Sorting...", 100, 0, 90, false);
            progress.ControlBox = false;
            progress.Show();
            progress.Invalidate(true);
            progress.Refresh();
            var sorter = new ListViewColumnSorter();

            if (lstRecords.ListViewItemSorter != null)
            {
                sorter.Order = ((ListViewColumnSorter)lstRecords.ListViewItemSorter).Order == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
            }
            else
            {
                sorter.Order = SortOrder.Descending;
            }
            sorter.SortColumn = aColumn;
            lstRecords.ListViewItemSorter = sorter;
            progress.Close();
            UpdateButtonStates();
            btnSearch.Enabled = true;
            btnSelectAll.Enabled = true;
            lstSearchKeywords.Enabled = true;
            vsbRecords.Enabled = true;
            sorting = false;
        }

        private void lblDateTime_Click(object sender, EventArgs e)
        {
            // Column 1 is the date, 2 the location and 3 the tags.
            Sort(1);
        }

        private void lblLocation_Click(object sender, EventArgs e)
        {
            Sort(2);
        }

        private void lblTags_Click(object sender, EventArgs e)
        {
            Sort(3);
        }

        /// <summary>
        /// Clicking a column header sorts by the same column numbers that the labels use.
        /// </summary>
        private void lstRecords_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort(e.Column);
        }

        private void mnuExport_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Passes this control to the exporter, which receives the whole tab including the public
        /// list and search box.
        /// </summary>
        private void mnuExportToCSV_Click(object sender, EventArgs e)
        {
            CSVUtil.Export(this);
        }

        public ListView lstRecords;
        private ColumnHeader colDateCreated;
        private ColumnHeader colLocation;
        private ColumnHeader colTags;
        private Button button3;
        private Button btnExport;
        public ComboBox lstSearchKeywords;
        private Button btnSearch;
        private Panel panel1;
        private ColumnHeader colSpacer;
        private Button btnDelete;
        private Button btnOpen;
        private Button btnSelectAll;
        private Devices.Spatial.ExportKML ExportKMLControl;
        private KeyboardButton btnKeyboard;
        private Panel panel3;
        private Label label4;
        private ContextMenuStrip mnuExport;
        private ToolStripMenuItem mnuExportToKML;
        private Devices.Spatial.ExportCSV ExportCSVControl;
        private ToolStripMenuItem mnuExportToCSV;
        private ColumnHeader colFileName;
        private Label lblTags;
        private Label lblDateTime;
        private Label lblLocation;
        private VScrollBar vsbRecords;
        private Label label5;
        private Panel pnlLoading;
        private Label label6;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every child control and wires the event handlers. The loading panel
        /// is added first and is docked to fill the control, so it covers the rest until Setup
        /// hides it. The export overlays start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewTab));
            lstRecords = new ListView();
            colSpacer = new ColumnHeader();
            colDateCreated = new ColumnHeader();
            colLocation = new ColumnHeader();
            colTags = new ColumnHeader();
            colFileName = new ColumnHeader();
            button3 = new Button();
            btnExport = new Button();
            lstSearchKeywords = new ComboBox();
            btnSearch = new Button();
            panel1 = new Panel();
            label5 = new Label();
            vsbRecords = new VScrollBar();
            lblTags = new Label();
            lblDateTime = new Label();
            lblLocation = new Label();
            btnSelectAll = new Button();
            btnOpen = new Button();
            btnDelete = new Button();
            panel3 = new Panel();
            label4 = new Label();
            btnKeyboard = new KeyboardButton();
            mnuExport = new ContextMenuStrip(components);
            mnuExportToCSV = new ToolStripMenuItem();
            mnuExportToKML = new ToolStripMenuItem();
            ExportKMLControl = new Devices.Spatial.ExportKML();
            ExportCSVControl = new Devices.Spatial.ExportCSV();
            pnlLoading = new Panel();
            label6 = new Label();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            mnuExport.SuspendLayout();
            pnlLoading.SuspendLayout();
            SuspendLayout();
            // 
            // lstRecords
            // 
            lstRecords.BackColor = SystemColors.Window;
            lstRecords.BorderStyle = BorderStyle.None;
            lstRecords.Columns.AddRange(new ColumnHeader[] {
                colSpacer,
                colDateCreated,
                colLocation,
                colTags,
                colFileName});
            lstRecords.Font = new Font("Calibri", 20F);
            lstRecords.ForeColor = Color.FromArgb(57, 78, 114);
            lstRecords.FullRowSelect = true;
            lstRecords.GridLines = true;
            lstRecords.Location = new Point(3, 0);
            lstRecords.Name = "lstRecords";
            lstRecords.ShowGroups = false;
            lstRecords.Size = new Size(1277, 589);
            lstRecords.TabIndex = 122;
            lstRecords.UseCompatibleStateImageBehavior = false;
            lstRecords.View = View.Details;
            lstRecords.ColumnClick += new ColumnClickEventHandler(lstRecords_ColumnClick);
            lstRecords.SelectedIndexChanged += new EventHandler(lstRecords_SelectedIndexChanged);
            lstRecords.MouseUp += new MouseEventHandler(lstRecords_MouseUp);
            // 
            // colSpacer
            // 
            colSpacer.Text = "";
            colSpacer.Width = 43;
            // 
            // colDateCreated
            // 
            colDateCreated.Text = "Date Created";
            colDateCreated.Width = 257;
            // 
            // colLocation
            // 
            colLocation.Text = "Location";
            colLocation.Width = 303;
            // 
            // colTags
            // 
            colTags.Text = "Tags";
            colTags.Width = 296;
            // 
            // colFileName
            // 
            colFileName.Text = "File";
            colFileName.Width = 358;
            // 
            // button3
            // 
            button3.BackColor = Color.FromArgb(224, 224, 224);
            button3.Font = new Font("Calibri", 20F);
            button3.Location = new Point(279, 209);
            button3.Name = "button3";
            button3.Size = new Size(140, 45);
            button3.TabIndex = 124;
            button3.Text = "Filter";
            button3.UseVisualStyleBackColor = false;
            // 
            // btnExport
            // 
            btnExport.BackColor = Color.FromArgb(224, 224, 224);
            btnExport.Enabled = false;
            btnExport.Font = new Font("Calibri", 20F);
            btnExport.Location = new Point(970, 610);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(140, 45);
            btnExport.TabIndex = 125;
            btnExport.Text = "Export";
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += new EventHandler(btnExport_Click);
            // 
            // lstSearchKeywords
            // 
            lstSearchKeywords.BackColor = Color.FromArgb(253, 250, 250);
            lstSearchKeywords.Font = new Font("Calibri", 22F);
            lstSearchKeywords.FormattingEnabled = true;
            lstSearchKeywords.Location = new Point(16, 18);
            lstSearchKeywords.Name = "lstSearchKeywords";
            lstSearchKeywords.Size = new Size(993, 44);
            lstSearchKeywords.TabIndex = 502;
            lstSearchKeywords.KeyUp += new KeyEventHandler(lstSearchKeywords_KeyUp);
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.FromArgb(224, 224, 224);
            btnSearch.Font = new Font("Calibri", 20F);
            btnSearch.Location = new Point(1116, 17);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(140, 45);
            btnSearch.TabIndex = 503;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(label5);
            panel1.Controls.Add(vsbRecords);
            panel1.Controls.Add(lblTags);
            panel1.Controls.Add(lblDateTime);
            panel1.Controls.Add(lblLocation);
            panel1.Controls.Add(btnSelectAll);
            panel1.Controls.Add(btnOpen);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(lstRecords);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(btnExport);
            panel1.Location = new Point(0, 75);
            panel1.Name = "panel1";
            panel1.Size = new Size(1280, 672);
            panel1.TabIndex = 504;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Cursor = Cursors.Arrow;
            label5.Font = new Font("Calibri Light", 18F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label5.Location = new Point(747, -109);
            label5.Name = "label5";
            label5.Size = new Size(107, 29);
            label5.TabIndex = 519;
            label5.Text = "File Name";
            // 
            // vsbRecords
            // 
            vsbRecords.LargeChange = 1;
            vsbRecords.Location = new Point(1236, 0);
            vsbRecords.Name = "vsbRecords";
            vsbRecords.Size = new Size(44, 589);
            vsbRecords.TabIndex = 518;
            vsbRecords.ValueChanged += new EventHandler(vsbRecords_ValueChanged);
            // 
            // lblTags
            // 
            lblTags.AutoSize = true;
            lblTags.Cursor = Cursors.Arrow;
            lblTags.Font = new Font("Calibri Light", 18F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTags.Location = new Point(497, -109);
            lblTags.Name = "lblTags";
            lblTags.Size = new Size(56, 29);
            lblTags.TabIndex = 517;
            lblTags.Text = "Tags";
            lblTags.Click += new EventHandler(lblTags_Click);
            // 
            // lblDateTime
            // 
            lblDateTime.AutoSize = true;
            lblDateTime.Cursor = Cursors.Arrow;
            lblDateTime.Font = new Font("Calibri Light", 18F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblDateTime.Location = new Point(44, -109);
            lblDateTime.Name = "lblDateTime";
            lblDateTime.Size = new Size(132, 29);
            lblDateTime.TabIndex = 516;
            lblDateTime.Text = "Date && Time";
            lblDateTime.Click += new EventHandler(lblDateTime_Click);
            // 
            // lblLocation
            // 
            lblLocation.AutoSize = true;
            lblLocation.Cursor = Cursors.Arrow;
            lblLocation.Font = new Font("Calibri Light", 18F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblLocation.Location = new Point(297, -109);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(94, 29);
            lblLocation.TabIndex = 515;
            lblLocation.Text = "Location";
            lblLocation.Click += new EventHandler(lblLocation_Click);
            // 
            // btnSelectAll
            // 
            btnSelectAll.BackColor = Color.FromArgb(224, 224, 224);
            btnSelectAll.Enabled = false;
            btnSelectAll.Font = new Font("Calibri", 20F);
            btnSelectAll.Location = new Point(16, 610);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Padding = new Padding(4, 0, 0, 0);
            btnSelectAll.Size = new Size(140, 45);
            btnSelectAll.TabIndex = 514;
            btnSelectAll.Text = "Select All";
            btnSelectAll.UseVisualStyleBackColor = false;
            btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
            // 
            // btnOpen
            // 
            btnOpen.BackColor = Color.FromArgb(224, 224, 224);
            btnOpen.Enabled = false;
            btnOpen.Font = new Font("Calibri", 20F);
            btnOpen.Location = new Point(1116, 610);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(140, 45);
            btnOpen.TabIndex = 506;
            btnOpen.Text = "Open";
            btnOpen.UseVisualStyleBackColor = false;
            btnOpen.Click += new EventHandler(btnOpen_Click);
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.FromArgb(224, 224, 224);
            btnDelete.Enabled = false;
            btnDelete.Font = new Font("Calibri", 20F);
            btnDelete.Location = new Point(824, 610);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(140, 45);
            btnDelete.TabIndex = 505;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // panel3
            // 
            panel3.BackColor = SystemColors.Control;
            panel3.Controls.Add(label4);
            panel3.Controls.Add(btnSearch);
            panel3.Controls.Add(btnKeyboard);
            panel3.Controls.Add(lstSearchKeywords);
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(1280, 76);
            panel3.TabIndex = 515;
            // 
            // label4
            // 
            label4.BackColor = SystemColors.ControlLight;
            label4.Dock = DockStyle.Bottom;
            label4.Location = new Point(0, 75);
            label4.Name = "label4";
            label4.Size = new Size(1280, 1);
            label4.TabIndex = 515;
            // 
            // btnKeyboard
            // 
            btnKeyboard.BackgroundImage = (Image)resources.GetObject("btnKeyboard.BackgroundImage");
            btnKeyboard.BackgroundImageLayout = ImageLayout.None;
            btnKeyboard.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnKeyboard.Location = new Point(1016, 18);
            btnKeyboard.Name = "btnKeyboard";
            btnKeyboard.Size = new Size(69, 43);
            btnKeyboard.TabIndex = 514;
            btnKeyboard.Click += new EventHandler(btnKeyboard_Click);
            // 
            // mnuExport
            // 
            mnuExport.Font = new Font("Calibri", 23F);
            mnuExport.Items.AddRange(new ToolStripItem[] {
                mnuExportToCSV,
                mnuExportToKML});
            mnuExport.Name = "mnuExport";
            mnuExport.Size = new Size(607, 88);
            mnuExport.Closed += new ToolStripDropDownClosedEventHandler(mnuExport_Closed);
            // 
            // mnuExportToCSV
            // 
            mnuExportToCSV.Name = "mnuExportToCSV";
            mnuExportToCSV.Size = new Size(606, 42);
            mnuExportToCSV.Text = "Export as CSV (Excel compatible)";
            mnuExportToCSV.Click += new EventHandler(mnuExportToCSV_Click);
            // 
            // mnuExportToKML
            // 
            mnuExportToKML.Name = "mnuExportToKML";
            mnuExportToKML.Size = new Size(606, 42);
            mnuExportToKML.Text = "Export as KML (Google Earth compatible)";
            mnuExportToKML.Click += new EventHandler(mnuExportToKML_Click);
            // 
            // ExportKMLControl
            // 
            ExportKMLControl.BackColor = Color.White;
            ExportKMLControl.BackgroundImageLayout = ImageLayout.None;
            ExportKMLControl.Dock = DockStyle.Fill;
            ExportKMLControl.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ExportKMLControl.Location = new Point(0, 0);
            ExportKMLControl.MaximumSize = new Size(1010, 550);
            ExportKMLControl.MinimumSize = new Size(1010, 550);
            ExportKMLControl.Name = "ExportKMLControl";
            ExportKMLControl.Size = new Size(1010, 550);
            ExportKMLControl.TabIndex = 505;
            ExportKMLControl.Visible = false;
            // 
            // ExportCSVControl
            // 
            ExportCSVControl.BackColor = Color.White;
            ExportCSVControl.BackgroundImageLayout = ImageLayout.None;
            ExportCSVControl.Dock = DockStyle.Fill;
            ExportCSVControl.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ExportCSVControl.Location = new Point(0, 0);
            ExportCSVControl.MaximumSize = new Size(1010, 550);
            ExportCSVControl.MinimumSize = new Size(1010, 550);
            ExportCSVControl.Name = "ExportCSVControl";
            ExportCSVControl.Size = new Size(1010, 550);
            ExportCSVControl.TabIndex = 516;
            ExportCSVControl.Visible = false;
            // 
            // pnlLoading
            // 
            pnlLoading.Controls.Add(label6);
            pnlLoading.Dock = DockStyle.Fill;
            pnlLoading.Location = new Point(0, 0);
            pnlLoading.Name = "pnlLoading";
            pnlLoading.Size = new Size(1280, 750);
            pnlLoading.TabIndex = 517;
            // 
            // label6
            // 
            label6.Dock = DockStyle.Fill;
            label6.Font = new Font("Calibri", 72F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(0, 0);
            label6.Name = "label6";
            label6.Size = new Size(1280, 750);
            label6.TabIndex = 0;
            label6.Text = "Loading...";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ReviewTab
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            Controls.Add(pnlLoading);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Controls.Add(ExportKMLControl);
            Controls.Add(ExportCSVControl);
            DoubleBuffered = true;
            Font = new Font("Calibri", 18F);
            Name = "ReviewTab";
            Size = new Size(1280, 750);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            mnuExport.ResumeLayout(false);
            pnlLoading.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
