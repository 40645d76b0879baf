// Stand-in for the DirectShowLib library (the .NET wrapper of Windows DirectShow) together with
// the USB camera behind it: the enums, GUIDs, structures and helpers that the App names.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// OLE Automation boolean.
    /// </summary>
    public enum OABool
    {
        False = 0,
        True = -1
    }

    /// <summary>
    /// Window styles for IVideoWindow.put_WindowStyle.
    /// </summary>
    [Flags]
    public enum WindowStyle
    {
        Child = 0x40000000,
        ClipSiblings = 0x04000000,
        ClipChildren = 0x02000000,
        DlgFrame = 0x00400000
    }

    public enum PinDirection
    {
        Input,
        Output
    }

    public enum VideoProcAmpProperty
    {
        Brightness = 0,
        Contrast = 1,
        Hue = 2,
        Saturation = 3,
        Sharpness = 4,
        ColorEnable = 6,
        BacklightCompensation = 8,
        Gain = 9
    }

    [Flags]
    public enum VideoProcAmpFlags
    {
        None = 0,
        Auto = 1,
        Manual = 2
    }

    public enum CameraControlProperty
    {
        Exposure = 4
    }

    [Flags]
    public enum CameraControlFlags
    {
        Auto = 1,
        Manual = 2
    }

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    /// <summary>
    /// A media type. For FormatType.VideoInfo, formatPtr holds a VideoInfoHeader in task memory,
    /// which DsUtils.FreeAMMediaType frees.
    /// </summary>
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public bool fixedSizeSamples;
        public bool temporalCompression;
        public int sampleSize;
        public Guid formatType;
        public int formatSize;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public BitmapInfoHeader BmiHeader;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Width;
        public int Height;
        public short BitCount;
        public int Compression;
        public int ImageSize;
    }

    /// <summary>
    /// A rectangle in fractions of the output area: (0, 0, 1, 1) is all of it, and swapped edges
    /// mirror the picture.
    /// </summary>
    public struct NormalizedRect
    {
        public float left;
        public float top;
        public float right;
        public float bottom;
    }

    public static class DsError
    {
        /// <summary>
        /// Throws a COMException for a failing HRESULT; success codes pass.
        /// </summary>
        public static void ThrowExceptionForHR(int aHr)
        {
            if (aHr < 0)
            {
                throw new COMException("DirectShow call failed with HRESULT 0x" + aHr.ToString("X8"), aHr);
            }
        }
    }

    public static class DsUtils
    {
        /// <summary>
        /// Frees the format block of a media type.
        /// </summary>
        public static void FreeAMMediaType(AMMediaType aType)
        {
            if (aType.formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(aType.formatPtr);
                aType.formatPtr = IntPtr.Zero;
            }
            aType.formatSize = 0;
        }

        /// <summary>
        /// Describes a 24-bit video frame of the given subtype and size in aType, with a newly
        /// allocated VideoInfoHeader.
        /// </summary>
        internal static void SetVideoType(AMMediaType aType, Guid aSubType, int aWidth, int aHeight)
        {
            VideoInfoHeader lHeader = new VideoInfoHeader();
            lHeader.BmiHeader.Width = aWidth;
            lHeader.BmiHeader.Height = aHeight;
            lHeader.BmiHeader.BitCount = 24;
            lHeader.BmiHeader.Compression = Compression(aSubType);
            lHeader.BmiHeader.ImageSize = Stride(aWidth) * aHeight;
            aType.majorType = MediaType.Video;
            aType.subType = aSubType;
            aType.formatType = FormatType.VideoInfo;
            aType.fixedSizeSamples = true;
            aType.temporalCompression = false;
            aType.sampleSize = Stride(aWidth) * aHeight;
            aType.formatSize = Marshal.SizeOf(typeof(VideoInfoHeader));
            aType.formatPtr = Marshal.AllocCoTaskMem(aType.formatSize);
            Marshal.StructureToPtr(lHeader, aType.formatPtr, false);
        }

        /// <summary>
        /// The format block's compression for a subtype: the FOURCC 'MJPG', or 0 (BI_RGB) for RGB24.
        /// </summary>
        internal static int Compression(Guid aSubType)
        {
            return aSubType == MediaSubType.MJPG ? 0x47504A4D : 0;
        }

        /// <summary>
        /// Bytes per row of an RGB24 frame: three per pixel, rounded up to whole 4-byte words.
        /// </summary>
        internal static int Stride(int aWidth)
        {
            return (aWidth * 3 + 3) & ~3;
        }
    }

    /// <summary>
    /// The HRESULTs the stand-in returns.
    /// </summary>
    internal static class HResult
    {
        internal const int S_OK = 0;
        internal const int E_NOTIMPL = unchecked((int)0x80004001);
        internal const int E_NOINTERFACE = unchecked((int)0x80004002);
        internal const int E_POINTER = unchecked((int)0x80004003);
        internal const int E_FAIL = unchecked((int)0x80004005);
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int E_PROP_ID_UNSUPPORTED = unchecked((int)0x80070490);
        internal const int VFW_E_INVALIDMEDIATYPE = unchecked((int)0x80040200);
        internal const int VFW_E_ALREADY_CONNECTED = unchecked((int)0x80040204);
        internal const int VFW_E_INVALID_DIRECTION = unchecked((int)0x80040208);
        internal const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);
        internal const int VFW_E_TYPE_NOT_ACCEPTED = unchecked((int)0x8004022A);
    }
}
