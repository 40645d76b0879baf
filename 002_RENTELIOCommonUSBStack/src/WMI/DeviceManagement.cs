#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;

#endregion

namespace RENTELIO.Common.USBStack.WMI
{
///<summary>
/// Provides routines for WMI device management.
///</summary>

sealed class DeviceManagement
{


    #region Module-Level Variables
    
    private const String ModuleName = "Device Management";
    
    #endregion

    /// <summary>
    /// Display the message box containing a given exception name and message.
    /// </summary>
    /// <param name="Name">Executing module in which the exception was thrown.</param >
    /// <param name="e">Exception data.</param> 
    ///
    
    internal static void DisplayException(String Name, Exception e)
    {
        try
        {
            String Message = "Exception: " + e.Message +
                            Environment.NewLine + "Module: " + Name +
                            Environment.NewLine + "Method: " + e.TargetSite.Name;

            MessageBox.Show(Message, "Unexpected Exception", MessageBoxButtons.OK);
            Debug.Write(Message);
        }
        catch (Exception ex)
        {
            // Showing the exception failed, so this one goes to the debug output only; calling
            // this method again would fail the same way, endlessly.
            Debug.Write(ex.Message);
            throw;
        }
    }
         
    /// <summary>
    /// Uses setupapi.dll routines SetupDixxx to retrieve the device path name.
    /// </summary>
    /// <param name="myGuid"> the GUID to match with the device's reported GUID.</param>
    /// <param name="devicePathName"> the device path to pass back to the caller.</param>
    /// <returns>
    /// True if a device with the GUID is attached.
    /// False if not.
    /// </returns>
    /// 
    
    internal bool FindDeviceFromGuid(Guid myGuid, ref String devicePathName)
    {
        // bufferSize is filled in by the first detail call and then reused as both the allocation
        // size and the buffer size for the second call.
        Int32 bufferSize = 0;
        IntPtr detailDataBuffer = IntPtr.Zero; 
        IntPtr deviceInfoSet = IntPtr.Zero; 
        Boolean lastDevice = false;
        Boolean deviceFound = false;
        NativeMethods.SP_DEVICE_INTERFACE_DATA deviceInfoData = new NativeMethods.SP_DEVICE_INTERFACE_DATA();

        // Lists only interfaces of myGuid on devices currently present. DIGCF_DEVICEINTERFACE
        // makes the GUID an interface class rather than a setup class.
        try
        {
            // Get the handle to a device information set for all devices matching myGUID 
            // and present.

            deviceInfoSet = NativeMethods.SetupDiGetClassDevs(ref myGuid, IntPtr.Zero, IntPtr.Zero, 
                NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_DEVICEINTERFACE);

            // Populate an array of SP_DEVICE_INTERFACE_DATA structures, 
            // each of which Windows uses to hold a device interface's data, 
            // cached from the earlier call:

            deviceFound = false; 
            Int32 memberIndex = 0;

            // Begin with 0 and increment until no more matching devices are found.
           
            deviceInfoData.cbSize = Marshal.SizeOf(deviceInfoData); 

            // Indexes run from zero until enumeration fails. Each match overwrites devicePathName,
            // so the last matching interface wins. With no match the method returns false and
            // leaves devicePathName unchanged.
            do 
            {
                Boolean interfaceFound = NativeMethods.SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, 
                    ref myGuid, memberIndex, ref deviceInfoData);
                
                if (!interfaceFound)
                {
                    // No more matching devices.
                    lastDevice = true; 
                }
                else
                {
                    // Find out required buffer size, so pass NULL and 0 for the 3rd and 4th parameters.
                    // Call SetupDiGetDeviceInterfaceDetail.
                    // Windows returns ERROR_INSUFFICIENT_BUFFER, which is expected.

                    NativeMethods.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref deviceInfoData, IntPtr.Zero, 0, ref bufferSize, IntPtr.Zero);
                    
                    // Allocate memory for the detail data, using the returned buffer size.

                    if (detailDataBuffer != IntPtr.Zero)
                    {
                        // Frees the previous interface's buffer so only one allocation is alive at
                        // a time; the finally block frees the last one.
                        Marshal.FreeHGlobal(detailDataBuffer);
                    }
                    // cbSize must equal the size of the fixed header, not of the buffer. On 32-bit
                    // that is 4 plus one character (6 with Unicode); on 64-bit it is 8, because
                    // the header is padded to pointer alignment.
                    detailDataBuffer = Marshal.AllocHGlobal(bufferSize);

                    // Store cbSize in the first bytes of the array. The number of bytes varies with 32- and 64-bit systems.

                    Marshal.WriteInt32(detailDataBuffer, (IntPtr.Size == 4) ? (4 + Marshal.SystemDefaultCharSize) : 8);

                    bool success = false;

                    // Call SetupDiGetDeviceInterfaceDetail again. 
                    // This time, pass a pointer to DetailDataBuffer and the returned required buffer size.

                    success = NativeMethods.SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref deviceInfoData, 
                        detailDataBuffer, bufferSize, ref bufferSize, IntPtr.Zero);

                    // Get the device path name from DevicePathName. 
                    // DevicePathName is located after the DWORD (cbsize), which contains the size of the structure.
                    // An interface whose detail call failed has no path and is skipped.
 
                    if (success)
                    {
                        IntPtr pDevicePathName = new IntPtr(detailDataBuffer.ToInt64() + 4); 
                        // The path starts right after the 4-byte cbSize. PtrToStringAuto reads it in
                        // the same character width that CharSet.Auto gives the import.
                        devicePathName = Marshal.PtrToStringAuto(pDevicePathName);

                        deviceFound = true;
                    }
                }

