// Stand-in for the USB camera behind DirectShowLib: its capture filter sees the picture named by
// CAMERA_STANDIN_IMAGE and sends it, scaled and adjusted, as the camera's video frames.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

namespace DirectShowLib
{
    /// <summary>
    /// The camera's capture filter. While running, a background thread sends the picture, scaled
    /// to the capture pin's format and adjusted by brightness, contrast, gain and exposure, as
    /// RGB24 frames (rows bottom-up) about 15 times a second.
    /// </summary>
    internal class CaptureFilter : DsComObject, IFilter, IAMVideoProcAmp, IAMCameraControl, IAMVideoControl
    {
        static CaptureFilter()
        {
            ComIdentity.Prepare();
            ExtensibleClassFactory.RegisterObjectCreationCallback(ComIdentity.CreateUnknown);
        }

        private const int FrameInterval = 66;

        private readonly string mPicturePath;
        private readonly CapturePin mPin;
        private readonly Dictionary<VideoProcAmpProperty, Setting> mProcAmp = new Dictionary<VideoProcAmpProperty, Setting>();
        private readonly Dictionary<CameraControlProperty, Setting> mCameraControl = new Dictionary<CameraControlProperty, Setting>();
        private Bitmap mPicture = null;
        private byte[] mScaled = null;
        private int mScaledWidth;
        private int mScaledHeight;
        private byte[] mFrame = null;
        private volatile bool mChanged = true;
        private volatile bool mRunning = false;
        private Thread mThread = null;

        internal CaptureFilter(string aPicturePath)
        {
            mPicturePath = aPicturePath;
            mPin = new CapturePin(this);
            mProcAmp[VideoProcAmpProperty.Brightness] = new Setting(-64, 64, 0, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.Contrast] = new Setting(0, 100, 50, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.Hue] = new Setting(-180, 180, 0, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.Saturation] = new Setting(0, 100, 64, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.Sharpness] = new Setting(0, 100, 50, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.ColorEnable] = new Setting(0, 1, 1, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.BacklightCompensation] = new Setting(0, 2, 1, VideoProcAmpFlags.Manual);
            mProcAmp[VideoProcAmpProperty.Gain] = new Setting(0, 100, 0, VideoProcAmpFlags.Auto | VideoProcAmpFlags.Manual);
            // Exposure in log2 seconds, as cameras report it: each step doubles the light.
            mCameraControl[CameraControlProperty.Exposure] = new Setting(-11, -2, -6, VideoProcAmpFlags.Auto | VideoProcAmpFlags.Manual);
        }

        Pin[] IFilter.Pins
        {
            get { return new Pin[] { mPin }; }
        }

        int IFilter.Accept(Pin aPin, Pin aFrom)
        {
            return HResult.VFW_E_INVALID_DIRECTION;
        }

        void IFilter.Receive(Pin aPin, IntPtr aBuffer, int aLength, double aSampleTime)
        {
        }

        /// <summary>
        /// Running starts the frame thread (loading the picture first); pausing or stopping ends
        /// it, and stopping also lets the picture and frames go.
        /// </summary>
        int IFilter.ChangeState(FilterState aState)
        {
            if (aState != FilterState.Running && mThread != null)
            {
                mRunning = false;
                mThread.Join();
                mThread = null;
            }
            if (aState == FilterState.Stopped && mPicture != null)
            {
                mPicture.Dispose();
                mPicture = null;
                mScaled = null;
                mFrame = null;
            }
            if (aState == FilterState.Running && mThread == null)
            {
                if (mPicture == null)
                {
                    try
                    {
                        mPicture = new Bitmap(mPicturePath);
                    }
                    catch (Exception)
                    {
                        // A COM object reports failure by HRESULT: the picture is missing or unreadable.
                        return HResult.E_FAIL;
                    }
                }
                mRunning = true;
                mThread = new Thread(SendFrames);
                mThread.IsBackground = true;
                mThread.Name = "Camera stand-in";
                mThread.Start();
            }
            return HResult.S_OK;
        }

        private void SendFrames()
        {
            double lSampleTime = 0;
            while (mRunning)
            {
                if (mChanged || mFrame == null || mScaledWidth != mPin.Width || mScaledHeight != mPin.Height)
                {
                    MakeFrame();
                }
                GCHandle lHandle = GCHandle.Alloc(mFrame, GCHandleType.Pinned);
                try
                {
                    mPin.Deliver(lHandle.AddrOfPinnedObject(), mFrame.Length, lSampleTime);
                }
                finally
                {
                    lHandle.Free();
                }
                lSampleTime += FrameInterval / 1000.0;
                Thread.Sleep(FrameInterval);
            }
        }

