/*
 * Reports the deployed version and runs an interactive update check when the application is
 * installed by network deployment. InstallUpdateSyncWithInfo asks the deployment for update
 * details, reports each known failure in a message box and returns. If an update exists it prompts
 * for an optional one or announces a required one, installs it and restarts. When the install
 * fails it logs the error and offers a manual download that exits the application.
 */
using System.Windows.Forms;
using System.Deployment;
using System.Deployment.Application;
using System;


namespace RENTELIO.CI110.App.Utils
{
    class ClickOnceUtil
    {
        public static Version AssemblyVersion
        {
            get
            {
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                    return System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                else
                    return new Version(0, 0, 0, 0);
            }
        }

        public static void InstallUpdateSyncWithInfo()
        {
            UpdateCheckInfo info = null;

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // Runs on the calling thread and blocks until the check finishes.
                    info = ad.CheckForDetailedUpdate();
                }

                catch (DeploymentDownloadException dde)
                {
                    MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    return;
                }

                catch (InvalidDeploymentException ide)
                {
                    MessageBox.Show("Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                    return;
                }

                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                    return;
                }

                catch
                {
                    // A failure of any other type offers a manual download; accepting starts the
                    // browser and exits the application.
                    if (MessageBox.Show("An unknown error has occured.  Would you like to download the latest version directly from the website?", "Plant Canopy Analysis System", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.vendor.example/Software/CI-110");
                        Application.Exit();
                    }
                    return;
                }

                //---Determine if updates are avaialble
                if (info.UpdateAvailable)
                {
                    //---Assume update should then be performed automatically
                    bool doUpdate = true;

                    //---Or prompt user to continue if not required
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("An update is available. Would you like to update the application now?", "Update Available", MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        // Display a message that the update is mandatory. Display the minimum required version.
                       MessageBox.Show("This application has detected a mandatory update from your current " +
                            "version to version " + info.MinimumRequiredVersion.ToString() + ". The application will now install the update.",
                            "Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    //---Continue with update if still signaled
                    if (doUpdate)
                    {
                        try
                        {
                            ad.Update();
                            MessageBox.Show("The application has been upgraded.", "Plant Canopy Analysis System");
                            // The restart starts the newly installed version.
                            Application.Restart();
                        }
                        catch (Exception exc)
                        {
                            // The full exception is logged before the user is offered a manual
                            // download.
                            LogUtil.Write(LogUtil.RecordType.Error, exc.Source, exc.ToString());
                            if (MessageBox.Show("An unknown error has occured.  Would you like to download the latest version directly from the website?", "Plant Canopy Analysis System", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start("http://www.vendor.example/Software/CI-110");
                                Application.Exit();
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                        
                }
                else
                {
                    //---Notify of no updates
                    MessageBox.Show("No updates are available at this time.", "Plant Canopy Analysis System", MessageBoxButtons.OK);
                }
            }
            else
            {
                // Shown when the application was not installed by network deployment.
                MessageBox.Show("This option is not available at this time.", "Error Code 0x00124", MessageBoxButtons.OK);
            }
        }
    }
}
