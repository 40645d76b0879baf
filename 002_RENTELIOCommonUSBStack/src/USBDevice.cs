/*
 * Wraps one WinUSB device. It opens the device when a watcher reports it attached and closes it
 * when the watcher reports it detached. The constructor subscribes to the watcher, then calls the
 * handler once with the current state, so a device that is already present is opened at once. On
 * attach, a lookup by interface GUID finds the device path, which becomes a file handle and is
 * then set up for WinUSB. SendBulk and ReadBulk then use that handle and the bulk pipe IDs in
 * deviceInfo. StatusChanged fires only when the attached state really changes.
 */
using System;
using RENTELIO.Common.USBStack.WinUSB;
using Microsoft.Win32.SafeHandles;
using RENTELIO.Common.USBStack.WMI;
using System.Runtime.InteropServices;


namespace RENTELIO.Common.USBStack
{
    public class USBDevice
    {
        SafeFileHandle deviceHandle;
        IntPtr winUsbHandle;
        public bool Attached = false;
        /// <summary>
        /// Set true only after InitializeDevice runs on a valid handle, and cleared on detach, so
        /// the detach handler and Dispose close only handles this object opened.
        /// </summary>
        private bool CleanupOnDetach = false;

        public String SerialNumber = "";

        // Custom classes
        private DeviceManagement deviceManagement = new DeviceManagement();
        private WinUsbCommunications winUsbCommunications = new WinUsbCommunications();
        private WinUsbCommunications.DeviceInfo deviceInfo = new WinUsbCommunications.DeviceInfo();
        private USBWatcher Watcher = null;

        public delegate void StatusChangedEventHandler(bool aAttached);
        public event StatusChangedEventHandler StatusChanged = null;

        public USBDevice(String aVendorID, String aProductID)
        {
            Watcher = new USBWatcher(aVendorID, aProductID, 1);
            Watcher.StatusChanged += Watcher_StatusChanged;
            // Attached starts false, so a device found here sets it true; StatusChanged cannot
            // have subscribers yet, so that first change is not reported.
            Watcher_StatusChanged(Watcher.DeviceAttached);
        }

        public bool SendBulk(byte[] aData)
        {

            bool sendingDataSucceeded = false;
            UInt32 bytesWritten = 0;

            try
            {
                sendingDataSucceeded = WinUsbCommunications.NativeMethods.WinUsb_WritePipe(winUsbHandle, deviceInfo.BulkOutPipe, aData, (UInt32)aData.Length, ref bytesWritten, IntPtr.Zero);
            }
            catch
            {
                bytesWritten = 0;
            }

            // The result depends on the byte count alone, not the native return value; a thrown
            // call leaves the count at 0. For example, 60 of 64 bytes written returns false.
            sendingDataSucceeded = bytesWritten == aData.Length;

            return sendingDataSucceeded;
        }

        public bool ReadBulk(ref byte[] aData)
        {
            bool ReadingDataSuccessful = true;

            UInt32 TotalBytesRead = 0;
            UInt32 BytesRead = 0;

            int retry = 0;

            // Makes at most three reads, each asking only for the bytes still missing. For
            // example, a 100-byte buffer that receives 64 then 36 bytes finishes after two reads.
            // Bytes already copied stay in aData even when the method returns false.
            while (aData.Length != TotalBytesRead && retry < 3)
            {
                byte[] Buff = new byte[aData.Length - TotalBytesRead];
                WinUsbCommunications.NativeMethods.WinUsb_ReadPipe(winUsbHandle, deviceInfo.BulkInPipe,
                          Buff, (UInt32)Buff.Length, ref BytesRead, IntPtr.Zero);

                if (BytesRead != 0)
                {
                    Array.Copy(Buff, 0, aData, TotalBytesRead, BytesRead);
                    TotalBytesRead += BytesRead;
                }
                retry++;
            }

            // Only a buffer filled to its full length counts as a read.
            ReadingDataSuccessful = (aData.Length == TotalBytesRead);
            return ReadingDataSuccessful;
        }

        private void Watcher_StatusChanged(bool aConnected)
        {
            // USB Device attached
            if (aConnected)
            {
                Guid guid = Guid.Parse("77C99034-2428-424a-8130-DC481841429B");
                // If several interfaces match, the path of the last one that succeeded is written
                // into Watcher.DevicePath.
                bool deviceFound = deviceManagement.FindDeviceFromGuid(guid, ref Watcher.DevicePath);

                // Device found and attached
                if (deviceFound == true)
                {
                    deviceHandle = winUsbCommunications.GetDeviceHandle(Watcher.DevicePath);
                    SerialNumber = Watcher.SerialNumber;

                    // If the handle is invalid, nothing is initialized, yet Attached still becomes
                    // true below; Attached follows the watcher, not the outcome of opening.
                    if (!deviceHandle.IsInvalid)
                    {
                        winUsbCommunications.InitializeDevice(deviceHandle, ref winUsbHandle, ref deviceInfo, 1000, 1000);
                        CleanupOnDetach = true;
                    }
                }
            }
            // USB device detached
            else
            {
                if (CleanupOnDetach)
                {
                    SerialNumber = "";
                    winUsbCommunications.CloseDeviceHandle(deviceHandle, winUsbHandle);
                    CleanupOnDetach = false;
                }
            }

            // Compared against the stored state, so repeated notifications with the same value
            // raise no event.
            if (Attached != aConnected)
            {
                Attached = aConnected;
                if (StatusChanged != null)
                {
                    StatusChanged(Attached);
                }
            }

        }

        /// <summary>
        /// Closes the WinUSB handles only if this object opened them, then always disposes the
        /// watcher.
        /// </summary>
        public void Dispose()
        {
            if (CleanupOnDetach)
            {
                winUsbCommunications.CloseDeviceHandle(deviceHandle, winUsbHandle);
                this.deviceHandle = null;
            }

            Watcher.Dispose();
        }
    }
}
