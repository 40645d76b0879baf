using System;
using System.Linq;
using System.Threading;
using RENTELIO.CI110.Wand;

namespace RENTELIO.CI110.App.Devices
{
    /// <summary>
    /// Keeps the one wand of the program and polls its state in the background while it is
    /// attached, so the pages read the last PAR, compass, GPS and trigger values from Device.
    /// </summary>
    public static class WandMonitor
    {
        public delegate void DeviceStatusChanged(bool aConnected);

        /// <summary>
        /// The wand; created by Init.
        /// </summary>
        public static Device Device = null;

        /// <summary>
        /// True while the live measurement uses the wand's values and trigger.
        /// </summary>
        public static bool Enabled = false;

        /// <summary>
        /// False stops the polling, so a calibration command has the wand to itself.
        /// </summary>
        public static bool UpdateState = true;

        /// <summary>
        /// The PAR span last set on the wand, in tenths.
        /// </summary>
        public static UInt16 LastMaxPAR = 0;

        private static Thread mMonitorThread = null;

        public static void Init(string aVendorID, string aProductID)
        {
            Device = new Device(aVendorID, aProductID);
            Device.StatusChanged += Device_StatusChanged;

            // The constructor opens a wand that is already plugged in before anyone listens.
            if (Device.Attached)
            {
                Device_StatusChanged(true);
            }
        }

        /// <summary>
        /// Reads what the pages show of a wand that was plugged in, and forgets its version when it
        /// is unplugged.
        /// </summary>
        private static void Device_StatusChanged(bool aAttached)
        {
            if (aAttached)
            {
                Version lVersion;
                Device.GetVersion(out lVersion);
                Device.Version = lVersion;

                ushort lMaxPAR;
                Device.GetMaximumPAR(out lMaxPAR);
                LastMaxPAR = lMaxPAR;
            }
            else
            {
                Device.Version = new Version(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Starts the background polling of the wand's state, once.
        /// </summary>
        public static void StartMonitoring()
        {
            if (mMonitorThread != null)
            {
                return;
            }

            mMonitorThread = new Thread(MonitorLoop);
            mMonitorThread.IsBackground = true;
            mMonitorThread.Start();
        }

        private static void MonitorLoop()
        {
            while (true)
            {
                try
                {
                    if (UpdateState && IsPresent())
                    {
                        Device.UpdateState();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("Wand poll failed: " + ex.Message);
                }

                Thread.Sleep(100);
            }
        }

        public static bool IsPresent()
        {
            return Device != null && Device.Attached;
        }

        /// <summary>
        /// The mean PAR of the wand's sensors, or -1 without a wand.
        /// </summary>
        public static float CurrentPAR()
        {
            if (!IsPresent())
            {
                return -1;
            }

            return Device.PARSensors.Average();
        }

        /// <summary>
        /// The percentage of the wand's sensors in a sunfleck: a sensor is in one when its PAR
        /// reaches the sunfleck minimum PAR and the sunfleck ratio (percent) of the brightest
        /// sensor. -1 without a wand.
        /// </summary>
        public static float CurrentSunflecks()
        {
            if (!IsPresent())
            {
                return -1;
            }

            float[] lPAR = Device.PARSensors;
            double lMinimumPAR = Properties.Settings.Default.SunfleckMinimumPAR;
            double lLevel = lPAR.Max() * Properties.Settings.Default.SunfleckRatio / 100.0;
            int lCount = lPAR.Count(p => p >= lMinimumPAR && p >= lLevel);

            return 100f * lCount / lPAR.Length;
        }

        /// <summary>
        /// Tells the wand the press was handled and clears it here.
        /// </summary>
        public static void ResetTrigger()
        {
            Device.ResetTrigger();
            Device.TriggerState = false;
        }
    }
}
