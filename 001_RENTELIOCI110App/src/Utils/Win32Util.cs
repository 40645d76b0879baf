using System;
using System.Runtime.InteropServices;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Windows structures and kernel32 memory calls. Mono maps CopyMemory itself but not the
    /// global memory functions, so off Windows a global block is plain unmanaged memory whose
    /// handle is already the pointer to it.
    /// </summary>
    public static class Win32Util
    {
        public const uint GMEM_MOVEABLE = 0x0002;
        public const uint GMEM_ZEROINIT = 0x0040;
        public const uint GHND = GMEM_MOVEABLE | GMEM_ZEROINIT;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The 14-byte header at the start of a .bmp file, before the packed DIB.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPFILEHEADER
        {
            public ushort bfType;
            public uint bfSize;
            public ushort bfReserved1;
            public ushort bfReserved2;
            public uint bfOffBits;
        }

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("kernel32.dll", EntryPoint = "GlobalAlloc", SetLastError = true)]
        private static extern IntPtr NativeGlobalAlloc(uint aFlags, UIntPtr aBytes);

        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", SetLastError = true)]
        private static extern IntPtr NativeGlobalLock(IntPtr aMemory);

        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", SetLastError = true)]
        private static extern bool NativeGlobalUnlock(IntPtr aMemory);

        [DllImport("kernel32.dll", EntryPoint = "GlobalFree", SetLastError = true)]
        private static extern IntPtr NativeGlobalFree(IntPtr aMemory);

        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = false)]
        private static extern void NativeMoveMemory(IntPtr aDestination, IntPtr aSource, UIntPtr aLength);

        /// <summary>
        /// Kernel32 exports this as RtlMoveMemory; Mono maps the name CopyMemory to its own.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CopyMemory", SetLastError = false)]
        private static extern void MonoCopyMemory(IntPtr aDestination, IntPtr aSource, UIntPtr aLength);

        /// <summary>
        /// Copies aLength bytes from aSource to aDestination.
        /// </summary>
        public static void CopyMemory(IntPtr aDestination, IntPtr aSource, int aLength)
        {
            if (IsWindows)
            {
                NativeMoveMemory(aDestination, aSource, new UIntPtr((uint)aLength));
            }
            else
            {
                MonoCopyMemory(aDestination, aSource, new UIntPtr((uint)aLength));
            }
        }

        /// <summary>
        /// Allocates a global block; off Windows the zeroed block's pointer is the handle.
        /// </summary>
        public static IntPtr GlobalAlloc(uint aFlags, UIntPtr aBytes)
        {
            if (IsWindows)
            {
                return NativeGlobalAlloc(aFlags, aBytes);
            }
            int lLength = (int)aBytes.ToUInt32();
            IntPtr lMemory = Marshal.AllocHGlobal(lLength);
            if ((aFlags & GMEM_ZEROINIT) != 0)
            {
                Marshal.Copy(new byte[lLength], 0, lMemory, lLength);
            }
            return lMemory;
        }

        /// <summary>
        /// Returns the address of a global block; off Windows the handle itself.
        /// </summary>
        public static IntPtr GlobalLock(IntPtr aMemory)
        {
            return IsWindows ? NativeGlobalLock(aMemory) : aMemory;
        }

        /// <summary>
        /// Unlocks a global block; off Windows there is nothing to unlock.
        /// </summary>
        public static bool GlobalUnlock(IntPtr aMemory)
        {
            return IsWindows ? NativeGlobalUnlock(aMemory) : true;
        }

        /// <summary>
        /// Frees a global block; off Windows the unmanaged memory that GlobalAlloc gave.
        /// </summary>
        public static void GlobalFree(IntPtr aMemory)
        {
            if (IsWindows)
            {
                NativeGlobalFree(aMemory);
            }
            else
            {
                Marshal.FreeHGlobal(aMemory);
            }
        }
    }
}