        /// <summary>
        /// Builds the frame from the picture scaled to the pin's format, with each level adjusted
        /// as the camera does: exposure doubles the light per step above its default, gain adds
        /// up to as much again, contrast scales around mid-grey (50 leaves it) and brightness
        /// shifts the level. Automatic settings leave their part at the default.
        /// </summary>
        private void MakeFrame()
        {
            mChanged = false;
            int lWidth = mPin.Width;
            int lHeight = mPin.Height;
            int lStride = DsUtils.Stride(lWidth);
            if (mScaled == null || mScaledWidth != lWidth || mScaledHeight != lHeight)
            {
                mScaled = ScalePicture(lWidth, lHeight, lStride);
                mScaledWidth = lWidth;
                mScaledHeight = lHeight;
                mFrame = new byte[mScaled.Length];
            }

            Setting lExposure = mCameraControl[CameraControlProperty.Exposure];
            double lLight = Math.Pow(2, lExposure.Effective - lExposure.Default) * (1 + mProcAmp[VideoProcAmpProperty.Gain].Effective / 100.0);
            double lContrast = mProcAmp[VideoProcAmpProperty.Contrast].Effective / 50.0;
            int lBrightness = mProcAmp[VideoProcAmpProperty.Brightness].Effective;
            byte[] lLevels = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                lLevels[i] = (byte)Math.Max(0, Math.Min(255, Math.Round((i * lLight - 128) * lContrast + 128 + lBrightness)));
            }

            // RGB24 video frames are stored bottom-up.
            for (int y = 0; y < lHeight; y++)
            {
                int lFrom = y * lStride;
                int lTo = (lHeight - 1 - y) * lStride;
                for (int x = 0; x < lWidth * 3; x++)
                {
                    mFrame[lTo + x] = lLevels[mScaled[lFrom + x]];
                }
            }
        }

