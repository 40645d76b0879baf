using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace RENTELIO.Common.USBStack.WMI
{
    /// <summary>
    /// Watches for the plug and unplug of one USB unit, found by its vendor and product id, by
    /// listing the present USB devices through setupapi at a fixed interval.
    /// </summary>
    public sealed class USBWatcher
    {
        public delegate void StatusChangedEventHandler(bool aAttached);
        public event StatusChangedEventHandler StatusChanged = null;

        public bool DeviceAttached = false;

        /// <summary>
        /// The interface path of the unit; filled in by whoever opens it.
        /// </summary>
        public String DevicePath = "";

        /// <summary>
        /// The serial number, the last part of the unit's instance id.
        /// </summary>
        public String SerialNumber = "";

        private readonly String mHardwareId;
        private Timer mTimer;

        /// <param name="aVendorID">Vendor id in hex, e.g. "DEAD".</param>
        /// <param name="aProductID">Product id in hex, e.g. "0110".</param>
        /// <param name="aIntervalSeconds">Seconds between two looks.</param>
        public USBWatcher(String aVendorID, String aProductID, int aIntervalSeconds)
        {
            mHardwareId = "USB\\VID_" + aVendorID.ToUpperInvariant() + "&PID_" + aProductID.ToUpperInvariant() + "\\";
            DeviceAttached = FindDevice(out SerialNumber);
            mTimer = new Timer(Poll, null, aIntervalSeconds * 1000, aIntervalSeconds * 1000);
        }

        private void Poll(object aState)
        {
            string lSerialNumber;
            bool lAttached = FindDevice(out lSerialNumber);

            if (lAttached != DeviceAttached)
            {
                SerialNumber = lSerialNumber;
                DeviceAttached = lAttached;
                if (StatusChanged != null)
                {
                    StatusChanged(lAttached);
                }
            }
        }

        /// <summary>
        /// Looks for the unit among the present USB devices.
        /// </summary>
        private bool FindDevice(out String aSerialNumber)
        {
            aSerialNumber = "";
            IntPtr lDeviceInfoSet = NativeMethods.SetupDiGetClassDevs(IntPtr.Zero, "USB", IntPtr.Zero,
                NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_ALLCLASSES);
            if (lDeviceInfoSet == IntPtr.Zero || lDeviceInfoSet == new IntPtr(-1))
            {
                return false;
            }

            try
            {
                NativeMethods.SP_DEVINFO_DATA lDeviceInfo = new NativeMethods.SP_DEVINFO_DATA();
                lDeviceInfo.cbSize = Marshal.SizeOf(lDeviceInfo);
                StringBuilder lInstanceId = new StringBuilder(256);

                for (int i = 0; NativeMethods.SetupDiEnumDeviceInfo(lDeviceInfoSet, i, ref lDeviceInfo); ++i)
                {
                    int lRequired;
                    if (NativeMethods.SetupDiGetDeviceInstanceId(lDeviceInfoSet, ref lDeviceInfo, lInstanceId, lInstanceId.Capacity, out lRequired)
                        && lInstanceId.ToString().StartsWith(mHardwareId, StringComparison.OrdinalIgnoreCase))
                    {
                        aSerialNumber = lInstanceId.ToString().Substring(mHardwareId.Length);
                        return true;
                    }
                }
            }
            finally
            {
                NativeMethods.SetupDiDestroyDeviceInfoList(lDeviceInfoSet);
            }

            return false;
        }

        public void Dispose()
        {
            if (mTimer != null)
            {
                mTimer.Dispose();
                mTimer = null;
            }
        }

        private static class NativeMethods
        {
            internal const int DIGCF_PRESENT = 0x2;
            internal const int DIGCF_ALLCLASSES = 0x4;

            [StructLayout(LayoutKind.Sequential)]
            internal struct SP_DEVINFO_DATA
            {
                internal int cbSize;
                internal Guid ClassGuid;
                internal Int32 DevInst;
                internal IntPtr Reserved;
            }

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern IntPtr SetupDiGetClassDevs(IntPtr classGuid, String enumerator, IntPtr hwndParent, Int32 flags);

            [DllImport("setupapi.dll", SetLastError = true)]
            internal static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, Int32 memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            internal static extern bool SetupDiGetDeviceInstanceId(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData,
                StringBuilder deviceInstanceId, Int32 deviceInstanceIdSize, out Int32 requiredSize);

            [DllImport("setupapi.dll", SetLastError = true)]
            internal static extern Int32 SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
        }
    }
}
