using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.UI.TabPages
{
    /// <summary>
    /// The tab strip across the top of the main window. It shows which page is current and
    /// raises TabChanged when another one is chosen; the main window swaps the pages.
    /// </summary>
    public partial class TabPages : UserControl
    {
        public enum TabPage
        {
            Measurement,
            Review,
            Advanced
        }

        /// <summary>
        /// Raised after CurrentPage has changed, whether by a click or by code.
        /// </summary>
        public event EventHandler TabChanged;

        private TabPage mCurrentPage = TabPage.Measurement;
        private bool mCameraMode = false;

        private static readonly Color mStripColor = Color.FromArgb(57, 78, 114);
        private static readonly Color mLiveColor = Color.FromArgb(220, 40, 40);

        public TabPages()
        {
            InitializeComponent();
            UpdateTabs();
        }

        /// <summary>
        /// The page shown. Setting another page updates the strip and raises TabChanged.
        /// </summary>
        public TabPage CurrentPage
        {
            get { return mCurrentPage; }
            set
            {
                if (mCurrentPage != value)
                {
                    mCurrentPage = value;
                    UpdateTabs();
                    if (TabChanged != null)
                    {
                        TabChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// True while the camera's live preview runs; the Measurement tab's text is then red.
        /// </summary>
        public bool CameraMode
        {
            get { return mCameraMode; }
            set
            {
                mCameraMode = value;
                UpdateTabs();
            }
        }

        /// <summary>
        /// Shows the current tab white with dark text, the others in the strip's colour.
        /// </summary>
        private void UpdateTabs()
        {
            SetTabLook(btnMeasurement, mCurrentPage == TabPage.Measurement, mCameraMode);
            SetTabLook(btnReview, mCurrentPage == TabPage.Review, false);
            SetTabLook(btnAdvanced, mCurrentPage == TabPage.Advanced, false);
        }

        private static void SetTabLook(Button aTab, bool aCurrent, bool aLive)
        {
            aTab.BackColor = aCurrent ? Color.White : mStripColor;
            aTab.ForeColor = aLive ? mLiveColor : (aCurrent ? mStripColor : Color.White);
            aTab.FlatAppearance.MouseOverBackColor = aTab.BackColor;
            aTab.FlatAppearance.MouseDownBackColor = aTab.BackColor;
        }

        private void btnMeasurement_Click(object sender, EventArgs e)
        {
            CurrentPage = TabPage.Measurement;
        }

        private void btnReview_Click(object sender, EventArgs e)
        {
            CurrentPage = TabPage.Review;
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            CurrentPage = TabPage.Advanced;
        }
    }
}