        /// <summary>
        /// The picture stretched to aWidth x aHeight as top-down RGB24 rows of aStride bytes.
        /// </summary>
        private byte[] ScalePicture(int aWidth, int aHeight, int aStride)
        {
            byte[] lBytes = new byte[aStride * aHeight];
            using (Bitmap lScaled = new Bitmap(aWidth, aHeight, PixelFormat.Format24bppRgb))
            {
                using (Graphics lGraphics = Graphics.FromImage(lScaled))
                {
                    // Nearest-neighbour sampling, like a sensor's pixels: the smoothing filters
                    // of libgdiplus fade the border towards black.
                    lGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    lGraphics.DrawImage(mPicture, 0, 0, aWidth, aHeight);
                }
                BitmapData lData = lScaled.LockBits(new Rectangle(0, 0, aWidth, aHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < aHeight; y++)
                {
                    Marshal.Copy(lData.Scan0 + y * lData.Stride, lBytes, y * aStride, aWidth * 3);
                }
                lScaled.UnlockBits(lData);
            }
            return lBytes;
        }

        int IAMVideoProcAmp.GetRange(VideoProcAmpProperty aProperty, out int aMin, out int aMax, out int aStep, out int aDefault, out VideoProcAmpFlags aCaps)
        {
            Setting lSetting;
            mProcAmp.TryGetValue(aProperty, out lSetting);
            aCaps = lSetting == null ? VideoProcAmpFlags.None : lSetting.Caps;
            return Setting.GetRange(lSetting, out aMin, out aMax, out aStep, out aDefault);
        }

        int IAMVideoProcAmp.Set(VideoProcAmpProperty aProperty, int aValue, VideoProcAmpFlags aFlags)
        {
            Setting lSetting;
            mProcAmp.TryGetValue(aProperty, out lSetting);
            return Change(lSetting, aValue, aFlags);
        }

        int IAMCameraControl.GetRange(CameraControlProperty aProperty, out int aMin, out int aMax, out int aStep, out int aDefault, out CameraControlFlags aCaps)
        {
            Setting lSetting;
            mCameraControl.TryGetValue(aProperty, out lSetting);
            aCaps = lSetting == null ? 0 : (CameraControlFlags)lSetting.Caps;
            return Setting.GetRange(lSetting, out aMin, out aMax, out aStep, out aDefault);
        }

        int IAMCameraControl.Set(CameraControlProperty aProperty, int aValue, CameraControlFlags aFlags)
        {
            Setting lSetting;
            mCameraControl.TryGetValue(aProperty, out lSetting);
            return Change(lSetting, aValue, (VideoProcAmpFlags)aFlags);
        }

        int IAMCameraControl.Get(CameraControlProperty aProperty, out int aValue, out CameraControlFlags aFlags)
        {
            Setting lSetting;
            mCameraControl.TryGetValue(aProperty, out lSetting);
            aValue = lSetting == null ? 0 : lSetting.Value;
            aFlags = lSetting == null ? 0 : (CameraControlFlags)lSetting.Flags;
            return lSetting == null ? HResult.E_PROP_ID_UNSUPPORTED : HResult.S_OK;
        }

        /// <summary>
        /// Stores a value and its flags; the next frame shows it. A manual value must lie in the
        /// range; with Auto the camera ignores the value.
        /// </summary>
        private int Change(Setting aSetting, int aValue, VideoProcAmpFlags aFlags)
        {
            if (aSetting == null)
            {
                return HResult.E_PROP_ID_UNSUPPORTED;
            }
            if ((aFlags & VideoProcAmpFlags.Auto) == 0 && (aValue < aSetting.Min || aValue > aSetting.Max))
            {
                return HResult.E_INVALIDARG;
            }
            aSetting.Value = aValue;
            aSetting.Flags = aFlags;
            mChanged = true;
            return HResult.S_OK;
        }

        /// <summary>
        /// One camera property: its fixed range (step 1) and default, and the value and flags last set.
        /// </summary>
        private class Setting
        {
            internal readonly int Min;
            internal readonly int Max;
            internal readonly int Default;
            internal readonly VideoProcAmpFlags Caps;
            internal int Value;
            internal VideoProcAmpFlags Flags = VideoProcAmpFlags.Manual;

            internal Setting(int aMin, int aMax, int aDefault, VideoProcAmpFlags aCaps)
            {
                Min = aMin;
                Max = aMax;
                Default = aDefault;
                Value = aDefault;
                Caps = aCaps;
            }

            /// <summary>
            /// The value the pixels follow: the default while automatic.
            /// </summary>
            internal int Effective
            {
                get { return (Flags & VideoProcAmpFlags.Auto) != 0 ? Default : Value; }
            }

            internal static int GetRange(Setting aSetting, out int aMin, out int aMax, out int aStep, out int aDefault)
            {
                aMin = aSetting == null ? 0 : aSetting.Min;
                aMax = aSetting == null ? 0 : aSetting.Max;
                aStep = aSetting == null ? 0 : 1;
                aDefault = aSetting == null ? 0 : aSetting.Default;
                return aSetting == null ? HResult.E_PROP_ID_UNSUPPORTED : HResult.S_OK;
            }
        }

        /// <summary>
        /// The camera's capture pin, with the format set through IAMStreamConfig (640 x 480
        /// uncompressed RGB24 until set). Like a real pin it refuses a format block whose
        /// compression is not that of the subtype.
        /// </summary>
        private class CapturePin : Pin, IAMStreamConfig
        {
            internal CapturePin(IFilter aOwner)
                : base(aOwner, "Capture", PinDirection.Output, PinCategory.Capture)
            {
                SetFormat(MediaSubType.RGB24, 640, 480);
            }

            int IAMStreamConfig.GetFormat(out AMMediaType aType)
            {
                aType = new AMMediaType();
                DsUtils.SetVideoType(aType, SubType, Width, Height);
                return HResult.S_OK;
            }

            int IAMStreamConfig.SetFormat(AMMediaType aType)
            {
                if (aType == null || aType.formatPtr == IntPtr.Zero)
                {
                    return HResult.E_POINTER;
                }
                VideoInfoHeader lHeader = (VideoInfoHeader)Marshal.PtrToStructure(aType.formatPtr, typeof(VideoInfoHeader));
                if ((aType.subType != MediaSubType.MJPG && aType.subType != MediaSubType.RGB24) || lHeader.BmiHeader.Compression != DsUtils.Compression(aType.subType) || lHeader.BmiHeader.Width <= 0 || lHeader.BmiHeader.Height == 0)
                {
                    return HResult.VFW_E_INVALIDMEDIATYPE;
                }
                SetFormat(aType.subType, lHeader.BmiHeader.Width, Math.Abs(lHeader.BmiHeader.Height));
                return HResult.S_OK;
            }
        }
    }
}