                memberIndex = memberIndex + 1;
            }
            while (!(lastDevice == true));

            return deviceFound;
        }
        catch (Exception e)
        {
            // The error is shown to the user and then rethrown, so callers still receive it.
            DisplayException(ModuleName, e);
            throw;
        }
        finally
        {
            // Runs on every exit, including the rethrow, so neither the detail buffer nor the
            // device information set outlives the call.
            if (detailDataBuffer != IntPtr.Zero)
            {
                // Free the memory reserved for DetailDataBuffer.
                Marshal.FreeHGlobal(detailDataBuffer);
            }
            if (deviceInfoSet != IntPtr.Zero)
            {
                // Free the device information set by calling SetupDiDestroyDeviceInfoList.
                NativeMethods.SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
        }
    }

    internal static class NativeMethods
    {
        // Constants

        // Device information flags

        internal const int DIGCF_PRESENT = 0x2;
        internal const int DIGCF_DEVICEINTERFACE = 0x10;

        // Structures

        // ---------------------------------------------------------
        // SP_DEVINFO_DATA
        // Holds information, including device class GUID, for a device information set member.
        // Windows uses GUIDs to identify device classes and device interfaces.
        // ---------------------------------------------------------

        internal struct SP_DEVINFO_DATA
        {
            internal int cbSize;
            internal Guid ClassGuid;
            internal Int32 DevInst;
            internal Int32 Reserved;
        }

        // ---------------------------------------------------------
        // SP_DEVICE_INTERFACE_DATA
        // Holds information about a device interface. 
        // Windows uses GUIDs to identify device interface classes.
        // ---------------------------------------------------------

        internal struct SP_DEVICE_INTERFACE_DATA
        {
            internal Int32 cbSize;
            internal Guid InterfaceClassGuid;
            internal Int32 Flags;
            /// <summary>
            /// Reserved is pointer-sized, so the structure size differs between 32- and 64-bit
            /// processes. This is why cbSize is taken from Marshal.SizeOf.
            /// </summary>
            internal IntPtr Reserved;
        }

        // ---------------------------------------------------------
        // SP_DEVICE_INTERFACE_DETAIL_DATA
        // Holds the path name of a device interface.
        // ---------------------------------------------------------
 
        internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
        { 
            internal Int32 cbSize;
            internal string devicePath;
        }

        /// <summary>
        /// CharSet.Auto here must agree with SystemDefaultCharSize and PtrToStringAuto, which are
        /// used when the detail buffer is built and read.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool SetupDiGetDeviceInterfaceDetail(
            IntPtr deviceInfoSet,
            ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
            IntPtr deviceInterfaceDetailData,
            Int32 deviceInterfaceDetailDataSize,
            ref Int32 requiredSize,
            IntPtr deviceInfoData);

        [DllImport("setupapi.dll", SetLastError=true)]
        internal static extern Int32 SetupDiDestroyDeviceInfoList(
            IntPtr deviceInfoSet);

        [DllImport("setupapi.dll", SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInterfaces(
            IntPtr deviceInfoSet,
            IntPtr deviceInfoData,
            ref Guid interfaceClassGuid,
            Int32 memberIndex, 
            ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);
      
        [DllImport("setupapi.dll",CharSet = CharSet.Auto, SetLastError=true)]
        internal static extern IntPtr SetupDiGetClassDevs(
            ref System.Guid classGuid, 
            IntPtr enumerator,
            IntPtr hwndParent, 
            Int32 flags);

        [DllImport("setupapi.dll", SetLastError=true)]
        internal static extern IntPtr SetupDiCreateDeviceInfoList(
            ref System.Guid classGuid, 
            IntPtr hwndParent);
        }
    }
}
